using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ShapeBridge;

namespace NorvoZo.Drawing
{
    /// <summary>Provides a drawing: a canvas that holds shapes and keeps an undo history of their changes. This class extends the <see cref="T:System.ComponentModel.INotifyPropertyChanged" />.</summary>
    public class ZalsaRia : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Occurs when a public property was updated.</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

        internal void OnPropertyChanged(string strPropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyName));
        }

        private CanvasFrame m_frmFrame = null;
        private List<Shape> m_lstShapes = new List<Shape>();
        // every shape ever added; a shape's position here is its id in the snapshots
        private List<Shape> m_lstAddedShapes = new List<Shape>();
        private ChangeTracker m_ctChanges = null;
        private UndoHistory m_uhHistory = null;
        private byte[] m_bytCurrentSnapshot = null;
        private bool m_bRestoring = false;
        private bool m_bCanFitToCanvas = true;

        /// <summary>Initializes a new instance of the <see cref="T:NorvoZo.Drawing.ZalsaRia" /> class.</summary>
        /// <param name="canvasSize">Size of the canvas.</param>
        public ZalsaRia(System.Drawing.Size canvasSize)
        {
            m_frmFrame = new CanvasFrame(canvasSize.Width, canvasSize.Height);
            m_ctChanges = new ChangeTracker(this);

            // the history takes its first snapshot at once, from the members set above
            m_uhHistory = new UndoHistory(this);
            m_bytCurrentSnapshot = this.Serialize().ToArray();
        }

        /// <summary>Adds a shape to the drawing.</summary>
        /// <param name="shape">The shape to add.</param>
        public void AddShape(Shape shape)
        {
            m_lstShapes.Add(shape);
            m_lstAddedShapes.Add(shape);

            m_ctChanges.BeginChange();

            shape.Index = m_lstShapes.Count - 1;
            shape.Attach(this, true);

            this.UpdateLayout();
            this.Repaint();

            m_ctChanges.EndChange(true, false, true, true, false);
        }

        /// <summary>Gets whether a change can be undone.</summary>
        public bool CanUndo
        {
            get { return m_uhHistory.CanUndo; }
        }

        /// <summary>Gets whether an undone change can be redone.</summary>
        public bool CanRedo
        {
            get { return m_uhHistory.CanRedo; }
        }

        /// <summary>Undoes the last change.</summary>
        /// <returns><b>true</b> if a change was undone; otherwise <b>false</b>.</returns>
        public bool Undo()
        {
            return m_uhHistory.Undo();
        }

        /// <summary>Redoes the last undone change.</summary>
        /// <returns><b>true</b> if a change was redone; otherwise <b>false</b>.</returns>
        public bool Redo()
        {
            return m_uhHistory.Redo();
        }

        // whether the drawing can be fitted to the canvas: starts true; the AutoSize handling of Shape clears and sets it
        internal bool CanFitToCanvas
        {
            get { return m_bCanFitToCanvas; }
            set { m_bCanFitToCanvas = value; }
        }

        // tested for 0 by the AutoSize handling of Shape; nothing in this library makes it other than 0
        internal int AutoSizeLockCount
        {
            get { return 0; }
        }

        internal ChangeTracker Changes
        {
            get { return m_ctChanges; }
        }

        // the shapes of the drawing in index order
        internal List<Shape> Shapes
        {
            get { return m_lstShapes; }
        }

        internal List<Shape> AddedShapes
        {
            get { return m_lstAddedShapes; }
        }

        internal CanvasFrame Frame
        {
            get { return m_frmFrame; }
        }

        internal double ScaleFactor
        {
            get { return 1.0; }
        }

        internal int Resolution
        {
            get { return 96; }
        }

        internal bool IsRestoring
        {
            get { return m_bRestoring; }
        }

        // repaint and dropping a rendered image are a host control's work; the drawing has none
        internal void Repaint()
        {
        }

        internal void ResetImage()
        {
        }

        // lays the shapes out again: each rotates and flips about the centre of its bounds
        internal void UpdateLayout()
        {
            foreach (Shape shape in m_lstShapes)
                shape.Transform.UpdateMatrix(1, 1);
        }

        internal ShapeGeometry CreateGeometry(Shape p_shShape, ShapeType p_enmType)
        {
            return new ShapeGeometry(p_enmType);
        }

        private MemoryStream Serialize()
        {
            MemoryStream msState = new MemoryStream();
            ShapeSerializer.Serialize(this, msState, SerializationFormat.Xml, this.Frame.GetBounds(), this.ScaleFactor, this.Resolution / 2);
            return msState;
        }

        // makes the current state an undo step, unless it equals the last one
        internal void RecordStep()
        {
            byte[] bytState = this.Serialize().ToArray();

            if (!bytState.SequenceEqual(m_bytCurrentSnapshot))
            {
                m_uhHistory.TakeSnapshot();
                m_bytCurrentSnapshot = bytState;
            }
        }

        // brings the shapes back to a snapshot, in place, and publishes what changed
        internal void RestoreSnapshot(MemoryStream p_msSnapshot)
        {
            m_bRestoring = true;

            // the stream is still at the end where it was last written or read
            p_msSnapshot.Position = 0;
            List<Shape> lstShapes = ShapeSerializer.Deserialize(this, p_msSnapshot);

            // shapes the snapshot does not hold were added after it: they leave the drawing
            foreach (Shape shape in m_lstAddedShapes)
            {
                if (!lstShapes.Contains(shape))
                {
                    shape.IndexValue = -1;
                    shape.Editor.Drawing = null;
                }
            }

            m_lstShapes.Clear();
            m_lstShapes.AddRange(lstShapes);

            foreach (Shape shape in m_lstShapes)
                this.ApplySavedState(shape);

            m_bytCurrentSnapshot = p_msSnapshot.ToArray();
            m_bRestoring = false;

            this.UpdateLayout();
            this.Repaint();

            m_ctChanges.Publish();
        }

        // the inverse of Shape.SaveState
        private void ApplySavedState(Shape shape)
        {
            shape.RawAngle = shape.SavedAngle;
            shape.FlipValue = shape.SavedFlip;

            if (shape.TypeValue != shape.SavedType)
            {
                shape.TypeValue = shape.SavedType;
                shape.Transform.ResetGeometry(shape.SavedType);
            }

            shape.ApplyMovable(shape.SavedMovable, false, false, false, false, false);
            shape.ApplySizable(shape.SavedSizable, false, false, false, false, false);

            // a named colour keeps its name unless the colour changed
            if (shape.ShapeFill.RawColor.ToArgb() != shape.SavedFillArgb)
                shape.ShapeFill.RawColor = Color.FromArgb(shape.SavedFillArgb);
            if (shape.ShapeOutline.RawColor.ToArgb() != shape.SavedOutlineArgb)
                shape.ShapeOutline.RawColor = Color.FromArgb(shape.SavedOutlineArgb);
            shape.ShapeOutline.RawWidth = (int)shape.SavedOutlineWidth;

            shape.SelectedValue = shape.SavedSelected;
            shape.IndexValue = shape.SavedIndex;

            shape.Editor.Vertices.Clear();
            foreach (double dblValue in shape.SavedVertices)
                shape.Editor.Vertices.Add(dblValue);

            shape.Editor.Bounds = new RectangleD(shape.SavedPosition.X, shape.SavedPosition.Y, shape.SavedSize.Width, shape.SavedSize.Height, false);

            shape.AutoSizeValue = shape.SavedAutoSize;

            // re-applies the bounds set above
            shape.Attach(this, false);
        }
    }
}
