using System;
using System.Collections.Generic;

namespace ShapeBridge
{
	// a point of a shape
	internal struct Vertex
	{
		internal readonly double X;
		internal readonly double Y;

		// the trailing flag is passed false by every caller and carries no meaning here
		internal Vertex(double x, double y, bool flag)
		{
			this.X = x;
			this.Y = y;
		}
	}

	internal struct SizeD
	{
		internal readonly double Width;
		internal readonly double Height;

		internal SizeD(double width, double height, bool flag)
		{
			this.Width = width;
			this.Height = height;
		}
	}

	// bounds of a shape
	internal struct RectangleD
	{
		internal readonly double X;
		internal readonly double Y;
		internal readonly double Width;
		internal readonly double Height;

		internal RectangleD(double x, double y, double width, double height, bool flag)
		{
			this.X = x;
			this.Y = y;
			this.Width = width;
			this.Height = height;
		}

		internal Vertex Location { get { return new Vertex(X, Y, false); } }
		internal SizeD Size { get { return new SizeD(Width, Height, false); } }

		internal bool SameAs(RectangleD other)
		{
			return X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
		}
	}

	// one adjust value of a shape (a corner radius, an arrow-head ratio ...)
	internal class AdjustValue
	{
		internal double Value;

		internal AdjustValue(double value)
		{
			this.Value = value;
		}
	}

	// the adjust values of one shape
	internal class VertexList
	{
		private List<AdjustValue> values = new List<AdjustValue>();

		internal VertexList(NorvoZo.Drawing.Shape owner)
		{
		}

		internal int Count
		{
			get { return values.Count; }
		}

		internal AdjustValue this[int index]
		{
			get { return values[index]; }
		}

		internal void Add(double value)
		{
			values.Add(new AdjustValue(value));
		}

		internal void Clear()
		{
			values.Clear();
		}
	}

	// the canvas of a drawing
	internal class CanvasFrame
	{
		private double width;
		private double height;

		internal CanvasFrame(double width, double height)
		{
			this.width = width;
			this.height = height;
		}

		internal RectangleD GetBounds()
		{
			return new RectangleD(0, 0, width, height, false);
		}
	}

	// parameter types of the host control's hit testing (see ShapeProxy)
	[Flags]
	internal enum HitOptions
	{
		None = 0x0,
		Fill = 0x1,
		Outline = 0x2,
	}

	internal enum PathContext
	{
		Render,
		HitTest,
	}
}
