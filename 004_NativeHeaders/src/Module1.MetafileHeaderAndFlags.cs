/*
 * Turns an enhanced metafile's header into a native block's page rectangle and resolution, and
 * turns that rectangle back into page width and height. It also supplies the small pointer,
 * iterator and bit-flag helpers that the surrounding native code calls. TryReadMetafileHeader
 * writes the rectangle at block offsets 116 to 128 and the unscaled spans at 420 and 424.
 * FillPageBounds reads offsets 116 to 132 of the same block, so its result reflects what the
 * header step stored there. Vector iterators keep a byte position at offset 4 that moves in 8-byte
 * steps and is checked against the owner's begin and end at offsets 12 and 16, while the flag
 * helpers read and write one 32-bit word holding paired bits.
 */
using System;
internal partial class Module1
{
    /// <summary>
    /// Writes width and height into the first two ints of bounds. It starts with the absolute span
    /// of the block rectangle (offset 124 minus 116, and 128 minus 120), so a rectangle stored with
    /// reversed corners still gives positive sizes; for example 100 and 40 give 60. If a non-zero
    /// resolution is chosen below, both sizes are replaced by the extents of the rectangle in the
    /// ExtraInfo that header points to at offset 40. Each extent is passed to MultiplyDivide with
    /// the resolution and 1440.
    /// </summary>
    internal static unsafe void FillPageBounds(NativeBlocks.NativeBlock* block, ImageHeader* header, BoundsBuffer* bounds)
    {
        uint resolution;
        uint headerResolution;
        // The ExtraInfo pointer is read up front but is only dereferenced when a non-zero
        // resolution is chosen.
        ExtraInfo* extra = *(ExtraInfo**)((byte*)header + 40);
        uint alternateResolution;
        int height, width;
        if (*(int*)((byte*)block + 124) - *(int*)((byte*)block + 116) < 0)
            width = -(*(int*)((byte*)block + 124) - *(int*)((byte*)block + 116));
        else
            width = *(int*)((byte*)block + 124) - *(int*)((byte*)block + 116);
        *(int*)bounds = width;
        if (*(int*)((byte*)block + 128) - *(int*)((byte*)block + 120) < 0)
            height = -(*(int*)((byte*)block + 128) - *(int*)((byte*)block + 120));
        else
            height = *(int*)((byte*)block + 128) - *(int*)((byte*)block + 120);
        *(int*)((byte*)bounds + 4) = height;
        // The block value at offset 132 is the default, the header's 16-bit value at offset 34
        // wins whenever it is non-zero, and the value at offset 44 is used only when offset 34 is
        // zero. Example: block 300, header 34 = 0 and header 44 = 600 give 600; header 34 = 150
        // gives 150 whatever offset 44 holds.
        resolution = (uint)(*(int*)((byte*)block + 132));
        headerResolution = *(ushort*)((byte*)header + 34);
        alternateResolution = *(ushort*)((byte*)header + 44);
        if (headerResolution != 0u && headerResolution != resolution)
        {
            resolution = headerResolution;
        }
        else
        {
            if (headerResolution == 0u && alternateResolution != 0u && alternateResolution != resolution)
            {
                resolution = alternateResolution;
            }
        }
        // A zero here means every source was zero, and the absolute spans already written stay as
        // the result.
        if (resolution != 0u)
        {
            uint extentY;
            // The extents are the int at offset 8 minus the one at 0, and the int at 12 minus the
            // one at 4.
            uint extentX = (uint)(*(int*)((byte*)extra + 8) - *(int*)extra);
            extentY = (uint)(*(int*)((byte*)extra + 12) - *(int*)((byte*)extra + 4));
            *(int*)bounds = MultiplyDivide((int)extentX, (int)resolution, 1440);
            *(int*)((byte*)bounds + 4) = MultiplyDivide((int)extentY, (int)resolution, 1440);
        }
    }

    /// <summary>
    /// Chooses a map-mode bit mask for the block. The mask derived from the block's value at offset
    /// 600 is kept only if it shares a bit with the header's allowed mask at offset 18. Otherwise
    /// the header's own mask at offset 16 replaces it. Example: a derived mask of 8 with an allowed
    /// mask of 6 gives 8 &amp; 6 = 0, so the header's mask is used.
    /// </summary>
    internal static unsafe uint ResolveMapMode(NativeBlocks.NativeBlock* block, ImageHeader* header, NativeBlocks.NativeBlock.Modes.MapMode mapMode)
    {
        uint modeMask = GetModeMask(*(int*)((byte*)block + 600));
        uint allowedMask = *(ushort*)((byte*)header + 18);
        uint result;
        // A zero allowed mask means no restriction, and 127 lets any of the low seven bits pass.
        if (allowedMask == 0u)
            allowedMask = 127u;
        if ((modeMask & allowedMask) == 0u)
            modeMask = *(ushort*)((byte*)header + 16);
        // The requested mode decides only when both the derived mask and the header mask are zero:
        // Default gives 1, Alternate gives 2, and any other mode leaves the result at 0.
        if (modeMask == 0u)
        {
            switch (mapMode)
            {
            case NativeBlocks.NativeBlock.Modes.MapMode.Default:
            {
                modeMask = 1u;
                break;
            }

            case NativeBlocks.NativeBlock.Modes.MapMode.Alternate:
            {
                modeMask = 2u;
                break;
            }
            }
        }
        result = modeMask;
        return result;
    }

    /// <summary>
    /// Points the handle at a new buffer and returns the handle for chaining. The old buffer is
    /// released first, unless it is the same buffer being stored again or the null buffer.
    /// Reassigning the same pointer therefore keeps it alive, and an empty handle releases nothing.
    /// The release must come before the store, because afterwards the old pointer can no longer be
    /// reached through the handle.
    /// </summary>
    internal static unsafe NativeHandles.BufferRef* ReplaceHandle(NativeHandles.BufferRef* handle, Buffer* buffer)
    {
        if (*(Buffer**)handle != buffer && *(Buffer**)handle != NullBuffer())
        {
            ReleaseBuffer(*(Buffer**)handle);
        }
        *(Buffer**)handle = buffer;
        NativeHandles.BufferRef* result = handle;
        return result;
    }

    internal static unsafe Buffer* GetHandle(NativeHandles.BufferRef* handle)
    {
        Buffer* buffer = *(Buffer**)handle;
        return buffer;
    }

    /// <summary>
    /// True when the stored buffer differs from what NullBuffer returns; IsNullHandle below gives
    /// the opposite answer for the same test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasHandle(NativeHandles.BufferRef* handle)
    {
        int flag;
        if (*(Buffer**)handle != NullBuffer())
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullHandle(NativeHandles.BufferRef* handle)
    {
        int flag;
        if (*(Buffer**)handle == NullBuffer())
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe HeadPointer* GetHeadPointer(NativeHandles.HeadPointerHolder* holder)
    {
        HeadPointer* pointer = *(HeadPointer**)holder;
        return pointer;
    }

    internal static unsafe ByteStream* GetTailPointer(NativeHandles.ChildHandle* handle)
    {
        ByteStream* stream = *(ByteStream**)handle;
        return stream;
    }

    /// <summary>
    /// True when the pointer stored in the child handle differs from NullTailPointer, which returns
    /// null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTailNotNull(NativeHandles.ChildHandle* handle)
    {
        int flag;
        if (*(ByteStream**)handle != NullTailPointer())
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe ByteStream* NullTailPointer()
    {
        return null;
    }

    /// <summary>
    /// Counts 8-byte records from the begin pointer at offset 12 to the pointer at offset 20, or
    /// returns 0 when begin is zero. Example: begin 1000 and offset 20 at 1064 give 64 &gt;&gt; 3 =
    /// 8. GetLength uses the end pointer at offset 16 instead, so the two results can differ.
    /// </summary>
    internal static unsafe uint GetSize(NativeRecords.Vector* vector)
    {
        int size;
        if (*(int*)((byte*)vector + 12) == 0)
        {
            size = 0;
        }
        else
        {
            size = (*(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12)) >> 3;
        }
        uint result = (uint)size;
        return result;
    }

    /// <summary>
    /// Points the iterator at the vector's first record (offset 12) and passes the vector as the
    /// owner, which the checked iterator methods later compare. AssignFromEnd does the same with
    /// the end pointer at offset 16.
    /// </summary>
    internal static unsafe NativeRecords.VectorIterator* AssignFromBegin(NativeRecords.Vector* vector, NativeRecords.VectorIterator* iterator)
    {
        InitializeIterator(iterator, *(int*)((byte*)vector + 12), (NativeRecords.Allocator*)vector);
        NativeRecords.VectorIterator* result = iterator;
        return result;
    }

    internal static unsafe NativeRecords.VectorIterator* AssignFromEnd(NativeRecords.Vector* vector, NativeRecords.VectorIterator* iterator)
    {
        InitializeIterator(iterator, *(int*)((byte*)vector + 16), (NativeRecords.Allocator*)vector);
        NativeRecords.VectorIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Counts 8-byte records from begin (offset 12) to end (offset 16); for example (1040 - 1000)
    /// &gt;&gt; 3 = 5. Unlike GetSize it has no special case for a zero begin, and equal pointers
    /// give 0.
    /// </summary>
    internal static unsafe uint GetLength(NativeRecords.Vector* vector)
    {
        uint length = (uint)((*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12)) >> 3);
        return length;
    }

    internal static unsafe Block* NullEntry()
    {
        return null;
    }

    /// <summary>
    /// Gives the signed number of records from second to first by subtracting the byte positions at
    /// offset 4 and shifting right by 3. Example: first at 1024 and second at 1000 give 3. Both
    /// iterators must be valid and share an owner, otherwise FailInvalidIterator is called before
    /// the subtraction.
    /// </summary>
    internal static unsafe int Distance(NativeRecords.Iterator* first, NativeRecords.Iterator* second)
    {
        if (!IsIteratorValid((NativeRecords.Container*)first) || !IsSameOwner((NativeRecords.Container*)first, (NativeRecords.Container*)second))
        {
            FailInvalidIterator();
        }
        int distance = (*(int*)((byte*)first + 4) - *(int*)((byte*)second + 4)) >> 3;
        return distance;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDifferent(NativeRecords.Iterator* first, NativeRecords.Iterator* second)
    {
        int flag;
        if (!IsEqualPosition(first, second))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Moves by count records through the bounds-checked MoveByRecords and returns the same
    /// iterator.
    /// </summary>
    internal static unsafe NativeRecords.VectorIterator* AdvancePosition(NativeRecords.VectorIterator* iterator, int count)
    {
        MoveByRecords((NativeRecords.Iterator*)iterator, count);
        NativeRecords.VectorIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Compares the byte positions at offset 4, after the same validity and common-owner check as
    /// Distance.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualPosition(NativeRecords.Iterator* first, NativeRecords.Iterator* second)
    {
        if (!IsIteratorValid((NativeRecords.Container*)first) || !IsSameOwner((NativeRecords.Container*)first, (NativeRecords.Container*)second))
        {
            FailInvalidIterator();
        }
        int flag;
        if (*(int*)((byte*)first + 4) == *(int*)((byte*)second + 4))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// ResetRange and ClearNodeState both reset their memory through ResetContainer, treating it as
    /// a container.
    /// </summary>
    internal static unsafe NativeRecords.RangeState* ResetRange(NativeRecords.RangeState* range)
    {
        ClearNodeState((NativeRecords.NodeState*)range);
        return range;
    }

    internal static unsafe NativeRecords.NodeState* ClearNodeState(NativeRecords.NodeState* node)
    {
        ResetContainer((NativeRecords.Container*)node);
        return node;
    }

    /// <summary>
    /// Moves by count 8-byte records, backwards when count is negative. The target must lie between
    /// the owner's begin (offset 12) and end (offset 16) inclusive, compared unsigned, so landing
    /// exactly on end is allowed. Example: begin 1000, end 1040 and position 1008 with count 4 give
    /// 1040, which passes; count 5 gives 1048, which calls FailOutOfRange; count -2 gives 992,
    /// below begin, which also fails.
    /// </summary>
    internal static unsafe NativeRecords.Iterator* MoveByRecords(NativeRecords.Iterator* iterator, int count)
    {
        if (!IsIteratorValid((NativeRecords.Container*)iterator))
        {
            FailInvalidIterator();
        }
        if ((uint)(*(int*)((byte*)iterator + 4) + count * 8) > (uint)(*(int*)((byte*)GetOwner((NativeRecords.Container*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + count * 8) < (uint)(*(int*)((byte*)GetOwner((NativeRecords.Container*)iterator) + 12)))
        {
            FailOutOfRange();
        }
        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + count * 8;
        NativeRecords.Iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Swaps two block pointers in place; the guard skips the work when both arguments point at the
    /// same slot.
    /// </summary>
    internal static unsafe void SwapPointers(NativeBlocks.Block** first, NativeBlocks.Block** second)
    {
        if (first != second)
        {
            NativeBlocks.Block* temporary = *first;
            *first = *second;
            *second = temporary;
        }
    }

    /// <summary>
    /// Recognizes an enhanced metafile by three tests: at least 88 bytes, a first int of 1, and a
    /// fixed signature int at offset 40. The size test runs first and short-circuits, so a buffer
    /// shorter than 88 bytes is rejected before offset 40 is read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEnhancedMetafile(byte* data, uint size)
    {
        int flag;
        if (size >= 88u && *(int*)data == 1 && *(int*)(data + 40) == 1179469088)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Reads the header into the block, or returns false without touching the block when
    /// IsEnhancedMetafile rejects the data. The resolution is settled first, because scaling the
    /// rectangle below depends on the value at block offset 132.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryReadMetafileHeader(NativeBlocks.NativeBlock* block, byte* data, uint size)
    {
        MetafileHeader* header;
        double scale;
        NativeBlocks.HeaderOffsets* offsets;
        NativeBlocks.RecordTag* tag;
        int resolution;
        bool success = false;
        bool result;
        if (IsEnhancedMetafile(data, size))
        {
            header = (MetafileHeader*)data;
            // The initial resolution is 25.4 times the header int at 72, divided by the int at 80.
            // It is used only when both are positive, which keeps the divisor non-zero. Example:
            // 2540 and 215 give 64516 / 215, about 300.07, before RoundToInt; otherwise 0 is
            // passed.
            if (*(int*)((byte*)header + 72) > 0 && *(int*)((byte*)header + 80) > 0)
            {
                resolution = RoundToInt(25.4 * *(int*)((byte*)header + 72) / *(int*)((byte*)header + 80));
            }
            else
            {
                resolution = 0;
            }
            SetResolution((NativeBlocks.ContextNode*)((byte*)block + 104), resolution);
            // The int at header offset 4 is used as the offset of an embedded record, but only if
            // it is non-negative and below size minus 44. That record overrides the resolution
            // only when every one of its tag and offset fields matches the listed constants.
            int descriptionOffset = *(int*)((byte*)header + 4);
            if (descriptionOffset >= 0 && (uint)descriptionOffset < size - 44u)
            {
                tag = (NativeBlocks.RecordTag*)(data + descriptionOffset);
                offsets = (NativeBlocks.HeaderOffsets*)(data + descriptionOffset + 16);
                if (*(int*)tag == 70 && *(int*)((byte*)tag + 4) == 44 && *(int*)((byte*)tag + 8) == 32 && *(int*)((byte*)tag + 12) == 726027589 && *(ushort*)offsets == 16385 && *(int*)((byte*)offsets + 4) == 28 && *(int*)((byte*)offsets + 8) == 16)
                {
                    SetResolution((NativeBlocks.ContextNode*)((byte*)block + 104), *(int*)((byte*)offsets + 20));
                }
            }
            // If no positive resolution is stored at offset 132 after those calls, 300 is set, so
            // the scale below is never zero.
            if (*(int*)((byte*)block + 132) <= 0)
            {
                SetResolution((NativeBlocks.ContextNode*)((byte*)block + 104), 300);
            }
            // The scale is resolution / 2540. Example: resolution 300 with header ints 0 at offset
            // 24 and 21000 at offset 32 gives 0 at block offset 116, and RoundToInt(21000 * 300 /
            // 2540) = RoundToInt(2480.31) at offset 124.
            scale = *(int*)((byte*)block + 132) / 2540d;
            *(int*)((byte*)block + 120) = RoundToInt(*(int*)((byte*)header + 28) * scale);
            *(int*)((byte*)block + 116) = RoundToInt(*(int*)((byte*)header + 24) * scale);
            *(int*)((byte*)block + 128) = RoundToInt(*(int*)((byte*)header + 36) * scale);
            *(int*)((byte*)block + 124) = RoundToInt(*(int*)((byte*)header + 32) * scale);
            *(int*)((byte*)block + 416) = 8;
            *(int*)((byte*)block + 420) = *(int*)((byte*)header + 32) - *(int*)((byte*)header + 24);
            *(int*)((byte*)block + 424) = *(int*)((byte*)header + 36) - *(int*)((byte*)header + 28);
            // At this point offset 416 holds 8, and offsets 420 and 424 hold the unscaled header
            // spans (32 minus 24 and 36 minus 28), alongside the scaled corners at 116 to 128.
            success = true;
        }
        result = success;
        return result;
    }

    /// <summary>
    /// Reads in two passes. The first WriteBytesChecked call passes a zero count and a null buffer
    /// to learn how many bytes the stream reports, and the second copies that many into data. The
    /// data buffer must have room for the size reported by the first pass.
    /// </summary>
    internal static unsafe uint GetByteCount(ByteStream* stream, byte* data)
    {
        uint result;
        uint size = WriteBytesChecked(stream, 0u, null);
        result = WriteBytesChecked(stream, size, (void*)data);
        return result;
    }

    /// <summary>
    /// With null data this is a size query, and a zero result raises the first error code. With
    /// data it must copy exactly count bytes, otherwise the second code is raised. Either way it
    /// returns the count that CopyStreamBytes reported.
    /// </summary>
    internal static unsafe uint WriteBytesChecked(ByteStream* stream, uint count, void* data)
    {
        uint written = CopyStreamBytes(stream, count, (byte*)data);
        if (data == null)
        {
            if (written <= 0u)
            {
                RaiseError(50529792u);
            }
        }
        else
        {
            if (written != count)
            {
                RaiseError(50529793u);
            }
        }
        uint result = written;
        return result;
    }

    internal static unsafe ByteStream* ReadBytesFromStart(ByteStream* stream)
    {
        return SeekStream(stream, 0);
    }

    internal static unsafe Block* GetValuePointer(NativeHandles.ResourceHandle* handle)
    {
        Block* value = *(Block**)handle;
        return value;
    }

    internal static unsafe void* AllocateDefault()
    {
        return AllocateFrom(GetDefaultAllocator(), 0);
    }

    internal static unsafe void* AllocateAlternate()
    {
        return AllocateFrom(GetAlternateAllocator(), 0);
    }

    /// <summary>
    /// FreeAllLibraries and GetVersion each return a fixed value and do nothing else.
    /// </summary>
    internal static int FreeAllLibraries()
    {
        return 1;
    }

    internal static int GetVersion()
    {
        return 700;
    }

    /// <summary>
    /// Returns the low 24 bits of the last error code and then clears the code through
    /// SetLastErrorCode(0, 0); for example 16777217 gives 1. A code whose low 24 bits are zero,
    /// such as 16777216, returns 0 but is still cleared. A zero code returns 0 and leaves the
    /// stored code as it is.
    /// </summary>
    internal static unsafe int ReadStatusCode()
    {
        uint code;
        int status = 0;
        code = GetLastErrorCode();
        if (code != 0u)
        {
            status = ((int)code) & 16777215;
            SetLastErrorCode(0u, 0);
        }
        return status;
    }

    /// <summary>
    /// Zeroes the whole 40-byte block header.
    /// </summary>
    internal static unsafe NativeBlocks.Block.BlockHeader* ClearCount(NativeBlocks.Block.BlockHeader* header)
    {
        FillMemory((void*)header, 0, 40u);
        return header;
    }

    internal static unsafe void ResetBase(NativeBlocks.BaseBlock* baseBlock)
    {
        DestroyBlock((NativeBlocks.Block*)baseBlock);
    }

    /// <summary>
    /// Releases elements only when the int at offset 12 is non-zero. It passes the buffer at offset
    /// 20, that int, and half the int at offset 16 minus one; for example 10 at offset 16 gives 4.
    /// </summary>
    internal static unsafe void DestroyElements(NativeBlocks.ElementList* list)
    {
        if (*(int*)((byte*)list + 12) != 0)
        {
            ReleaseElements((NativeRecords.Buffer*)((byte*)list + 20), *(int*)((byte*)list + 12), (uint)(*(int*)((byte*)list + 16)) / 2u - 1u);
        }
    }

    /// <summary>
    /// DisposeContainer destroys the vector embedded at offset 20 of the holder. ReadFromBuffer and
    /// ReadAlternateBuffer likewise hand the buffer at offset 20 to their read helpers.
    /// </summary>
    internal static unsafe void DisposeContainer(NativeBlocks.ContainerHolder* holder)
    {
        DestroyVector((NativeRecords.Vector*)((byte*)holder + 20));
    }

    internal static unsafe uint ReadFromBuffer(NativeBlocks.BufferReader* reader, byte* data)
    {
        return ReadIntoBuffer(data, (NativeRecords.Buffer*)((byte*)reader + 20));
    }

    internal static unsafe uint ReadAlternateBuffer(NativeBlocks.AlternateReader* reader, byte* data)
    {
        return ReadIntoBufferAlternate(data, (NativeRecords.Buffer*)((byte*)reader + 20));
    }

    /// <summary>
    /// True only when GetLength reports zero records, meaning the begin and end pointers are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEmptyContainer(NativeRecords.Vector* vector)
    {
        int flag;
        if (GetLength(vector) == 0u)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe NativeRecords.VectorIterator* StepForward(NativeRecords.VectorIterator* iterator)
    {
        Increment((NativeRecords.Iterator*)iterator);
        NativeRecords.VectorIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Orders two iterators by their byte positions at offset 4, compared unsigned, after the usual
    /// validity and common-owner check. Equal positions give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBefore(NativeRecords.Iterator* first, NativeRecords.Iterator* second)
    {
        if (!IsIteratorValid((NativeRecords.Container*)first) || !IsSameOwner((NativeRecords.Container*)first, (NativeRecords.Container*)second))
        {
            FailInvalidIterator();
        }
        int flag;
        if ((uint)(*(int*)((byte*)first + 4)) < (uint)(*(int*)((byte*)second + 4)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Does the same as AssignFromBegin, but for the base iterator type; AssignEnd likewise matches
    /// AssignFromEnd.
    /// </summary>
    internal static unsafe NativeRecords.Iterator* AssignBegin(NativeRecords.Vector* vector, NativeRecords.Iterator* iterator)
    {
        InitializeIterator(iterator, *(int*)((byte*)vector + 12), (NativeRecords.Allocator*)vector);
        NativeRecords.Iterator* result = iterator;
        return result;
    }

    internal static unsafe NativeRecords.Iterator* AssignEnd(NativeRecords.Vector* vector, NativeRecords.Iterator* iterator)
    {
        InitializeIterator(iterator, *(int*)((byte*)vector + 16), (NativeRecords.Allocator*)vector);
        NativeRecords.Iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Steps one 8-byte record forward. An iterator already at or past the owner's end (offset 16)
    /// calls FailOutOfRange, so the end position can be reached but not passed.
    /// </summary>
    internal static unsafe NativeRecords.Iterator* Increment(NativeRecords.Iterator* iterator)
    {
        if (!IsIteratorValid((NativeRecords.Container*)iterator))
        {
            FailInvalidIterator();
        }
        if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)GetOwner((NativeRecords.Container*)iterator) + 16)))
        {
            FailOutOfRange();
        }
        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 8;
        NativeRecords.Iterator* result = iterator;
        return result;
    }

    internal static unsafe int ReadCharacters(char* text, TextSource* source)
    {
        return CountCharacters(text, source);
    }

    /// <summary>
    /// The all-ones pointer value -1 marks an invalid raw handle; IsValidHandle and IsInvalidHandle
    /// compare only against this value.
    /// </summary>
    internal static unsafe void* GetInvalidHandle()
    {
        return (void*)(-1);
    }

    internal static unsafe void ReleaseHandle(void* handle)
    {
        CloseResource(handle);
    }

    /// <summary>
    /// Zeroes the 24-byte info block before asking GetObjectInfo to fill up to 24 bytes, so any
    /// bytes it leaves untouched read as zero. The return value of GetObjectInfo is passed through
    /// unchanged.
    /// </summary>
    internal static unsafe int QueryInfoHeader(Buffer* buffer, BitmapInfo* info)
    {
        FillMemory((void*)info, 0, 24u);
        int result;
        int queried = GetObjectInfo((void*)buffer, 24, (void*)info);
        result = queried;
        return result;
    }

    internal static unsafe void* GetRawHandle(NativeHandles.RawHandleHolder* holder)
    {
        void* handle = *(void**)holder;
        return handle;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValidHandle(NativeHandles.RawHandleHolder* holder)
    {
        int flag;
        if (*(void**)holder != GetInvalidHandle())
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInvalidHandle(NativeHandles.RawHandleHolder* holder)
    {
        int flag;
        if (*(void**)holder == GetInvalidHandle())
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe Layout.LayoutFlags* ClearCount(Layout.LayoutFlags* flags)
    {
        *(int*)flags = 0;
        return flags;
    }

    internal static unsafe void ZeroInitializeState(Layout* layout)
    {
        FillMemory((void*)layout, 0, 72u);
    }

    /// <summary>
    /// Clears the flag word at offset 40 first, then zeroes all 72 bytes of the layout, including
    /// those flags.
    /// </summary>
    internal static unsafe Layout* ResetState(Layout* layout)
    {
        ClearCount((Layout.LayoutFlags*)((byte*)layout + 40));
        ZeroInitializeState(layout);
        return layout;
    }

    internal static unsafe void FinalizeState(Layout* layout)
    {
    }

    /// <summary>
    /// The AssignSlot overloads and AssignContextNode copy through the copy helper for their type
    /// and return the target for chaining.
    /// </summary>
    internal static unsafe NativeBlocks.SlotT* AssignSlot(NativeBlocks.SlotT* target, NativeBlocks.SlotT* source)
    {
        CopySlotT(target, source);
        NativeBlocks.SlotT* result = target;
        return result;
    }

    internal static unsafe NativeBlocks.SlotS* AssignSlot(NativeBlocks.SlotS* target, NativeBlocks.SlotS* source)
    {
        CopySlotS(target, source);
        NativeBlocks.SlotS* result = target;
        return result;
    }

    /// <summary>
    /// True only when both the head pointer at offset 0 and the tail pointer at offset 4 of the
    /// node are null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFullyReleased(NativeBlocks.ContextNode* node)
    {
        int flag;
        if (IsHeadPointerNull((NativeHandles.HeadPointerHolder*)node) && IsTailPointerNull((NativeHandles.ChildHandle*)((byte*)node + 4)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe NativeBlocks.ContextNode* AssignContextNode(NativeBlocks.ContextNode* target, NativeBlocks.ContextNode* source)
    {
        CopyContextNode(target, source);
        NativeBlocks.ContextNode* result = target;
        return result;
    }

    internal static unsafe NativeBlocks.ValueBlock.StateFlags* ClearCount(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        *(int*)flags = 0;
        return flags;
    }

    internal static unsafe NativeBlocks.ValueBlock.StateFlags* CopyValue(NativeBlocks.ValueBlock.StateFlags* target, NativeBlocks.ValueBlock.StateFlags* source)
    {
        *(int*)target = *(int*)source;
        NativeBlocks.ValueBlock.StateFlags* result = target;
        return result;
    }

    internal static unsafe void ZeroInitializeBlock(NativeBlocks.ValueBlock* block)
    {
        FillMemory((void*)block, 0, 40u);
    }

    /// <summary>
    /// Clears the flag word at the start of the value block, then zeroes all 40 bytes of the block.
    /// </summary>
    internal static unsafe NativeBlocks.ValueBlock* ResetBlock(NativeBlocks.ValueBlock* block)
    {
        ClearCount((NativeBlocks.ValueBlock.StateFlags*)block);
        ZeroInitializeBlock(block);
        return block;
    }

    /// <summary>
    /// Each HasFlag method tests one bit, and the number in its name is the bit value tested; for
    /// example HasFlag512 reads bit 9.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag1(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 1) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag8(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 8) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag16(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 16) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag512(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 512) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag2048(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 2048) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag4096(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 4096) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag8192(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 8192) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlag16384(NativeBlocks.NativeBlock.Flags* flags)
    {
        int flag;
        if ((*(int*)flags & 16384) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// The HasBits methods test two-bit fields: 3 is bits 0-1, 12 is bits 2-3, 48 is bits 4-5, 1536
    /// is bits 9-10, 6144 is bits 11-12 and 24576 is bits 13-14. Each returns true when either bit
    /// of its field is set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits3(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 3u);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits12(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 12u);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits48(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 48u);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits1536(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 1536u);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits6144(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 6144u);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits24576(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 24576u);
    }

    /// <summary>
    /// Each SetBits method writes one of the two single-bit values into its two-bit field through
    /// SetMaskedValue, clearing the other bit of that field. Example from the default 21145:
    /// SetBits3To2 clears bits 0-1 to give 21144, then adds 2 for 21146.
    /// </summary>
    internal static unsafe void SetBits3To1(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 3u, 1u);
    }

    internal static unsafe void SetBits3To2(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 3u, 2u);
    }

    internal static unsafe void SetBits12To4(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 12u, 4u);
    }

    internal static unsafe void SetBits12To8(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 12u, 8u);
    }

    internal static unsafe void SetBits48To16(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 48u, 16u);
    }

    internal static unsafe void SetBits48To32(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 48u, 32u);
    }

    internal static unsafe void SetBits1536To512(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 1536u, 512u);
    }

    internal static unsafe void SetBits1536To1024(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 1536u, 1024u);
    }

    internal static unsafe void SetBits6144To2048(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 6144u, 2048u);
    }

    internal static unsafe void SetBits6144To4096(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 6144u, 4096u);
    }

    internal static unsafe void SetBits24576To8192(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 24576u, 8192u);
    }

    internal static unsafe void SetBits24576To16384(NativeBlocks.NativeBlock.Flags* flags)
    {
        SetMaskedValue(flags, 24576u, 16384u);
    }

    /// <summary>
    /// Mask 6207 is 63 + 2048 + 4096, covering bits 0-5 plus bits 11 and 12, and any one of them
    /// makes this true. The default 21145 passes through bit 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBits6207(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasAnyBits(flags, 6207u);
    }

    /// <summary>
    /// True only when bit 2 is set and bit 11 is clear, because the masked value must equal 4. In
    /// the default 21145 both bits are clear, so the result is false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBitsEqual2052(NativeBlocks.NativeBlock.Flags* flags)
    {
        return HasMaskedValue(flags, 2052u, 4u);
    }

    /// <summary>
    /// The default 21145 is 16384 + 4096 + 512 + 128 + 16 + 8 + 1. This sets bits 0-1 to 1, bits
    /// 2-3 to 8, bits 4-5 to 16, bits 9-10 to 512, bits 11-12 to 4096 and bits 13-14 to 16384, and
    /// also sets bit 7.
    /// </summary>
    internal static unsafe NativeBlocks.NativeBlock.Flags* ResetToDefault(NativeBlocks.NativeBlock.Flags* flags)
    {
        *(int*)flags = 21145;
        return flags;
    }

    /// <summary>
    /// SetValue and SetRawValue both store the whole word without masking; only SetValue returns
    /// the pointer for chaining.
    /// </summary>
    internal static unsafe NativeBlocks.NativeBlock.Flags* SetValue(NativeBlocks.NativeBlock.Flags* flags, uint value)
    {
        *(int*)flags = (int)value;
        return flags;
    }

    internal static unsafe NativeBlocks.NativeBlock.Flags* AssignFlags(NativeBlocks.NativeBlock.Flags* target, NativeBlocks.NativeBlock.Flags* source)
    {
        *(int*)target = *(int*)source;
        NativeBlocks.NativeBlock.Flags* result = target;
        return result;
    }

    internal static unsafe NativeBlocks.NativeBlock.Flags* AssignFlagsFromPointer(NativeBlocks.NativeBlock.Flags* target, uint* source)
    {
        *(int*)target = *(int*)source;
        NativeBlocks.NativeBlock.Flags* result = target;
        return result;
    }

    /// <summary>
    /// The result has a bit set wherever the two flag words differ; for example 21145 ^ 21146 = 3.
    /// </summary>
    internal static unsafe uint ComputeXor(NativeBlocks.NativeBlock.Flags* first, NativeBlocks.NativeBlock.Flags* second)
    {
        uint result = (uint)(*(int*)first ^ *(int*)second);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualValue(NativeBlocks.NativeBlock.Flags* flags, uint* value)
    {
        int flag;
        if (*(int*)flags != *(int*)value)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe uint GetValue(NativeBlocks.NativeBlock.Flags* flags)
    {
        uint value = (uint)(*(int*)flags);
        return value;
    }

    internal static unsafe void SetRawValue(NativeBlocks.NativeBlock.Flags* flags, uint value)
    {
        *(int*)flags = (int)value;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAnyBits(NativeBlocks.NativeBlock.Flags* flags, uint mask)
    {
        int flag;
        if ((*(int*)flags & (int)mask) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasMaskedValue(NativeBlocks.NativeBlock.Flags* flags, uint mask, uint value)
    {
        int flag;
        if ((*(int*)flags & (int)mask) == (int)value)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Clears every bit in mask, then ORs in value. Value is not masked, so any of its bits outside
    /// mask are set too. Example: 21145 with mask 12 and value 4 gives 21145 &amp; ~12 = 21137,
    /// then 21137 | 4 = 21141.
    /// </summary>
    internal static unsafe void SetMaskedValue(NativeBlocks.NativeBlock.Flags* flags, uint mask, uint value)
    {
        *(int*)flags = *(int*)flags & ~(int)mask | (int)value;
    }

    /// <summary>
    /// The token helpers each read, set or clear a single bit (1, 4, 16 or 256) of the token word
    /// and leave the other bits unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBit1(NativeBlocks.NativeBlock.NativeToken* token)
    {
        int flag;
        if ((*(int*)token & 1) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe void SetBit4(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token = *(int*)token | 4;
    }

    internal static unsafe void ClearBit4(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token = *(int*)token & (~4);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBit4(NativeBlocks.NativeBlock.NativeToken* token)
    {
        int flag;
        if ((*(int*)token & 4) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe void ClearBit16(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token = *(int*)token & (~16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBit16(NativeBlocks.NativeBlock.NativeToken* token)
    {
        int flag;
        if ((*(int*)token & 16) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }

    internal static unsafe void SetBit256(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token = *(int*)token | 256;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBit256(NativeBlocks.NativeBlock.NativeToken* token)
    {
        int flag;
        if ((*(int*)token & 256) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
}
