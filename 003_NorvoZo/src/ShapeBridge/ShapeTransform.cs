using System;
using System.Drawing.Drawing2D;
using NorvoZo.Drawing;

namespace ShapeBridge
{
	// rotation and mirroring of one shape about its centre
	internal class ShapeTransform
	{
		private Shape owner;
		private Matrix matrix;
		private ShapeGeometry geometry;

		internal ShapeTransform(ShapeType type, Shape owner)
		{
			this.owner = owner;
			ResetGeometry(type);
		}

		internal Matrix Matrix
		{
			get { return matrix; }
			set { matrix = value; }
		}

		internal ShapeGeometry Geometry
		{
			get { return geometry; }
			set { geometry = value; }
		}

		internal void ResetGeometry(ShapeType type)
		{
			geometry = new ShapeGeometry(type);
		}

		// rebuilds the matrix from the shape's bounds, angle and flip, scaled by scaleX and scaleY
		internal void UpdateMatrix(double scaleX, double scaleY)
		{
			RectangleD bounds = owner.Editor.Bounds;
			float centerX = (float)(bounds.X + bounds.Width / 2);
			float centerY = (float)(bounds.Y + bounds.Height / 2);

			matrix.Reset();
			matrix.Translate(centerX, centerY);
			matrix.Rotate(owner.NormalizedAngle);
			matrix.Scale((float)(owner.FlipValue == Flip.Horizontal ? -scaleX : scaleX), (float)(owner.FlipValue == Flip.Vertical ? -scaleY : scaleY));
			matrix.Translate(-centerX, -centerY);
		}
	}

	// the per-type outline object of a shape. Outlines are drawn and hit-tested by a host
	// control (see ShapeProxy), so nothing is built here.
	internal class ShapeGeometry
	{
		private ShapeType type;

		internal ShapeGeometry(ShapeType type)
		{
			this.type = type;
		}

		internal void Build()
		{
		}
	}
}
