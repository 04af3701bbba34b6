/*
 * Checks NorvoZo.Drawing shapes placed on a ZalsaRia canvas. Each property setter raises
 * PropertyChanged in a fixed order, AddShape keeps preset bounds or fits an unplaced shape to the
 * canvas, and ZalsaRia's Undo and Redo step through recorded changes. Watch gathers the
 * notifications of a shape, its ShapeFill and its ShapeOutline into one list, prefixing the last
 * two with Fill. and Outline., so one assertion checks the whole sequence across the three
 * objects.
 */
using System.Collections.Generic;
using System.Drawing;
using NorvoZo.Drawing;
using Xunit;

public class NorvoZoTests
{
    static List<string> Watch(Shape shape)
    {
        var names = new List<string>();
        shape.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        shape.ShapeFill.PropertyChanged += (s, e) => names.Add("Fill." + e.PropertyName);
        shape.ShapeOutline.PropertyChanged += (s, e) => names.Add("Outline." + e.PropertyName);
        return names;
    }

    [Fact]
    public void ShapesOnADrawingTakeEachPropertyAndNotify()
    {
        var drawing = new ZalsaRia(new Size(400, 300));
        var shape = new Shape();
        drawing.AddShape(shape);
        // Watch is attached after AddShape, so notifications raised by adding are not in the list.
        var names = Watch(shape);

        shape.Angle = 45;
        shape.AutoSize = true;
        shape.Bounds = new Rectangle(10, 20, 30, 40);
        shape.Location = new Point(5, 6);
        shape.Size = new Size(50, 60);
        shape.Flip = Flip.Horizontal;
        shape.Type = ShapeType.Ellipse;
        shape.Movable = false;
        // True before the fit; after it Bounds equals the 400×300 canvas and the flag turns false,
        // even though Movable is already off.
        Assert.True(shape.CanFitToCanvas);
        shape.FitToCanvas();
        Assert.Equal(new Rectangle(0, 0, 400, 300), shape.Bounds);
        shape.Sizable = false;
        shape.ShapeFill.Color = Color.Red;
        shape.ShapeOutline.Color = Color.Blue;
        shape.ShapeOutline.Width = 3;

        // Traced by setter: Bounds raises Bounds, Location, Size; Location raises Bounds,
        // Location; Size raises Bounds, Size; FitToCanvas raises Bounds, Location, Size,
        // CanFitToCanvas.
        Assert.Equal(new[] { "Angle", "AutoSize", "Bounds", "Location", "Size", "Bounds", "Location", "Bounds", "Size",
            "Flip", "Type", "Movable", "Bounds", "Location", "Size", "CanFitToCanvas", "Sizable",
            "Fill.Color", "Outline.Color", "Outline.Width" }, names);
        Assert.Equal(45, shape.Angle);
        Assert.True(shape.AutoSize);
        Assert.Equal(Flip.Horizontal, shape.Flip);
        Assert.Equal(ShapeType.Ellipse, shape.Type);
        Assert.False(shape.Movable);
        Assert.False(shape.Sizable);
        Assert.False(shape.CanFitToCanvas);
        Assert.Equal(Color.Red, shape.ShapeFill.Color);
        Assert.Equal(Color.Blue, shape.ShapeOutline.Color);
        Assert.Equal(3, shape.ShapeOutline.Width);
    }

    [Fact]
    public void UndoAndRedoRestoreTheSameShapeAndTellCanUndoCanRedo()
    {
        var drawing = new ZalsaRia(new Size(400, 300));
        var drawingNames = new List<string>();
        drawing.PropertyChanged += (s, e) => drawingNames.Add(e.PropertyName);
        var shape = new Shape();
        Assert.False(drawing.CanUndo);
        drawing.AddShape(shape);
        // Keeps the fill colour from before the red change, for comparison after Undo.
        var blue = shape.ShapeFill.Color;
        shape.ShapeFill.Color = Color.Red;
        // Watching starts after the red fill, so only the undo and redo changes are listed.
        var names = Watch(shape);

        Assert.True(drawing.Undo());
        Assert.Equal(blue, shape.ShapeFill.Color);
        Assert.True(drawing.CanUndo);
        Assert.True(drawing.CanRedo);
        Assert.True(drawing.Redo());
        // ToArgb compares colour values only, while Color equality also counts whether a colour is
        // a named one.
        Assert.Equal(Color.Red.ToArgb(), shape.ShapeFill.Color.ToArgb());
        Assert.False(drawing.CanRedo);
        Assert.True(drawing.Undo());
        Assert.Equal(blue, shape.ShapeFill.Color);
        shape.Angle = 90;
        // A new change after Undo removes the pending redo step.
        Assert.False(drawing.CanRedo);

        Assert.Equal(new[] { "Fill.Color", "Fill.Color", "Fill.Color", "Angle" }, names);
        // Traced: AddShape raises CanUndo. Undo, Redo, Undo and the Angle change each flip
        // CanRedo, giving four CanRedo. CanUndo stays true throughout because the add step
        // remains.
        Assert.Equal(new[] { "CanUndo", "CanRedo", "CanRedo", "CanRedo", "CanRedo" }, drawingNames);
    }

    [Fact]
    public void AnAddedShapeKeepsBoundsSetBeforeElseFitsTheCanvas()
    {
        var drawing = new ZalsaRia(new Size(400, 300));
        var placed = new Shape { Location = new Point(10, 20), Size = new Size(30, 40) };
        var unplaced = new Shape(ShapeType.Triangle);
        // A shape on no drawing cannot fit, and FitToCanvas leaves its Bounds at Rectangle.Empty.
        Assert.False(unplaced.CanFitToCanvas);
        unplaced.FitToCanvas();
        Assert.Equal(Rectangle.Empty, unplaced.Bounds);

        drawing.AddShape(placed);
        drawing.AddShape(unplaced);

        // placed keeps the bounds set before adding; unplaced is fitted to 400×300 and, as the
        // second shape added, gets index 1.
        Assert.Equal(new Rectangle(10, 20, 30, 40), placed.Bounds);
        Assert.Equal(new Rectangle(0, 0, 400, 300), unplaced.Bounds);
        Assert.Equal(1, unplaced.Index);
    }

    [Fact]
    public void SettingAnUnchangedValueRecordsNoStepAndUndoOfAnAddRemovesTheShape()
    {
        var drawing = new ZalsaRia(new Size(400, 300));
        var shape = new Shape();
        drawing.AddShape(shape);
        var names = Watch(shape);

        // Each of these three assignments repeats the current value and records no step, so the
        // only step left for Undo is the AddShape.
        shape.Angle = 0;
        shape.ShapeFill.Color = shape.ShapeFill.Color;
        shape.Bounds = shape.Bounds;
        Assert.True(drawing.Undo());

        Assert.False(drawing.CanUndo);
        // -1 is the Index of a shape no longer on the drawing.
        Assert.Equal(-1, shape.Index);
        Assert.True(drawing.Redo());
        Assert.Equal(0, shape.Index);
        // Undo and Redo of the add each raise CanFitToCanvas and then Index.
        Assert.Equal(new[] { "CanFitToCanvas", "Index", "CanFitToCanvas", "Index" }, names);
    }

    [Fact]
    public void UndoRestoresEveryKindOfStateAndRedoReappliesIt()
    {
        var drawing = new ZalsaRia(new Size(400, 300));
        // Bounds set before AddShape are the ones Undo returns to.
        var shape = new Shape { Bounds = new Rectangle(1, 2, 3, 4) };
        drawing.AddShape(shape);

        shape.Angle = 30;
        shape.Type = ShapeType.Star5;
        shape.Flip = Flip.Vertical;
        shape.Bounds = new Rectangle(5, 6, 7, 8);
        shape.Movable = false;
        shape.AutoSize = true;
        shape.ShapeOutline.Width = 7;
        // Seven changes after the add take seven undos. The add itself stays, so Index is still 0.
        for (int step = 0; step < 7; step++)
            Assert.True(drawing.Undo());
        Assert.Equal(0, shape.Index);

        Assert.Equal(0, shape.Angle);
        Assert.Equal(ShapeType.Rectangle, shape.Type);
        Assert.Equal(Flip.None, shape.Flip);
        Assert.Equal(new Rectangle(1, 2, 3, 4), shape.Bounds);
        Assert.True(shape.Movable);
        Assert.False(shape.AutoSize);
        // 20 is the outline width the shape had before it was set to 7.
        Assert.Equal(20, shape.ShapeOutline.Width);
        for (int step = 0; step < 7; step++)
            Assert.True(drawing.Redo());
        Assert.False(drawing.CanRedo);
        Assert.Equal(30, shape.Angle);
        Assert.Equal(ShapeType.Star5, shape.Type);
        Assert.Equal(Flip.Vertical, shape.Flip);
        Assert.Equal(new Rectangle(5, 6, 7, 8), shape.Bounds);
        Assert.False(shape.Movable);
        Assert.True(shape.AutoSize);
        Assert.Equal(7, shape.ShapeOutline.Width);
    }
}
