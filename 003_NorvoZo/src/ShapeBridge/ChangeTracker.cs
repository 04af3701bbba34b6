/*
 * Raises per-property notifications for a drawing's shapes. For each shape it has seen, it keeps a
 * record of the shape's public values and compares that record with a fresh one. A shape is
 * tracked from the first BeginChange that finds it in the drawing. Each Publish, whether from
 * EndChange or from a restore, raises events on the shape, its fill or its outline for every value
 * that differs. It then keeps the fresh values as the new baseline.
 */
using System.Collections.Generic;
using System.Drawing;
using NorvoZo.Drawing;

namespace ShapeBridge
{
	// the change bracket of a drawing (ZalsaRia.Changes). Shape raises no PropertyChanged itself,
	// so EndChange() compares each shape's public values with those it published last time.
	// BeginChange() and EndChange() do not come in pairs: BeginChange() only makes sure a baseline
	// exists, and EndChange() publishes what changed since the last EndChange(), however often it runs.
	internal class ChangeTracker
	{
		private ZalsaRia drawing;
		/// <summary>
		/// Entries are only ever added, so shapes that an undo drops from the drawing stay tracked.
		/// </summary>
		private Dictionary<Shape, ShapeValues> published = new Dictionary<Shape, ShapeValues>();

		internal ChangeTracker(ZalsaRia drawing)
		{
			this.drawing = drawing;
		}

		internal void BeginChange()
		{
			foreach (Shape shape in drawing.Shapes)
			{
				if (!published.ContainsKey(shape))
					published[shape] = new ShapeValues(shape);
			}
		}

		internal void EndChange(bool firePreUpdateRequired, bool reposition, bool fireDocumentUpdateNotification, bool fireShapeUpdateFinished, bool skipFitCalculation)
		{
			// During a restore the shapes pass through intermediate values; RestoreSnapshot calls
			// Publish once when it is done.
			if (drawing.IsRestoring)
				return;

			Publish();

			// Of the flags, only this one is read; it decides whether the change becomes an undo
			// step.
			if (fireDocumentUpdateNotification)
				drawing.RecordStep();
		}

		// Movable or Sizable changed: only the grips a host control draws depend on them
		internal void OnMovableChanged()
		{
		}

		internal void OnSizableChanged()
		{
		}

		internal void Publish()
		{
			// The loop walks a copy of the keys because it assigns into the dictionary, which
			// would invalidate a live enumerator.
			foreach (Shape shape in new List<Shape>(published.Keys))
			{
				ShapeValues before = published[shape];
				ShapeValues now = new ShapeValues(shape);
				// The baseline is replaced before any event fires, so a handler that causes
				// another Publish compares against the new values.
				published[shape] = now;

				before.RaiseChanges(shape, now);
			}
		}

		private class ShapeValues
		{
			private int angle;
			private bool autoSize;
			private bool canFitToCanvas;
			private Flip flip;
			private int index;
			private bool selected;
			private Point location;
			private bool movable;
			private bool sizable;
			private Size size;
			private ShapeType type;
			private int fillArgb;
			private int outlineArgb;
			private int outlineWidth;

			internal ShapeValues(Shape shape)
			{
				angle = shape.Angle;
				autoSize = shape.AutoSize;
				canFitToCanvas = shape.CanFitToCanvas;
				flip = shape.Flip;
				index = shape.Index;
				selected = shape.IsSelected;
				location = shape.Location;
				movable = shape.Movable;
				sizable = shape.Sizable;
				size = shape.Size;
				type = shape.Type;
				fillArgb = shape.ShapeFill.Color.ToArgb();
				outlineArgb = shape.ShapeOutline.Color.ToArgb();
				outlineWidth = shape.ShapeOutline.Width;
			}

			internal void RaiseChanges(Shape shape, ShapeValues now)
			{
				if (angle != now.angle)
					shape.OnPropertyChanged("Angle");
				if (autoSize != now.autoSize)
					shape.OnPropertyChanged("AutoSize");
				// Moving a shape from (0,0) to (5,0) at the same size raises Bounds and then
				// Location, but not Size.
				if (location != now.location || size != now.size)
					shape.OnPropertyChanged("Bounds");
				if (canFitToCanvas != now.canFitToCanvas)
					shape.OnPropertyChanged("CanFitToCanvas");
				if (flip != now.flip)
					shape.OnPropertyChanged("Flip");
				if (index != now.index)
					shape.OnPropertyChanged("Index");
				if (selected != now.selected)
					shape.OnPropertyChanged("IsSelected");
				if (location != now.location)
					shape.OnPropertyChanged("Location");
				if (movable != now.movable)
					shape.OnPropertyChanged("Movable");
				if (sizable != now.sizable)
					shape.OnPropertyChanged("Sizable");
				if (size != now.size)
					shape.OnPropertyChanged("Size");
				if (type != now.type)
					shape.OnPropertyChanged("Type");
				// Colours are compared as ARGB integers, so a named colour and the equal unnamed
				// one count as unchanged.
				if (fillArgb != now.fillArgb)
					shape.ShapeFill.OnPropertyChanged("Color");
				if (outlineArgb != now.outlineArgb)
					shape.ShapeOutline.OnPropertyChanged("Color");
				if (outlineWidth != now.outlineWidth)
					shape.ShapeOutline.OnPropertyChanged("Width");
			}
		}
	}
}
