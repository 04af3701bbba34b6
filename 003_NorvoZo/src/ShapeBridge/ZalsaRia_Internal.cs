/*
 * Lets internal code drive a drawing control through reflection, and keeps an undo history of
 * serialized drawing states. ShapeProxy looks up the control's non-public methods and a Visible
 * property once, in its constructor. Some of those members are chosen by whether the control's
 * full type name matches one specific name. Each wrapper then invokes the cached member on the
 * stored control. The public enums list shape kinds, flip directions and serialization formats.
 * UndoHistory stores one XML snapshot per TakeSnapshot call, restores entries on Undo and Redo,
 * and reports CanUndo and CanRedo changes through the drawing's OnPropertyChanged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ShapeBridge
{
	// internal accessor for the drawing control
	internal class ShapeProxy
	{
		/// <summary>
		/// Set once by the constructor; true selects the non-public Refresh, Visible and
		/// OnInternalPropertyChanged lookups, and is the only branch that looks up ResetGdiImage.
		/// </summary>
		bool isDrawingControl;
		/// <summary>
		/// The object every cached member is invoked on; it is fixed at construction, so one proxy
		/// serves one control.
		/// </summary>
		private object control;

		// methods
		MethodInfo graphicsPathsOffsetMethod; // graphics paths offset
		MethodInfo paddingMethod; // calculate padding
		MethodInfo createShapeMethod; // shape factory
		/// <summary>
		/// Invoked with no arguments; AdaptBounds unboxes its result to bool.
		/// </summary>
		MethodInfo adaptBoundsMethod;
		MethodInfo changedMethod;
		MethodInfo viewChangedMethod;
		MethodInfo propertyChangedMethod; // notify property change
		MethodInfo shapeAdjustedMethod; // shape adjusted

		MethodInfo shapeClickedMethod; // notifications
		MethodInfo shapeCreatedMethod;
		MethodInfo shapeDeletedMethod;
		MethodInfo shapeDeselectedMethod;
		MethodInfo shapeFlippedMethod;
		MethodInfo shapeFormatChangedMethod;
		MethodInfo shapeMovedMethod;
		MethodInfo shapeSelectedMethod;
		MethodInfo shapeSizedMethod;
		/// <summary>
		/// Looked up only when isDrawingControl is true, so it stays null otherwise and
		/// ResetGdiImage checks it before invoking.
		/// </summary>
		MethodInfo resetGdiImageMethod;
		MethodInfo refreshMethod;
		MethodInfo updateMatrixMethod; // update matrix
		MethodInfo containsMethod; // contains
		// property visible
		PropertyInfo visibleProperty;

		/// <summary>
		/// Each lookup uses the control's runtime type; Type.GetMethod returns null for a name it
		/// cannot find, and that shows up only when the matching wrapper is called.
		/// </summary>
		internal ShapeProxy(object val)
		{
			this.control = val;
			Type type = this.control.GetType();

			this.graphicsPathsOffsetMethod = type.GetMethod("CalculateGraphicsPathsOffset", BindingFlags.NonPublic | BindingFlags.Instance);
			this.paddingMethod = type.GetMethod("CalculatePadding", BindingFlags.NonPublic | BindingFlags.Instance);
			this.containsMethod = type.GetMethod("Contains", BindingFlags.NonPublic | BindingFlags.Instance);
			this.createShapeMethod = type.GetMethod("CreateShapeObjectByType", BindingFlags.NonPublic | BindingFlags.Instance);

			this.adaptBoundsMethod = type.GetMethod("OnAdaptBounds", BindingFlags.NonPublic | BindingFlags.Instance);
			shapeAdjustedMethod = type.GetMethod("OnShapeAdjusted", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeClickedMethod = type.GetMethod("OnShapeClicked", BindingFlags.NonPublic | BindingFlags.Instance);
			this.changedMethod = type.GetMethod("OnChanged", BindingFlags.NonPublic | BindingFlags.Instance);
			this.viewChangedMethod = type.GetMethod("OnViewChanged", BindingFlags.NonPublic | BindingFlags.Instance);

			this.shapeCreatedMethod = type.GetMethod("OnShapeCreated", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeDeletedMethod = type.GetMethod("OnShapeDeleted", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeDeselectedMethod = type.GetMethod("OnShapeDeselected", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeFlippedMethod = type.GetMethod("OnShapeFlipped", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeFormatChangedMethod = type.GetMethod("OnShapeFormatChanged", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeMovedMethod = type.GetMethod("OnShapeMoved", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeSelectedMethod = type.GetMethod("OnShapeSelected", BindingFlags.NonPublic | BindingFlags.Instance);
			this.shapeSizedMethod = type.GetMethod("OnShapeSized", BindingFlags.NonPublic | BindingFlags.Instance);

			this.updateMatrixMethod = type.GetMethod("UpdateMatrix", BindingFlags.NonPublic | BindingFlags.Instance);
			// Exact, case-sensitive match on the namespace-qualified name; a subclass of that
			// control has a different FullName and takes the else branch.
			isDrawingControl = type.FullName == "NorvoZo.WPF.Drawing.ZalsaRiaControl";
			if (isDrawingControl)
			{
				refreshMethod = type.GetMethod("Refresh", BindingFlags.NonPublic | BindingFlags.Instance);
				visibleProperty = type.GetProperty("Visible", BindingFlags.NonPublic | BindingFlags.Instance);
				propertyChangedMethod = type.GetMethod("OnInternalPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance);
				resetGdiImageMethod = type.GetMethod("ResetGdiImage", BindingFlags.NonPublic | BindingFlags.Instance);
			}
			else
			{
				// The single-argument overloads search public members only, unlike the non-public
				// lookups around them.
				refreshMethod = type.GetMethod("Refresh");
				visibleProperty = type.GetProperty("Visible");
				propertyChangedMethod = type.GetMethod("OnPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance);
			}
		}

		internal bool IsDrawingControl
		{
			get
			{
				return this.isDrawingControl;
			}
		}
		internal bool IsVisible
		{
			get
			{
				// Reads the property with no index arguments and unboxes the result with a cast to
				// bool.
				return (bool)this.visibleProperty.GetValue(this.control, null);
			}
		}
		internal double[] GetGraphicsPathsOffset(NorvoZo.Drawing.Shape x, PathContext y, HitOptions options)
		{
			// Arguments are passed positionally as shape, path context, options, so they must
			// match the target's parameter order; the result is cast to a double array.
			return (double[])this.graphicsPathsOffsetMethod.Invoke(this.control, new object[] { x, y, options });
		}
		internal double[] GetPadding()
		{
			return (double[])this.paddingMethod.Invoke(this.control, null);
		}
		internal bool ContainsShape(NorvoZo.Drawing.Shape x, HitOptions options)
		{
			return (bool)this.containsMethod.Invoke(this.control, new object[] { x, options });
		}
		internal object CreateShapeObject(object x, NorvoZo.Drawing.ShapeType y)
		{
			// Returns whatever object the target creates without casting it, so the caller decides
			// its type.
			return this.createShapeMethod.Invoke(this.control, new object[] { x, y });
		}
		internal void RaisePropertyChanged(string x)
		{
			// Goes to OnInternalPropertyChanged or OnPropertyChanged, depending on the branch
			// taken in the constructor, with the name as the single argument.
			this.propertyChangedMethod.Invoke(this.control, new object[] { x });
		}

		internal bool AdaptBounds()
		{
			return (bool)this.adaptBoundsMethod.Invoke(this.control, null);
		}
		/// <summary>
		/// Each Raise wrapper with an argument forwards it unchanged to the matching On method
		/// found in the constructor.
		/// </summary>
		internal void RaiseShapeAdjusted(object x)
		{
			this.shapeAdjustedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeClicked(object x)
		{
			this.shapeClickedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeCreated(object x)
		{
			this.shapeCreatedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeDeleted(object x)
		{
			this.shapeDeletedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeFlipped(object x)
		{
			this.shapeFlippedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeFormatChanged(object x)
		{
			this.shapeFormatChangedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeMoved(object x)
		{
			this.shapeMovedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeDeselected(object x)
		{
			this.shapeDeselectedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeSelected(object x)
		{
			this.shapeSelectedMethod.Invoke(this.control, new object[] { x });
		}
		internal void RaiseShapeSized(object x)
		{
			this.shapeSizedMethod.Invoke(this.control, new object[] { x });
		}
		/// <summary>
		/// Takes no argument, unlike the shape notifications above.
		/// </summary>
		internal void RaiseChanged()
		{
			this.changedMethod.Invoke(this.control, null);
		}
		internal void RaiseViewChanged()
		{
			this.viewChangedMethod.Invoke(this.control, null);
		}
		internal void RefreshControl()
		{
			// Calls the public Refresh on ordinary controls and the non-public Refresh on the
			// drawing control.
			this.refreshMethod.Invoke(this.control, null);
		}
		internal void UpdateShapeMatrix(NorvoZo.Drawing.Shape x, double y, double z)
		{
			// The shape and the two doubles are boxed into the argument array in that order.
			this.updateMatrixMethod.Invoke(this.control, new object[] { x, y, z });
		}
		internal void ResetGdiImage()
		{
			// Does nothing when the method was not found, which covers every control that did not
			// match the drawing-control type name.
			if (this.resetGdiImageMethod != null)
				this.resetGdiImageMethod.Invoke(this.control, null);
		}
	}
}

namespace NorvoZo.Drawing
{
	/// <summary>
	/// Numbering starts at 1 and each following member is one more than the last (LineInverse is 2,
	/// Triangle 3), so a zero value names no member.
	/// </summary>
	public enum ShapeType
	{
		Line = 1,
		LineInverse,
		Triangle,
		RightTriangle,
		Rectangle,
		Diamond,
		Parallelogram,
		Trapezoid,
		NonIsoscelesTrapezoid,
		Pentagon,
		Hexagon,
		Heptagon,
		Octagon,
		Decagon,
		Dodecagon,
		Star4,
		Star5,
		Star6,
		Star7,
		Star8,
		Star10,
		Star12,
		Star16,
		Star24,
		Star32,
		RoundRectangle,
		Round1Rectangle,
		Round2SameRectangle,
		Round2DiagonalRectangle,
		SnipRoundRectangle,
		Snip1Rectangle,
		Snip2SameRectangle,
		Snip2DiagonalRectangle,
		Plaque,
		Ellipse,
		Teardrop,
		HomePlate,
		Chevron,
		PieWedge,
		Pie,
		BlockArc,
		Donut,
		NoSmoking,
		RightArrow,
		LeftArrow,
		UpArrow,
		DownArrow,
		StripedRightArrow,
		NotchedRightArrow,
		BentUpArrow,
		LeftRightArrow,
		UpDownArrow,
		LeftUpArrow,
		LeftRightUpArrow,
		QuadArrow,
		LeftArrowCallout,
		RightArrowCallout,
		UpArrowCallout,
		DownArrowCallout,
		LeftRightArrowCallout,
		UpDownArrowCallout,
		QuadArrowCallout,
		BentArrow,
		UTurnArrow,
		CircularArrow,
		LeftCircularArrow,
		LeftRightCircularArrow,
		CurvedRightArrow,
		CurvedLeftArrow,
		CurvedUpArrow,
		CurvedDownArrow,
		SwooshArrow,
		Cube,
		Can,
		LightningBolt,
		Heart,
		Sun,
		Moon,
		SmileyFace,
		IrregularSeal1,
		IrregularSeal2,
		FoldedCorner,
		Bevel,
		Frame,
		HalfFrame,
		Corner,
		DiagonalStripe,
		Chord,
		Arc,
		LeftBracket,
		RightBracket,
		LeftBrace,
		RightBrace,
		BracketPair,
		BracePair,
		StraightConnector1,
		BentConnector2,
		BentConnector3,
		BentConnector4,
		BentConnector5,
		CurvedConnector2,
		CurvedConnector3,
		CurvedConnector4,
		CurvedConnector5,
		Callout1,
		Callout2,
		Callout3,
		AccentCallout1,
		AccentCallout2,
		AccentCallout3,
		BorderCallout1,
		BorderCallout2,
		BorderCallout3,
		AccentBorderCallout1,
		AccentBorderCallout2,
		AccentBorderCallout3,
		WedgeRectangleCallout,
		WedgeRoundRectangleCallout,
		WedgeEllipseCallout,
		CloudCallout,
		Cloud,
		Ribbon,
		Ribbon2,
		EllipseRibbon,
		EllipseRibbon2,
		LeftRightRibbon,
		VerticalScroll,
		HorizontalScroll,
		Wave,
		DoubleWave,
		Plus,
		FlowChartProcess,
		FlowChartDecision,
		FlowChartInputOutput,
		FlowChartPredefinedProcess,
		FlowChartInternalStorage,
		FlowChartDocument,
		FlowChartMultidocument,
		FlowChartTerminator,
		FlowChartPreparation,
		FlowChartManualInput,
		FlowChartManualOperation,
		FlowChartConnector,
		FlowChartPunchedCard,
		FlowChartPunchedTape,
		FlowChartSummingJunction,
		FlowChartOr,
		FlowChartCollate,
		FlowChartSort,
		FlowChartExtract,
		FlowChartMerge,
		FlowChartOfflineStorage,
		FlowChartOnlineStorage,
		FlowChartMagneticTape,
		FlowChartMagneticDisk,
		FlowChartMagneticDrum,
		FlowChartDisplay,
		FlowChartDelay,
		FlowChartAlternateProcess,
		FlowChartOffpageConnector,
		ActionButtonBlank,
		ActionButtonHome,
		ActionButtonHelp,
		ActionButtonInformation,
		ActionButtonForwardNext,
		ActionButtonBackPrevious,
		ActionButtonEnd,
		ActionButtonBeginning,
		ActionButtonReturn,
		ActionButtonDocument,
		ActionButtonSound,
		ActionButtonMovie,
		Gear6,
		Gear9,
		Funnel,
		MathPlus,
		MathMinus,
		MathMultiply,
		MathDivide,
		MathEqual,
		MathNotEqual,
		CornerTabs,
		SquareTabs,
		PlaqueTabs,
		ChartX,
		ChartStar,
		ChartPlus
	}

	/// <summary>
	/// None is 0, so a default-initialized Flip means no flip.
	/// </summary>
	public enum Flip
	{
		None,
		Horizontal,
		Vertical
	}

	/// <summary>
	/// TakeSnapshot below serializes with Xml.
	/// </summary>
	public enum SerializationFormat
	{
		Xml = 1,
		Binary = 2
	}
	}

namespace ShapeBridge
{
	internal enum Category
	{
		Value0 = 0x0,
		Value1 = 0x1,
		Value2 = 0x2,
		Value3 = 0x3,
		Value4 = 0x4,
		Value5 = 0x5,
		Value6 = 0x6,
	}
	/// <summary>
	/// Each member is a distinct bit, so values can be combined with bitwise OR and tested with
	/// AND.
	/// </summary>
	internal enum EditFlags
	{
		Flag1 = 0x1,
		Flag2 = 0x2,
		Flag3 = 0x4,
		Flag4 = 0x8,
		Flag5 = 0x10,
		Flag6 = 0x20,
	}
	internal enum ActionKind
	{
		Value0 = 0x0,
		Value1 = 0x1,
		Value2 = 0x2,
		Value3 = 0x3,
		Value4 = 0x4,
		Value5 = 0x5,
	}
	internal enum ActionStage
	{
		Value0 = 0x0,
		Value1 = 0x1,
		Value2 = 0x2,
		Value3 = 0x3,
		Value4 = 0x4,
		Value5 = 0x5,
	}
	/// <summary>
	/// Eight distinct single-bit values, so any combination fits in the low byte.
	/// </summary>
	internal enum ViewFlags
	{
		Flag1 = 0x1,
		Flag2 = 0x2,
		Flag3 = 0x4,
		Flag4 = 0x8,
		Flag5 = 0x10,
		Flag6 = 0x20,
		Flag7 = 0x40,
		Flag8 = 0x80,
	}

	/// <summary>
	/// Keeps a linear timeline of states: entries up to currentIndex are past and current states,
	/// non-null entries after it are redo states, and the first null marks the end.
	/// </summary>
	internal class UndoHistory
	{
		private NorvoZo.Drawing.ZalsaRia drawing;
		/// <summary>
		/// Each entry is a full XML serialization of the drawing; ClearFrom and UpdateCanRedo rely
		/// on no non-null entry following a null.
		/// </summary>
		private System.IO.MemoryStream[] snapshots;
		/// <summary>
		/// Both the initial array length and the amount each Grow adds.
		/// </summary>
		private int capacityStep = 10;
		/// <summary>
		/// Index of the snapshot that matches the drawing's current state; it is -1 only until the
		/// constructor's first TakeSnapshot.
		/// </summary>
		private int currentIndex = -1;
		/// <summary>
		/// Cached so that UpdateCanUndo and UpdateCanRedo raise a notification only when the value
		/// changes.
		/// </summary>
		private bool canUndo;
		private bool canRedo;

		internal UndoHistory(NorvoZo.Drawing.ZalsaRia drawing)
		{
			this.drawing = drawing;
			snapshots = new System.IO.MemoryStream[capacityStep];

			// Records the starting state at index 0, which Undo never moves below.
			TakeSnapshot();
		}

		internal void TakeSnapshot()
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			// Serializes the whole drawing as XML with its frame bounds, scale factor and half its
			// resolution, and keeps the stream in memory as the new current state.
			ShapeSerializer.Serialize(drawing, stream, NorvoZo.Drawing.SerializationFormat.Xml, drawing.Frame.GetBounds(), drawing.ScaleFactor, drawing.Resolution / 2);

			currentIndex = currentIndex + 1;

			// Example: with 10 slots, the eleventh snapshot moves currentIndex to 10, Grow raises
			// the length to 20, and the stream goes into slot 10.
			if (currentIndex == snapshots.Length)
			{
				Grow();
			}

			snapshots[currentIndex] = stream;

			// Recording after an undo drops every redo entry beyond the new one, e.g. [A,B,C] at
			// index 0 plus snapshot D gives [A,D].
			this.ClearFrom(currentIndex + 1);
			this.UpdateCanUndo();
			this.UpdateCanRedo();
		}

		private void ClearFrom(int index)
		{
			// Stops at the first null, since nothing non-null follows it.
			for (; index < snapshots.Length && snapshots[index] != null; index ++)
				snapshots[index] = null;
		}

		private void Grow()
		{
			// Copies the existing stream references into the larger array; the streams themselves
			// are shared, not duplicated.
			System.IO.MemoryStream[] newSnapshots = new System.IO.MemoryStream[snapshots.Length + capacityStep];

			for (int index = 0; index < snapshots.Length; index++)
				newSnapshots[index] = snapshots[index];

			snapshots = newSnapshots;
		}

		internal bool CanUndo
		{
			get
			{
				return canUndo;
			}
		}

		private void UpdateCanUndo()
		{
			// C# evaluates the left operand first, so the old value is compared with the newly
			// assigned one and the event fires only on a change; index 0 means nothing to undo.
			if (canUndo != (canUndo = currentIndex > 0))
				drawing.OnPropertyChanged("CanUndo");
		}

		internal bool CanRedo
		{
			get
			{
				return canRedo;
			}
		}

		private void UpdateCanRedo()
		{
			// True when the slot after currentIndex exists and holds a snapshot; the length check
			// covers a full array.
			if (canRedo != (canRedo = currentIndex + 1 < snapshots.Length && snapshots[currentIndex + 1] != null))
				drawing.OnPropertyChanged("CanRedo");
		}

		internal bool Undo()
		{
			if (CanUndo)
			{
				// Steps back before restoring, so the previous state is loaded while the state
				// just left stays available for Redo.
				currentIndex--;

				drawing.RestoreSnapshot(snapshots[currentIndex]);

				this.UpdateCanUndo();
				this.UpdateCanRedo();

				return true;
			}

			return false;
		}

		internal bool Redo()
		{
			if (CanRedo)
			{
				// Moves to the entry that UpdateCanRedo last found non-null.
				currentIndex++;

				drawing.RestoreSnapshot(snapshots[currentIndex]);

				this.UpdateCanUndo();
				this.UpdateCanRedo();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps the current state and any redo entries, moved to the front: [A,B,C,D] at index 2
		/// becomes [C,D] at index 0, so CanUndo turns false and CanRedo stays true; the array keeps
		/// its length.
		/// </summary>
		internal void DropUndoHistory()
		{
			System.IO.MemoryStream[] newSnapshots = new System.IO.MemoryStream[snapshots.Length];

			int index = 0;
			for (int source = currentIndex; source < snapshots.Length; source++)
			{
				// The first null ends the run of redo entries.
				if (snapshots[source] == null)
					break;

				newSnapshots[index] = snapshots[source];
				index ++;
			}

			snapshots = newSnapshots;
			currentIndex = 0;

			this.UpdateCanUndo();
			this.UpdateCanRedo();
		}
	}
}
