/*
 * Saves each shape of a drawing as one Shape element under a Drawing root, and later restores
 * those values into the same shape objects. Serialize calls SaveState on every shape before
 * reading its Saved properties, so the XML matches the live shape at that moment. A shape is
 * identified by its position in AddedShapes, so Deserialize needs a drawing whose AddedShapes
 * holds the same shapes in the same order. Reading fills only the Saved properties; the
 * drawing-level attributes are written but never read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NorvoZo.Drawing;

namespace ShapeBridge
{
	// writes the shapes of a drawing as XML from their saved state (Shape.SaveState),
	// and reads such XML back into the saved state of the same shapes
	internal static class ShapeSerializer
	{
		internal static void Serialize(ZalsaRia drawing, Stream stream, SerializationFormat format, RectangleD frame, double scaleFactor, int resolution)
		{
			// Any format other than Xml fails before anything is written to the stream.
			if (format != SerializationFormat.Xml)
				throw new NotSupportedException("Only SerializationFormat.Xml is supported.");

			// the writer leaves the stream open
			XmlWriter writer = XmlWriter.Create(stream);
			writer.WriteStartElement("Drawing");
			writer.WriteAttributeString("Width", XmlConvert.ToString(frame.Width));
			writer.WriteAttributeString("Height", XmlConvert.ToString(frame.Height));
			writer.WriteAttributeString("ScaleFactor", XmlConvert.ToString(scaleFactor));
			writer.WriteAttributeString("Resolution", XmlConvert.ToString(resolution));

			foreach (Shape shape in drawing.Shapes)
			{
				// SaveState must run first, because every attribute below reads the Saved values
				// it fills in.
				shape.SaveState();

				writer.WriteStartElement("Shape");
				// Id is the position in AddedShapes, while Index is a separate saved value;
				// Deserialize finds shapes by Id only.
				writer.WriteAttributeString("Id", XmlConvert.ToString(drawing.AddedShapes.IndexOf(shape)));
				writer.WriteAttributeString("Index", XmlConvert.ToString(shape.SavedIndex));
				writer.WriteAttributeString("Type", shape.SavedType.ToString());
				writer.WriteAttributeString("Angle", XmlConvert.ToString(shape.SavedAngle));
				// Type and Flip are written as enum names so that Enum.Parse can read them back.
				writer.WriteAttributeString("Flip", shape.SavedFlip.ToString());
				writer.WriteAttributeString("AutoSize", XmlConvert.ToString(shape.SavedAutoSize));
				writer.WriteAttributeString("CanFitToCanvas", XmlConvert.ToString(shape.SavedCanFitToCanvas));
				writer.WriteAttributeString("Movable", XmlConvert.ToString(shape.SavedMovable));
				writer.WriteAttributeString("Sizable", XmlConvert.ToString(shape.SavedSizable));
				writer.WriteAttributeString("Selected", XmlConvert.ToString(shape.SavedSelected));
				writer.WriteAttributeString("X", XmlConvert.ToString(shape.SavedPosition.X));
				writer.WriteAttributeString("Y", XmlConvert.ToString(shape.SavedPosition.Y));
				writer.WriteAttributeString("Width", XmlConvert.ToString(shape.SavedSize.Width));
				writer.WriteAttributeString("Height", XmlConvert.ToString(shape.SavedSize.Height));
				writer.WriteAttributeString("FillColor", XmlConvert.ToString(shape.SavedFillArgb));
				writer.WriteAttributeString("OutlineColor", XmlConvert.ToString(shape.SavedOutlineArgb));
				writer.WriteAttributeString("OutlineWidth", XmlConvert.ToString(shape.SavedOutlineWidth));

				// Adjust values become child elements in list order, and Deserialize rebuilds them
				// in that same order; an empty list writes no children.
				foreach (double value in shape.SavedVertices)
				{
					writer.WriteStartElement("Adjust");
					writer.WriteAttributeString("Value", XmlConvert.ToString(value));
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
			// The root is closed just before, so after Flush the stream holds one complete Drawing
			// element.
			writer.Flush();
		}

		// fills the saved state of the drawing's shapes named in the stream; returns them in their order
		internal static List<Shape> Deserialize(ZalsaRia drawing, Stream stream)
		{
			XmlDocument document = new XmlDocument();
			document.Load(stream);

			List<Shape> shapes = new List<Shape>();
			// Only direct Shape children of the root are read; the root's own attributes, such as
			// Width and ScaleFactor, are ignored.
			foreach (XmlElement element in document.DocumentElement.SelectNodes("Shape"))
			{
				Shape shape = drawing.AddedShapes[XmlConvert.ToInt32(element.GetAttribute("Id"))];

				// GetAttribute returns an empty string for a missing attribute, and each
				// XmlConvert call here then throws FormatException.
				shape.SavedIndex = XmlConvert.ToInt32(element.GetAttribute("Index"));
				shape.SavedType = (ShapeType)Enum.Parse(typeof(ShapeType), element.GetAttribute("Type"));
				shape.SavedAngle = XmlConvert.ToInt32(element.GetAttribute("Angle"));
				shape.SavedFlip = (Flip)Enum.Parse(typeof(Flip), element.GetAttribute("Flip"));
				shape.SavedAutoSize = XmlConvert.ToBoolean(element.GetAttribute("AutoSize"));
				shape.SavedCanFitToCanvas = XmlConvert.ToBoolean(element.GetAttribute("CanFitToCanvas"));
				shape.SavedMovable = XmlConvert.ToBoolean(element.GetAttribute("Movable"));
				shape.SavedSizable = XmlConvert.ToBoolean(element.GetAttribute("Sizable"));
				shape.SavedSelected = XmlConvert.ToBoolean(element.GetAttribute("Selected"));
				shape.SavedPosition = new Vertex(XmlConvert.ToDouble(element.GetAttribute("X")), XmlConvert.ToDouble(element.GetAttribute("Y")), false);
				shape.SavedSize = new SizeD(XmlConvert.ToDouble(element.GetAttribute("Width")), XmlConvert.ToDouble(element.GetAttribute("Height")), false);
				shape.SavedFillArgb = XmlConvert.ToInt32(element.GetAttribute("FillColor"));
				shape.SavedOutlineArgb = XmlConvert.ToInt32(element.GetAttribute("OutlineColor"));
				shape.SavedOutlineWidth = XmlConvert.ToDouble(element.GetAttribute("OutlineWidth"));

				List<double> adjustValues = new List<double>();
				foreach (XmlElement adjust in element.SelectNodes("Adjust"))
					adjustValues.Add(XmlConvert.ToDouble(adjust.GetAttribute("Value")));
				// A shape with no Adjust children gets an empty array, not null.
				shape.SavedVertices = adjustValues.ToArray();

				shapes.Add(shape);
			}

			return shapes;
		}
	}
}
