/*
 * Declares value types that stand in for native C++ classes, fixing their byte size through
 * StructLayout where one is given: NativeHeader is 12 bytes, NativeBlock is 848, and their nested
 * NativeHandle and NativeToken are 4 bytes each. Each type exposes one static CopyFrom that takes
 * target and source pointers and hands them straight to a Module1 routine, so the copy behaviour
 * is decided in Module1, not in the structs. Most types route to the shared CopyValue, while the
 * frame, glyph, cell, track, counter and stamp types each call their own Assign routine.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace NativeHeaders
{
	/// <summary>
	/// With Size = 12 and sequential layout, sizeof(NativeHeader) is 12, so a NativeHeader* steps
	/// 12 bytes per element; changing the size moves every offset computed from it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeHeader
	{
		/// <summary>
		/// Size = 4 makes a NativeHandle* advance 4 bytes per element; the type sits inside
		/// NativeHeader only as a name, not as a field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 4), CLSCompliant(false), NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB]
		public struct NativeHandle
		{
			[SpecialName]
			public unsafe static void CopyFrom(NativeHandle * target, NativeHandle * source)
			{
				// Target comes first and source second both here and in the call, so the argument
				// order passes through unchanged; both pointers must refer to valid NativeHandle
				// storage.
				Module1.CopyValue(target, source);
			}
		}
	}
}

namespace NativeBlocks
{
	[StructLayout(LayoutKind.Sequential, Size = 848), UnsafeValueType, NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal partial struct NativeBlock
	{
		/// <summary>
		/// Same 4-byte shape as NativeHandle but a distinct type, so a NativeToken* cannot be
		/// passed where a NativeHandle* is expected without an explicit cast, even though both copy
		/// through CopyValue.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 4), CLSCompliant(false), NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB]
		public struct NativeToken
		{
			[SpecialName]
			public unsafe static void CopyFrom(NativeToken * target, NativeToken * source)
			{
				Module1.CopyValue(target, source);
			}
		}
	}
}

namespace NativeRecords
{
	/// <summary>
	/// No StructLayout Size is given for the NativeRecords types, unlike NativeHeader and
	/// NativeBlock; each still offers the same target-then-source CopyFrom.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeAnchor
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeAnchor * target, NativeAnchor * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeCursor
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeCursor * target, NativeCursor * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeSlot
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeSlot * target, NativeSlot * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeMarker
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeMarker * target, NativeMarker * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeLink
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeLink * target, NativeLink * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRegion
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeRegion * target, NativeRegion * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeFrame
	{
		/// <summary>
		/// This routes to AssignFrame rather than the shared CopyValue, so its copy is not
		/// interchangeable with the others.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyFrom(NativeFrame * target, NativeFrame * source)
		{
			Module1.AssignFrame(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeGlyph
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeGlyph * target, NativeGlyph * source)
		{
			// Glyph copies go to AssignGlyph rather than CopyValue, as cell and track copies go to
			// their own routines below; keep each struct paired with its routine when editing.
			Module1.AssignGlyph(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeCell
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeCell * target, NativeCell * source)
		{
			Module1.AssignCell(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeTrack
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeTrack * target, NativeTrack * source)
		{
			Module1.AssignTrack(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativePatch
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativePatch * target, NativePatch * source)
		{
			// NativePatch and NativeSpan return to the shared CopyValue, so only the types with an
			// Assign routine use a copy of their own.
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeSpan
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeSpan * target, NativeSpan * source)
		{
			Module1.CopyValue(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeCounter
	{
		/// <summary>
		/// Counter and stamp copies use separate routines, so keep each struct paired with its own
		/// method.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyFrom(NativeCounter * target, NativeCounter * source)
		{
			Module1.AssignCounter(target, source);
		}
	}

	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeStamp
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeStamp * target, NativeStamp * source)
		{
			Module1.AssignStamp(target, source);
		}
	}
}
