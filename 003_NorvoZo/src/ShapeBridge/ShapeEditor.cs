using System;
using NorvoZo.Drawing;

namespace ShapeBridge
{
	// edit state of one shape: its bounds, its adjust values and the drawing it lives on
	internal class ShapeEditor
	{
		internal enum EditAction
		{
			Add,
			Angle,
			AutoSize,
			Constraints,
			FitToCanvas,
			Flip,
			OutlineWidth,
			Refresh,
			Type,
			UserAutoSize,
		}

		private Shape owner;
		private ZalsaRia drawing;
		private RectangleD bounds;
		private VertexList adjustValues;
		// set when the shape is added: the fit that follows keeps bounds the user set before
		private bool keepPresetBounds;

		internal ShapeEditor(ShapeType type, Shape owner)
		{
			this.owner = owner;
		}

		internal VertexList Vertices
		{
			get { return adjustValues; }
			set { adjustValues = value; }
		}

		internal ZalsaRia Drawing
		{
			get { return drawing; }
			set { drawing = value; }
		}

		// current bounds
		internal RectangleD Bounds
		{
			get { return bounds; }
			set { bounds = value; }
		}

		// the rectangle a shape is fitted to: the canvas
		internal RectangleD CanvasBounds
		{
			get { return drawing == null ? new RectangleD() : drawing.Frame.GetBounds(); }
		}

		// whether the shape can be fitted to the canvas
		internal bool CanFitToCanvas
		{
			get
			{
				RectangleD canvas = CanvasBounds;
				return drawing != null && owner.IsSizable && canvas.Width > 0 && canvas.Height > 0;
			}
		}

		// the adjust values belong to a type: a type change drops them
		internal void ClearVertices()
		{
			adjustValues.Clear();
		}

		internal void OnEdit(EditAction action)
		{
			if (action == EditAction.Add)
				keepPresetBounds = true;
		}

		// sets the bounds; returns whether they changed.
		// Every caller passes the two flags as true and false; they carry no meaning here.
		internal bool SetBounds(RectangleD value, bool flagA, EditAction action, bool flagB)
		{
			if (action == EditAction.FitToCanvas && keepPresetBounds && !owner.AutoBounds)
			{
				keepPresetBounds = false;
				return false;
			}
			keepPresetBounds = false;

			if (action == EditAction.Constraints)
				value = new RectangleD(value.X, value.Y, Math.Max(0, value.Width), Math.Max(0, value.Height), false);

			bool changed = !bounds.SameAs(value);
			bounds = value;
			return changed;
		}

		internal bool SetLocation(Vertex location, bool flagA, EditAction action, bool flagB)
		{
			return SetBounds(new RectangleD(location.X, location.Y, bounds.Width, bounds.Height, false), flagA, action, flagB);
		}

		internal bool SetSize(SizeD size, EditAction action)
		{
			return SetBounds(new RectangleD(bounds.X, bounds.Y, size.Width, size.Height, false), true, action, false);
		}
	}
}
