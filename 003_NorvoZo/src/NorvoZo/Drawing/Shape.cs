/*
 * Models one drawing object: its bounds and vertices live in a ShapeEditor, its geometry and
 * matrix in a ShapeTransform, and its colors in the nested Fill and Outline classes. Until Attach
 * hands the shape its ZalsaRia drawing, setters only store values. After that, each public setter
 * opens a change on the drawing's Changes object, tells the editor through OnEdit, refreshes the
 * matrix or layout, repaints, and closes the change. The internal Apply* methods and *Value
 * properties let other code supply its own EndChange flags or skip that bracketing. SaveState
 * copies the live values into Saved* fields that serve as an export snapshot.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ShapeBridge;

namespace NorvoZo.Drawing
{
    /// <summary>Provides a base implementation for a drawing object. This class extends the <see cref="T:System.ComponentModel.INotifyPropertyChanged" />.</summary>
    public class Shape : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Occurs when a public property was updated.</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. It is internal
        /// virtual, so a derived class in the same assembly can override how notifications are
        /// raised.
        /// </summary>
        internal virtual void OnPropertyChanged(string strPropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyName));
        }

        /// <summary>
        /// The angle exactly as the caller set it, unbounded and possibly negative. m_iDrawAngle
        /// holds the same angle folded by the rule shown in RawAngle.
        /// </summary>
        private int m_iAngle = 0;
        private int m_iDrawAngle = 0;
        private bool m_bAutoSize = false;
        /// <summary>
        /// The drawing that owns the shape; it stays null until Attach. Code in this class reaches
        /// it only after checking m_bIsReady, while Fill and Outline check Drawing instead.
        /// </summary>
        private ZalsaRia m_drwDrawing = null;
        private ShapeEditor m_geData = null;
        private ShapeTransform m_geRenderer = null;
        /// <summary>
        /// The position in the drawing's shape collection. It starts at -1 and changes only when
        /// IndexValue or Index assigns it.
        /// </summary>
        private int m_iIndex = -1;
        /// <summary>
        /// Starts as an empty array rather than null, so SavedVertices can be read before SaveState
        /// has run.
        /// </summary>
        private double[] m_dblExportArray = new double[0];        
        private ShapeType m_enmType = ShapeType.Rectangle;
        private bool m_bMovable = true;
        private bool m_bSizable = true;
        private bool m_bSelected = false;
        /// <summary>
        /// Raised by Attach and never cleared in this class. While it is false, setters only record
        /// values and make no calls on the drawing.
        /// </summary>
        private bool m_bIsReady = false;
        /// <summary>
        /// Set by Invalidate when it is called before Attach, so the fit request is recorded; it is
        /// exposed as PendingRedraw.
        /// </summary>
        private bool m_bFireUpdateCanvas = false;
        /// <summary>
        /// Stored only; this class neither reads this flag nor acts on it.
        /// </summary>
        private bool m_bSuspended = false;
        /// <summary>
        /// Starts true and is cleared by every public Bounds, Location or Size assignment, whether
        /// or not the shape is attached.
        /// </summary>
        private bool m_bAutoBounds = true;
        private Flip m_enmFlip;
        private Outline m_olOutline = null;
        private Fill m_flFill = null;

        /// <summary>
        /// The export snapshot. SaveState fills these fields, and the Saved* properties read or
        /// replace them; writing them changes nothing on the live shape.
        /// </summary>
        private int m_iExportAngle;
        private bool m_bExportAutoSize;
        private bool m_bExportCanFitToCanvas;
        private Flip m_enmExportFlip;
        private int m_iExportIndex;
        private bool m_bExportSelected;
        private Vertex m_objExportPosition;
        private int m_iExportFillColor;
        private bool m_bExportMovable;
        private int m_iExportOutlineColor;
        private double m_dblExportOutlineWidth;
        private bool m_bExportSizable;
        private SizeD m_sizeExport;
        private ShapeType m_enmExportType;

        /// <summary>
        /// Holds one double per vertex in vertex-list order, as copied by SaveState.
        /// </summary>
        internal double[] SavedVertices
        {
            get { return m_dblExportArray; }
            set { m_dblExportArray = value; }
        }

        internal int SavedAngle
        {
            get { return m_iExportAngle; }
            set { m_iExportAngle = value; }
        }

        internal bool SavedAutoSize
        {
            get { return m_bExportAutoSize; }
            set { m_bExportAutoSize = value; }
        }

        internal bool SavedCanFitToCanvas
        {
            get { return m_bExportCanFitToCanvas; }
            set { m_bExportCanFitToCanvas = value; }
        }

        internal Flip SavedFlip
        {
            get { return m_enmExportFlip; }
            set { m_enmExportFlip = value; }
        }

        internal int SavedIndex
        {
            get { return m_iExportIndex; }
            set { m_iExportIndex = value; }
        }

        internal bool SavedSelected
        {
            get { return m_bExportSelected; }
            set { m_bExportSelected = value; }
        }

        internal Vertex SavedPosition
        {
            get { return m_objExportPosition; }
            set { m_objExportPosition = value; }
        }

        internal int SavedFillArgb
        {
            get { return m_iExportFillColor; }
            set { m_iExportFillColor = value; }
        }

        internal bool SavedMovable
        {
            get { return m_bExportMovable; }
            set { m_bExportMovable = value; }
        }        

        internal int SavedOutlineArgb
        {
            get { return m_iExportOutlineColor; }
            set { m_iExportOutlineColor = value; }
        }

        internal double SavedOutlineWidth
        {
            get { return m_dblExportOutlineWidth; }
            set { m_dblExportOutlineWidth = value; }
        }
               

        internal bool SavedSizable
        {
            get { return m_bExportSizable; }
            set { m_bExportSizable = value; }
        }

        internal SizeD SavedSize
        {
            get { return m_sizeExport; }
            set { m_sizeExport = value; }
        }

        internal ShapeType SavedType
        {
            get { return m_enmExportType; }
            set { m_enmExportType = value; }
        }

        /// <summary>
        /// The setter compares old and new in one expression. The left operand is read first, then
        /// the assignment inside the parentheses stores value and yields it, so the branch runs
        /// only when the angle really changes.
        /// </summary>
        internal int NormalizedAngle
        {
            get
            {
                return m_iDrawAngle;
            }
            set
            {
                if (m_iDrawAngle != (m_iDrawAngle = value))
                {   
                    if (this.m_bIsReady == true)
                    {
                        // The drawing's CanFitToCanvas flag is saved before OnEdit and written
                        // back after it, so anything the angle edit does to that flag is undone.
                        // The save uses m_bExportCanFitToCanvas, so that snapshot field also
                        // changes here.
                        this.m_bExportCanFitToCanvas = this.m_drwDrawing.CanFitToCanvas;
                        this.m_geData.OnEdit(ShapeEditor.EditAction.Angle);
                        this.m_drwDrawing.CanFitToCanvas = this.m_bExportCanFitToCanvas;

                        // Rebuilds the transform matrix for the new angle. Update then redraws and
                        // closes the change with every notification flag false, which leaves
                        // notifications to the caller, such as the Angle setter.
                        this.m_geRenderer.UpdateMatrix(1, 1);

                        this.Update(false, false, false, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Sets both angle fields with no redraw and no change tracking, using the same fold as the
        /// Angle setter.
        /// </summary>
        internal int RawAngle
        {
            get
            {   
                return m_iAngle;
            }
            set
            {
                m_iAngle = value;

                // Worked values: 725 gives 5. For -90, -90 % 360 is -90 and 360 - 90 gives 270.
                // For -360 the remainder is 0, giving 360, so negative multiples of 360 land on
                // 360 rather than 0.
                m_iDrawAngle = (m_iAngle >= 0) ? value % 360 : 360 - Math.Abs(value % 360);
            }
        }

        /// <summary>
        /// The internal counterpart of AutoSize. It reports the edit as AutoSize instead of
        /// UserAutoSize and opens or closes no change on the drawing.
        /// </summary>
        internal bool AutoSizeValue
        {
            get
            {   
                return m_bAutoSize;
            }
            set
            {   
                if (m_bAutoSize != (m_bAutoSize = value))
                {
                    if (this.m_bIsReady == true)
                    {
                        this.m_geData.OnEdit(ShapeEditor.EditAction.AutoSize);

                        this.HandleAutoSizeProperty();

                        // Only a selected shape is repainted on this path; an unselected shape
                        // gets no repaint here.
                        if (this.m_bSelected == true)
                            this.m_drwDrawing.Repaint();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the flip without OnEdit, matrix update or repaint; ApplyFlip is the path that
        /// reacts to a change.
        /// </summary>
        internal Flip FlipValue
        {
            get { return m_enmFlip; }
            set { m_enmFlip = value; }
        }

        /// <summary>
        /// Applies a flip. When the value changes on an attached shape, it tells the editor,
        /// rebuilds the matrix and runs Update, passing the caller's five flags unchanged to
        /// Changes.EndChange. The Flip setter opens the change before calling this method.
        /// </summary>
        internal void ApplyFlip(Flip p_enmFlip, bool p_bFireShapePreUpdateRequired, bool p_bReposition, bool p_bFireDocumentUpdateNotification, bool p_bFireShapeUpdateFinished, bool p_bSkipFitCalculation)
        {   
            if (m_enmFlip != (m_enmFlip = p_enmFlip))
            {
                if (this.m_bIsReady == true)
                {
                    this.m_geData.OnEdit(ShapeEditor.EditAction.Flip);
                    this.m_geRenderer.UpdateMatrix(1, 1);

                    this.Update(p_bFireShapePreUpdateRequired, p_bReposition, p_bFireDocumentUpdateNotification, p_bFireShapeUpdateFinished, p_bSkipFitCalculation);
                }
            }
        }

        internal int IndexValue
        {
            get { return m_iIndex; }
            set { m_iIndex = value; }
        }

        
        /// <summary>
        /// IndexValue, SelectedValue and TypeValue write their fields directly. Setting TypeValue
        /// does not clear vertices or rebuild geometry the way the Type setter does.
        /// </summary>
        internal bool SelectedValue
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }       

        internal ShapeType TypeValue
        {
            get { return m_enmType; }
            set { m_enmType = value; }
        }

        internal bool IsMovable
        {
            get
            {
                return this.m_bMovable;
            }
        }

        /// <summary>
        /// No editor edit and no repaint happen here. The drawing's change tracker is told that the
        /// movable state changed, then it closes the change with the forwarded flags, and only if
        /// the value actually differs.
        /// </summary>
        internal void ApplyMovable(bool p_bMovable, bool p_bFireShapePreUpdateRequired, bool p_bReposition, bool p_bFireDocumentUpdateNotification, bool p_bFireShapeUpdateFinished, bool p_bSkipFitCalculation)
        {
            if (m_bMovable != (m_bMovable = p_bMovable))
            {
                if (this.m_bIsReady == true)
                {
                    this.m_drwDrawing.Changes.OnMovableChanged();
                    this.m_drwDrawing.Changes.EndChange(p_bFireShapePreUpdateRequired, p_bReposition, p_bFireDocumentUpdateNotification, p_bFireShapeUpdateFinished, p_bSkipFitCalculation);
                }
            }
        }

        internal bool IsSizable
        {
            get
            {
                return this.m_bSizable;
            }
        }

        /// <summary>
        /// Works like ApplyMovable, except that a selected shape is repainted between the sizable
        /// notification and EndChange.
        /// </summary>
        internal void ApplySizable(bool p_bSizable, bool p_bFireShapePreUpdateRequired, bool p_bReposition, bool p_bFireDocumentUpdateNotification, bool p_bFireShapeUpdateFinished, bool p_bSkipFitCalculation)
        {
            if (this.m_bSizable != (this.m_bSizable = p_bSizable))
            {
                if (this.m_bIsReady == true)
                {
                    this.m_drwDrawing.Changes.OnSizableChanged();

                    if (this.m_bSelected == true)
                        this.m_drwDrawing.Repaint();

                    this.m_drwDrawing.Changes.EndChange(p_bFireShapePreUpdateRequired, p_bReposition, p_bFireDocumentUpdateNotification, p_bFireShapeUpdateFinished, p_bSkipFitCalculation);
                }
            }
        }   

        internal bool PendingRedraw
        {
            get { return this.m_bFireUpdateCanvas; }
            set { m_bFireUpdateCanvas = value; }
        }

        internal bool Suspended
        {
            get { return this.m_bSuspended; }
            set { this.m_bSuspended = value; }
        }

        /// <summary>
        /// Null until Attach. Fill and Outline test this property to decide whether to repaint and
        /// track changes.
        /// </summary>
        internal ZalsaRia Drawing
        {
            get { return this.m_drwDrawing; }
        }

        internal ShapeEditor Editor
        {
            get { return m_geData; }
        }

        internal ShapeTransform Transform
        {
            get { return m_geRenderer; }
        }

        internal bool AutoBounds
        {
            get { return this.m_bAutoBounds; }
            set { this.m_bAutoBounds = value; }
        }

        /// <summary>Initializes a new instance of the <see cref="T:NorvoZo.Drawing.Shape" /> class.</summary>
        public Shape()
        {
            this.Initialize();
        }

        /// <summary>Initializes a new instance of the <see cref="T:NorvoZo.Drawing.Shape" /> class.</summary>
        /// <param name="type">Type of the shape object.</param>
        public Shape(ShapeType type)
        {
            m_enmType = type;
            this.Initialize();
        }

        /// <summary>
        /// Both constructors call this after m_enmType is final, because the editor and transform
        /// are built with the type. The Shape(type) constructor therefore assigns the type before
        /// calling it.
        /// </summary>
        private void Initialize()
        {   
            m_flFill = new Fill(Color.FromArgb(255, 91, 155, 213), this);
            m_olOutline = new Outline(Color.FromArgb(255, 0, 0, 0), 20, this);

            m_geData = new ShapeEditor(m_enmType, this);
            m_geRenderer = new ShapeTransform(m_enmType, this);

            // The vertex list is created here and handed to the editor. SaveState later reads it
            // by index through the editor.
            m_geData.Vertices = new VertexList(this);

            // A newly constructed GDI+ Matrix is the identity, so the shape starts with no
            // transform.
            this.Transform.Matrix = new Matrix();
        }

        /// <summary>Enlarges or reduces the shape to fit the area of the canvas.</summary>
        public void FitToCanvas()
        {
            // Does nothing before Attach, or when the editor reports that the shape cannot fit.
            // Otherwise it sets the bounds to the editor's canvas bounds under the FitToCanvas
            // action, recomputes layout and repaints. It then closes the change with the
            // pre-update and document flags set and the update-finished flag cleared.
            if (this.m_bIsReady && m_geData.CanFitToCanvas)
            {
                this.m_drwDrawing.Changes.BeginChange();

                m_geData.SetBounds(m_geData.CanvasBounds, true, ShapeEditor.EditAction.FitToCanvas, false);
                
                m_drwDrawing.UpdateLayout();
                m_drwDrawing.Repaint();

                m_drwDrawing.Changes.EndChange(true, false, true, false, false);
            }
        }

        /// <summary>
        /// Unlike FitToCanvas and Refresh, it ignores the editor's CanFitToCanvas and neither lays
        /// out nor repaints. Before Attach it only records the request in m_bFireUpdateCanvas.
        /// </summary>
        internal void Invalidate()
        {
            if (this.m_bIsReady == true)
            {
                this.m_geData.SetBounds(m_geData.CanvasBounds, true, ShapeEditor.EditAction.FitToCanvas, false);
            }
            else
                this.m_bFireUpdateCanvas = true;
        }

        /// <summary>
        /// Performs the same fit as FitToCanvas but opens and closes no change, so no change
        /// notification comes from here.
        /// </summary>
        internal void Refresh()
        {
            if (this.m_bIsReady && m_geData.CanFitToCanvas)
            {
                this.m_geData.SetBounds(m_geData.CanvasBounds, true, ShapeEditor.EditAction.FitToCanvas, false);

                this.m_drwDrawing.UpdateLayout();
                this.m_drwDrawing.Repaint();
            }
        }

        /// <summary>
        /// m_bIsReady is raised first so that Invalidate, reached below, takes its ready branch.
        /// The drawing is given to the editor before the geometry is built. When the flag is true,
        /// the shape reports the Add edit and is fitted to the canvas bounds. Otherwise it
        /// reapplies its current bounds under the Refresh action.
        /// </summary>
        internal void Attach(ZalsaRia p_drwDrawing, bool p_bFireShapeUpdatedNotification)
        {   
            this.m_bIsReady = true;

            m_drwDrawing = p_drwDrawing;

            m_geData.Drawing = p_drwDrawing;

            m_geRenderer.Geometry.Build();

            if (p_bFireShapeUpdatedNotification == true)
            {   
                // new shape was added
                m_geData.OnEdit(ShapeEditor.EditAction.Add);

                this.Invalidate();
            }
            else
            {
                m_geData.SetBounds(m_geData.Bounds, true, ShapeEditor.EditAction.Refresh, false);
            }
        }

        /// <summary>
        /// Copies the live shape into the export fields. Later changes to the shape leave this
        /// snapshot untouched until SaveState runs again.
        /// </summary>
        internal void SaveState()
        {
            // prepare memory structure for xml export
            m_dblExportArray = new double[m_geData.Vertices.Count];
            for (int i = 0; i < m_dblExportArray.Length; i++)
                m_dblExportArray[i] = m_geData.Vertices[i].Value;

            // fill properties
            m_iExportAngle = NormalizedAngle;
            m_bExportAutoSize = AutoSizeValue;
            m_bExportCanFitToCanvas = CanFitToCanvas;
            m_enmExportFlip = FlipValue;
            // Colors are stored as packed 32-bit ARGB integers through Color.ToArgb, which keeps
            // no color name.
            m_iExportFillColor = m_flFill.Color.ToArgb();
            m_iExportIndex = IndexValue;
            // Position and size come from the editor's double bounds, not from the rounded
            // Location and Size properties.
            m_objExportPosition = m_geData.Bounds.Location;
            m_bExportMovable = IsMovable;
            m_bExportSelected = SelectedValue;
            m_iExportOutlineColor = m_olOutline.Color.ToArgb();
            m_dblExportOutlineWidth = m_olOutline.Width;
            m_bExportSizable = IsSizable;
            m_enmExportType = this.TypeValue;
            m_sizeExport = m_geData.Bounds.Size;
        }

        /// <summary>
        /// The shared redraw tail for an attached shape: it resets the cached image, recomputes
        /// layout, repaints, then calls EndChange with the caller's flags. It dereferences
        /// m_drwDrawing, and every caller in this class reaches it only when m_bIsReady is true.
        /// </summary>
        private void Update(bool p_bFireShapePreUpdateRequired, bool p_bReposition, bool p_bFireDocumentUpdateNotification, bool p_bFireShapeUpdateFinished, bool p_bSkipFitCalculation)
        {
            this.m_drwDrawing.ResetImage();

            this.m_drwDrawing.UpdateLayout();
            this.m_drwDrawing.Repaint();

            this.m_drwDrawing.Changes.EndChange(p_bFireShapePreUpdateRequired, p_bReposition, p_bFireDocumentUpdateNotification, p_bFireShapeUpdateFinished, p_bSkipFitCalculation);
        }

        /// <summary>
        /// Turning auto size on disables fitting on the drawing only when four things hold: the
        /// drawing allows fitting, it holds exactly one shape, this shape's editor reports that it
        /// cannot fit, and AutoSizeLockCount is zero. Turning auto size off re-enables fitting on
        /// the drawing whenever fitting is off, whatever the other shapes are.
        /// </summary>
        private void HandleAutoSizeProperty()
        {
            if (this.m_bAutoSize == true)
            {
                if (this.m_drwDrawing.CanFitToCanvas == true && this.m_drwDrawing.Shapes.Count == 1 && this.m_geData.CanFitToCanvas == false && this.m_drwDrawing.AutoSizeLockCount == 0)
                    this.m_drwDrawing.CanFitToCanvas = false;
            }
            else
            {
                if (this.m_drwDrawing.CanFitToCanvas == false)
                    this.m_drwDrawing.CanFitToCanvas = true;
            }
        }

        /// <summary>Gets or sets the rotation angle of a shape.</summary>
        /// <returns>The rotation angle.</returns>
        public int Angle
        {
            // Returns the raw value as assigned, so 725 reads back as 725 even though drawing uses
            // 5.
            get
            {   
                return m_iAngle;
            }

            set
            {   
                // Before Attach the value is only stored, and NormalizedAngle skips its ready-only
                // work.
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                int iValue = value;

                m_iAngle = iValue;

                // Uses the same fold as RawAngle: -450 % 360 is -90, which becomes 270.
                iValue = (iValue >= 0) ? iValue % 360 : 360 - Math.Abs(iValue % 360);
                // Because the value goes through NormalizedAngle, the matrix and redraw work runs
                // only when the folded angle differs. Setting 370 after 10 changes Angle but
                // causes no redraw.
                this.NormalizedAngle = iValue;

                // This EndChange runs whether or not the folded angle changed. When it did change,
                // it follows NormalizedAngle's own EndChange call, which had all flags false.
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.EndChange(true, false, true, true, false);
            }
        }

        /// <summary>Gets or sets a value indicating whether the shape is automatically sizable.</summary>
        /// <returns><b>true</b> if the shape is automatically sizable; otherwise <b>false</b>.</returns>
        public bool AutoSize
        {
            get
            {
                return m_bAutoSize;
            }
            // The user-facing version of AutoSizeValue. It reports UserAutoSize to the editor, and
            // it closes the change with the pre-update, document and update-finished flags only
            // when the value actually changed.
            set
            {
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                if (m_bAutoSize != (m_bAutoSize = value))
                {
                    if (this.m_bIsReady == true)
                    {
                        this.m_geData.OnEdit(ShapeEditor.EditAction.UserAutoSize);

                        this.HandleAutoSizeProperty();
                  
                        if (this.m_bSelected == true)
                            this.m_drwDrawing.Repaint();

                        this.m_drwDrawing.Changes.EndChange(true, false, true, true, false);
                    }
                }
            }
        }

        /// <summary>Gets or sets the rectangular coordinates and measures the shape.</summary>
        /// <returns>Returns a Rectangle that represents the structure's location and size.</returns>
        public System.Drawing.Rectangle Bounds
        {
            get
            {
                // Built from the rounded Location and Size, each rounded separately with banker's
                // rounding: an X of 2.5 becomes 2 and a width of 3.5 becomes 4.
                return new System.Drawing.Rectangle(this.Location, this.Size);
            }

            set
            {
                // Cleared even before Attach, so an explicit placement is remembered from
                // construction on.
                this.m_bAutoBounds = false;
                
                if (this.m_bIsReady == true)
                {
                    this.m_drwDrawing.Changes.BeginChange();

                    // SetBounds applies the editor's constraints under the Constraints action. A
                    // redraw and EndChange follow only when it returns true. Before Attach, the
                    // else branch writes the bounds directly with no constraints.
                    if (this.m_geData.SetBounds(new RectangleD(value.X, value.Y, value.Width, value.Height, false), true, ShapeEditor.EditAction.Constraints, false) == true)
                        this.Update(true, false, true, true, false);
                }
                else
                    this.m_geData.Bounds = new RectangleD(value.X, value.Y, value.Width, value.Height, false);
            }
        }

        /// <summary>Returns whether a shape can be fit to the canvas or not.</summary>
        /// <returns><b>true</b> if the shape can be fit to the canvas; otherwise <b>false</b>.</returns>
        public bool CanFitToCanvas
        {
            // Reports the editor's per-shape flag. This is separate from the drawing-wide
            // CanFitToCanvas that HandleAutoSizeProperty switches.
            get
            {
                return this.m_geData.CanFitToCanvas;
            }
        }

        /// <summary>Flips the shape.</summary>
        /// <returns>Returns enumerator indicating the flip mode.</returns>
        public Flip Flip
        {
            get
            {
                return this.m_enmFlip;
            }
            set
            {   
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                // The change is opened here and closed by Update inside ApplyFlip, with the full
                // set of user notification flags.
                this.ApplyFlip(value, true, false, true, true, false);                
            }
        }

        /// <summary>Gets or sets the index of a shape within the shapes collection.</summary>
        /// <returns>The index of the shape.</returns>
        public int Index
        {
            get
            {
                return m_iIndex;
            }
            internal set
            {
                m_iIndex = value;
            }
        }

        /// <summary>Gets a value indicating whether the shape is selected.</summary>
        /// <returns><b>true</b> if the shape was selected; otherwise <b>false</b>.</returns>
        public bool IsSelected
        {
            get
            {   
                return this.m_bSelected;
            }
            internal set
            {
                this.m_bSelected = value;
            }
        }

        /// <summary>Gets or sets the shapes position.</summary>
        /// <returns>The shapes position.</returns>
        public System.Drawing.Point Location
        {
            get
            {
                // Editor bounds are doubles and are rounded half to even, so 10.5 gives 10 and
                // 11.5 gives 12; fractional positions are not visible through this property.
                int iValueX = (int)Math.Round(this.m_geData.Bounds.Location.X, MidpointRounding.ToEven);
                int iValueY = (int)Math.Round(this.m_geData.Bounds.Location.Y, MidpointRounding.ToEven);
                
                return new System.Drawing.Point(iValueX, iValueY);
            }

            set
            {
                this.m_bAutoBounds = false;
                
                if (this.m_bIsReady == true)
                {
                    this.m_drwDrawing.Changes.BeginChange();

                    // Only the location goes through SetLocation, with constraints. Before Attach,
                    // the else branch keeps the current width and height and writes the bounds
                    // directly.
                    if (this.m_geData.SetLocation(new Vertex(value.X, value.Y, false), true, ShapeEditor.EditAction.Constraints, false) == true)
                        this.Update(true, false, true, true, false);
                }
                else
                    this.m_geData.Bounds = new RectangleD(value.X, value.Y, this.m_geData.Bounds.Width, this.m_geData.Bounds.Height, false);
            }
        }        

        /// <summary>Gets or sets whether the shape can be moved or not.</summary>
        /// <returns><b>true</b> if the shape is movable; otherwise <b>false</b>.</returns>
        [System.ComponentModel.DefaultValue(true)]
        public bool Movable
        {   
            get
            {
                return this.m_bMovable;
            }
            set
            {
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                // The change opened here is closed inside ApplyMovable, and only when the value
                // differs.
                this.ApplyMovable(value, true, false, true, true, false);
            }
        }

        /// <summary>Gets a Fill object that refers to the shape itself. The <i>ShapeFill</i> refers to the inside of the shape.</summary>
        public Fill ShapeFill
        {
            // Fill reports its changes through the Shape passed to its constructor, not through
            // whichever shape holds it here.
            get { return m_flFill; }
            internal set { m_flFill = value; }
        }

        /// <summary>Gets a Outline object that refers to the shape itself. The <i>ShapeOutline</i> refers to the outline of the shape.</summary>
        public NorvoZo.Drawing.Shape.Outline ShapeOutline
        {
            get { return m_olOutline; }
            internal set { m_olOutline = value; }
        }

        /// <summary>Gets or sets whether the shape is sizable or not.</summary>
        /// <returns><b>true</b> if the shape is sizable; otherwise <b>false</b>.</returns>
        [System.ComponentModel.DefaultValue(true)]
        public bool Sizable
        {
            get
            {
                return this.m_bSizable;
            }
            set
            {
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                this.ApplySizable(value, true, false, true, true, false);
            }
        }

        /// <summary>Gets or sets the size of a shape object.</summary>
        /// <returns>The size of the shape.</returns>
        public System.Drawing.Size Size
        {
            get
            {
                // Same half-to-even rounding as Location, so a width of 20.5 reads as 20 and 21.5
                // as 22.
                int iValueWidth = (int)Math.Round(this.m_geData.Bounds.Width, MidpointRounding.ToEven);
                int iValueHeight = (int)Math.Round(this.m_geData.Bounds.Height, MidpointRounding.ToEven);
                
                return new System.Drawing.Size(iValueWidth, iValueHeight);
            }
            set
            {
                this.m_bAutoBounds = false;
                
                if (this.m_bIsReady == true)
                {
                    this.m_drwDrawing.Changes.BeginChange();

                    // SetSize applies constraints under the Constraints action, and Update runs
                    // only when it returns true. Before Attach, the else branch keeps X and Y and
                    // writes the size directly.
                    if (this.m_geData.SetSize(new SizeD(value.Width, value.Height, false), ShapeEditor.EditAction.Constraints) == true)
                        this.Update(true, false, true, true, false);

                }
                else
                    this.m_geData.Bounds = new RectangleD(this.m_geData.Bounds.X, this.m_geData.Bounds.Y, value.Width, value.Height, false);
            }
        }

        /// <summary>Gets or sets the shape type.</summary>
        /// <returns>Returns a enumerator indicating the shape type.</returns>
        public ShapeType Type
        {
            get
            {
                return m_enmType;
            }
            set
            {
                if (this.m_bIsReady == true)
                    this.m_drwDrawing.Changes.BeginChange();

                // A missing geometry counts as a change, so assigning the current type again
                // rebuilds the geometry.
                bool bHasTypeChanged = (this.m_enmType != value) || (this.m_geRenderer.Geometry == null);

                if (bHasTypeChanged == true)
                {
                    // Existing vertices are cleared first, so the new type starts from an empty
                    // vertex list.
                    this.m_geData.ClearVertices();

                    this.m_enmType = value;
                    // Before Attach only ResetGeometry runs; the drawing's CreateGeometry is used
                    // only on an attached shape.
                    this.m_geRenderer.ResetGeometry(this.m_enmType);
                    
                    if (this.m_bIsReady == true)
                    {
                        // The geometry comes from the drawing, is built, and then OnEdit, the
                        // matrix update and Update follow in the same order as on the flip path.
                        this.m_geRenderer.Geometry = this.m_drwDrawing.CreateGeometry(this, m_enmType);

                        this.m_geRenderer.Geometry.Build();

                        this.m_geData.OnEdit(ShapeEditor.EditAction.Type);
                        this.m_geRenderer.UpdateMatrix(1, 1);

                        this.Update(true, false, true, true, false);
                    }
                }
            }
        }

        /// <summary>Provides the implementation of a shape's fill color.</summary>
        public class Fill
        {
            /// <summary>Occurs when a public property was updated.</summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

            internal virtual void OnPropertyChanged(string propertyName)
            {
                // Copies the delegate to a local, so the null check and the call use the same
                // handler list even if a handler is removed between them.
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            private Color m_colColor = Color.Empty;
            private Shape m_shShape = null;        
            /// <summary>
            /// Stored without repaint or change tracking. Color never reads it.
            /// </summary>
            private ActionKind m_enmFillStyle = ActionKind.Value1;

            /// <summary>Gets or sets the fill color.</summary>
            /// <returns>Fill color.</returns>
            public System.Drawing.Color Color
            {
                get { return this.m_colColor; }
                set
                {
                    // Uses Shape.Drawing rather than the shape's ready flag to decide whether to
                    // notify. Before Attach, a new color is stored silently.
                    if (this.m_shShape.Drawing != null)
                        this.m_shShape.Drawing.Changes.BeginChange();

                    // Color equality compares name and known-color state as well as ARGB.
                    // Switching between a named color and an unnamed color with the same ARGB
                    // therefore counts as a change and repaints.
                    if (m_colColor != (m_colColor = value))
                    {
                        if (this.m_shShape.Drawing != null)
                        {
                            this.m_shShape.Drawing.Repaint();
                            this.m_shShape.Drawing.Changes.EndChange(true, false, true, true, false);
                        }
                    }
                }
            }

            /// <summary>
            /// Sets the color without the change bracket or repaint that Color performs.
            /// </summary>
            internal Color RawColor
            {
                get { return m_colColor; }
                set { m_colColor = value; }
            }

            internal ActionKind FillStyle
            {
                get { return m_enmFillStyle; }
                set { m_enmFillStyle = value; }
            }

            /// <summary>
            /// Every later notification from this fill goes through the Drawing of the shape passed
            /// here.
            /// </summary>
            internal Fill(System.Drawing.Color p_colColor, Shape p_shShape)
            {
                this.m_colColor = p_colColor;
                this.m_shShape = p_shShape;
            }        
        }

        /// <summary>Provides the implementation of a shape's outline settings. This class extends the <see cref="T:System.ComponentModel.INotifyPropertyChanged" />.</summary>
        public class Outline : System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>Occurs when a public property was updated.</summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

            internal virtual void OnPropertyChanged(string propertyName)
            {
                // Same local copy as in Fill, so the check and the call use the same delegate.
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            private Color m_colColor;
            private int m_iWidth;
            private Shape m_shShape;        

            /// <summary>Gets or sets the outline color.</summary>
            /// <returns>Outline color.</returns>
            public System.Drawing.Color Color
            {
                get
                {
                    return this.m_colColor;
                }
                set
                {
                    if (this.m_shShape.Drawing != null)
                        this.m_shShape.Drawing.Changes.BeginChange();

                    // The same equality rule as Fill.Color applies: a named color and an equal
                    // unnamed ARGB value differ.
                    if (this.m_colColor != (this.m_colColor = value))
                    {
                        if (this.m_shShape.Drawing != null)
                        {
                            this.m_shShape.Drawing.Repaint();
                            this.m_shShape.Drawing.Changes.EndChange(true, false, true, true, false);
                        }
                    }
                }
            }

            /// <summary>Gets or sets the outline width of the shape.</summary>
            /// <returns>Outline width.</returns>
            public int Width
            {
                get
                {
                    return this.m_iWidth;
                }
                set
                {
                    if (this.m_shShape.Drawing != null)
                        this.m_shShape.Drawing.Changes.BeginChange();

                    if (this.m_iWidth != (this.m_iWidth = value))
                    {
                        if (this.m_shShape.Drawing != null)
                        {
                            // Unlike Color, a width change is also reported to the editor as
                            // OutlineWidth before the repaint.
                            this.m_shShape.Editor.OnEdit(ShapeEditor.EditAction.OutlineWidth);

                            this.m_shShape.Drawing.Repaint();
                            this.m_shShape.Drawing.Changes.EndChange(true, false, true, true, false);

                            // Here the cached image is reset after EndChange, whereas Update
                            // resets it before layout and repaint.
                            this.m_shShape.Drawing.ResetImage();
                        }
                    }
                }
            }


            internal Color RawColor
            {
                get { return m_colColor; }
                set { m_colColor = value; }
            }

            /// <summary>
            /// Sets the width without editor notification, repaint or change tracking.
            /// </summary>
            internal int RawWidth
            {
                get { return m_iWidth; }
                set { m_iWidth = value; }
            }

            /// <summary>
            /// Every later notification from this outline goes through the Drawing and Editor of
            /// the shape passed here.
            /// </summary>
            internal Outline(System.Drawing.Color p_colColor, int p_iWidth, Shape p_shShape)
            {
                this.m_colColor = p_colColor;
                this.m_iWidth = p_iWidth;
                this.m_shShape = p_shShape;            
            }
        }
    }
}
