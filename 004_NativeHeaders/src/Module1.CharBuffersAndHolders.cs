/*
 * Reads and writes fields of native structures through raw pointers at fixed byte offsets,
 * treating each pointer-sized field as a 32-bit word. Flag and state helpers test and change bits
 * in a leading int. A UTF-16 character vector keeps its begin, end and capacity-end words at
 * offsets 12, 16 and 20, next to an allocator at offset 8, and its allocate, clear, fill and index
 * helpers all work through that layout. A run of single-word holders shares one pattern: reset to
 * zero, release, release and then expose the slot for refilling, and read with or without a null
 * check. Other helpers map status codes to report codes, search a sorted string table and manage
 * tagged variant values.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal static unsafe partial class Module1
{
    /// <summary>
    /// ORs 512 (0x200, bit 9) into the leading flag word and leaves every other bit as it was.
    /// IsFlag512 tests the same bit.
    /// </summary>
    internal static void SetFlag512(NativeBlocks.NativeBlock.NativeToken* param)
    {
        ref int reference = ref *(int*)param;
        reference |= 512;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFlag512(NativeBlocks.NativeBlock.NativeToken* param)
    {
        // True only when bit 9 is set, which is the bit SetFlag512 writes and one of the bits
        // ClearFlags772 removes.
        return (*(int*)param & 0x200u) != 0;
    }

    /// <summary>
    /// True when bit 0 or bit 1 of the flag word is set, through HasAnyFlag with mask 3.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasFlag3(NativeBlocks.NativeBlock.NativeToken* param)
    {
        return HasAnyFlag(param, 3u);
    }

    /// <summary>
    /// -772 is the complement of 771 (0x303), so the AND clears bits 0, 1, 8 and 9 and keeps the
    /// rest. For example, a word of 0x0F0F becomes 0x0C0C. These are the bits HasFlag3 and
    /// IsFlag512 test.
    /// </summary>
    internal static void ClearFlags772(NativeBlocks.NativeBlock.NativeToken* param)
    {
        ref int reference = ref *(int*)param;
        reference &= -772;
    }

    /// <summary>
    /// Zeroes the whole flag word and returns the same pointer so the call can be chained.
    /// </summary>
    internal static NativeBlocks.NativeBlock.NativeToken* ResetFlags(NativeBlocks.NativeBlock.NativeToken* param)
    {
        *(int*)param = 0;
        return param;
    }

    /// <summary>
    /// Copies the source's leading word as-is into the token and returns the token. Only those four
    /// bytes change.
    /// </summary>
    internal static NativeBlocks.NativeBlock.NativeToken* CopyFlags(NativeBlocks.NativeBlock.NativeToken* param, NativeBlocks.NativeBlock.NativeToken* source)
    {
        *(int*)param = *(int*)source;
        return param;
    }

    /// <summary>
    /// Same as CopyFlags, but the source is a plain unsigned word whose bits are reinterpreted as a
    /// signed int without conversion.
    /// </summary>
    internal static NativeBlocks.NativeBlock.NativeToken* CopyFlagsFromWord(NativeBlocks.NativeBlock.NativeToken* param, uint* source)
    {
        *(int*)param = *(int*)source;
        return param;
    }

    /// <summary>
    /// True when any bit in mask is also set in the flag word. A mask of zero always gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAnyFlag(NativeBlocks.NativeBlock.NativeToken* param, uint mask)
    {
        return (*(int*)param & mask) != 0;
    }

    /// <summary>
    /// The flag structure tested here sits 492 bytes into the block, and HasFlag8192 decides the
    /// answer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFlagAt492(NativeBlocks.NativeBlock* param)
    {
        return HasFlag8192((NativeBlocks.NativeBlock.Flags*)((nint)param + 492));
    }

    /// <summary>
    /// Reads the flag at offset 492 and passes the result straight to ApplyPendingState, so the
    /// pending state follows the flag's current value.
    /// </summary>
    internal static void SyncFlagAt492(NativeBlocks.NativeBlock* param)
    {
        ApplyPendingState(param, IsFlagAt492(param));
    }

    /// <summary>
    /// Only Active mode calls SetLockMode with 1792 (0x700). Any other mode leaves the target
    /// untouched.
    /// </summary>
    internal static void ApplyMode1792(NativeBlocks.NativeBlock.Options.Mode param, LockTarget* target, uint flags, int value)
    {
        if (param == NativeBlocks.NativeBlock.Options.Mode.Active)
        {
            SetLockMode(target, 1792u);
        }
    }

    /// <summary>
    /// The stored head word is zero-extended to a native integer before it is compared with
    /// NullHeadPointer(), so only its low 32 bits count.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsHeadPointerNull(NativeHandles.HeadPointerHolder* param)
    {
        return (nint)(nuint)(uint)(*(int*)param) == (nint)NullHeadPointer();
    }

    /// <summary>
    /// Same comparison as IsHeadPointerNull, applied to the child handle's first word against
    /// NullTailPointer().
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTailPointerNull(NativeHandles.ChildHandle* param)
    {
        return (nint)(nuint)(uint)(*(int*)param) == (nint)NullTailPointer();
    }

    /// <summary>
    /// Both reader kinds keep their buffer 20 bytes in, so ReadFromKind can use the same offset for
    /// either kind.
    /// </summary>
    internal static NativeRecords.Buffer* GetInnerBlock(NativeBlocks.BufferReader* param)
    {
        return (NativeRecords.Buffer*)((nint)param + 20);
    }

    internal static NativeRecords.Buffer* GetInnerBlock(NativeBlocks.AlternateReader* param)
    {
        return (NativeRecords.Buffer*)((nint)param + 20);
    }

    /// <summary>
    /// Dispatches on the kind word at offset 4 of block. Kind 1 copies the reader's inner buffer
    /// into the buffer at offset 40 of param. Kind 3 stores one value read from the inner buffer's
    /// data into param's first word. Any other kind changes nothing.
    /// </summary>
    internal static void ReadFromKind(NativeBlocks.KindReader* param, NativeBlocks.Block* block)
    {
        switch (*(int*)((nint)block + 4))
        {
        case 1:
            NativeBlocks.BufferReader* reader = (NativeBlocks.BufferReader*)block;
            CopyBuffer((NativeRecords.Buffer*)((nint)param + 40), GetInnerBlock(reader));
            break;
        case 3:
            NativeBlocks.AlternateReader* alternateReader = (NativeBlocks.AlternateReader*)block;
            *(int*)param = ReadBufferValue(GetBufferData(GetInnerBlock(alternateReader)));
            break;
        }
    }

    /// <summary>
    /// Checks null first so that no field is read through a null pointer. It then requires the
    /// ushort at offset 2 to be 120 or 220, the int at offset 4 to be at least 26 when read as
    /// unsigned, and the shorts at offsets 16 and 18 to be non-negative. A negative int at offset 4
    /// reads as a large unsigned value and passes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidHeader(HeaderInfo* param)
    {
        return param != null
            && (*(ushort*)((nint)param + 2) == 120 || *(ushort*)((nint)param + 2) == 220)
            && (uint)(*(int*)((nint)param + 4)) >= 26u
            && *(short*)((nint)param + 16) >= 0
            && *(short*)((nint)param + 18) >= 0;
    }

    /// <summary>
    /// Returns the address of the index-th UTF-16 unit, which is the begin word plus index times
    /// two. With begin 0x2000 and index 3 the result is 0x2006. An index at or past GetLength leads
    /// to RaiseOutOfRange.
    /// </summary>
    internal static char* GetCharAt(NativeRecords.CharVector* param, uint index)
    {
        if (index >= GetLength(param))
        {
            RaiseOutOfRange();
        }
        return (char*)((nint)(*(int*)((nint)param + 12) + (index << 1)));
    }

    /// <summary>
    /// Resets the iterator through its base part and returns the same pointer.
    /// </summary>
    internal static NativeRecords.VectorIterator* ClearAndReturn(NativeRecords.VectorIterator* param)
    {
        ResetBase((NativeRecords.Iterator*)param);
        return param;
    }

    internal static void DisposeCharVectorOwner(NativeRecords.CharVectorOwner* param)
    {
        DisposeCharVectorBase((NativeRecords.CharVectorBase*)param);
    }

    /// <summary>
    /// The length in characters is the byte distance from begin (offset 12) to end (offset 16),
    /// halved. Begin 0x1000 and end 0x100A give 5.
    /// </summary>
    internal static uint GetLength(NativeRecords.CharVector* param)
    {
        return (uint)(*(int*)((nint)param + 16) - *(int*)((nint)param + 12) >> 1);
    }

    /// <summary>
    /// While begin is non-zero, releases storage in two steps. CopyRange hands the live range
    /// begin..end to DestroyRange, then Deallocate returns the whole capacity, (capacity end −
    /// begin)/2 characters, to the allocator at offset 8. The three words are zeroed afterward
    /// either way, so a second call finds begin zero and releases nothing.
    /// </summary>
    internal static void ClearBuffer(NativeRecords.CharVector* param)
    {
        if (*(int*)((nint)param + 12) != 0)
        {
            CopyRange(param, (char*)*(int*)((nint)param + 12), (char*)*(int*)((nint)param + 16));
            Deallocate((NativeRecords.NativeCursor*)((nint)param + 8), (char*)*(int*)((nint)param + 12), (uint)(*(int*)((nint)param + 20) - *(int*)((nint)param + 12)) >> 1);
        }
        *(int*)((nint)param + 12) = 0;
        *(int*)((nint)param + 16) = 0;
        *(int*)((nint)param + 20) = 0;
    }

    /// <summary>
    /// Resets the range part first, then zeroes the word at offset 4, and returns the same pointer.
    /// </summary>
    internal static NativeRecords.Iterator* ResetBase(NativeRecords.Iterator* param)
    {
        ResetRange((NativeRecords.RangeState*)param);
        *(int*)((nint)param + 4) = 0;
        return param;
    }

    /// <summary>
    /// Starts by zeroing begin, end and capacity end, so any storage the vector held before is
    /// dropped without being released. Call ClearBuffer first if the vector owned memory.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocateBuffer(NativeRecords.CharVector* param, uint count)
    {
        *(int*)((nint)param + 12) = 0;
        *(int*)((nint)param + 16) = 0;
        *(int*)((nint)param + 20) = 0;
        // A zero count leaves the vector empty and returns false.
        if (count != 0)
        {
            // The request is checked against the allocator's maximum. Otherwise Allocate gets
            // count characters, end starts equal to begin (nothing stored yet) and capacity end is
            // begin + count·2, so a count of 8 puts it 16 bytes past begin.
            if (GetCapacity(param) < count)
            {
                RaiseLengthError();
            }
            else
            {
                *(int*)((nint)param + 12) = (int)Allocate((NativeRecords.NativeCursor*)((nint)param + 8), count);
                *(int*)((nint)param + 16) = *(int*)((nint)param + 12);
                *(int*)((nint)param + 20) = *(int*)((nint)param + 12) + (int)count * 2;
            }
            // Any non-zero count reaches this return and yields true.
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only passes first..last and the allocator at offset 8 to DestroyRange; no characters are
    /// copied.
    /// </summary>
    internal static void CopyRange(NativeRecords.CharVector* param, char* first, char* last)
    {
        DestroyRange(first, last, (NativeRecords.NativeCursor*)((nint)param + 8));
    }

    /// <summary>
    /// Writes count copies of *value starting at destination, through the vector's allocator.
    /// Returns the address just past the last copy, destination + count·2, so 5 characters from
    /// 0x3000 end at 0x300A.
    /// </summary>
    internal static char* CopyCount(NativeRecords.CharVector* param, char* destination, uint count, char* value)
    {
        FillWithAllocator(destination, count, value, (NativeRecords.NativeCursor*)((nint)param + 8));
        return (char*)((nint)destination + (count << 1));
    }

    /// <summary>
    /// The upper bound AllocateBuffer checks comes from the allocator at offset 8, not from the
    /// current storage.
    /// </summary>
    internal static uint GetCapacity(NativeRecords.CharVector* param)
    {
        return GetMaxSize((NativeRecords.NativeCursor*)((nint)param + 8));
    }

    /// <summary>
    /// Returns param unchanged without writing any memory.
    /// </summary>
    internal static NativeRecords.AllocatorProxy* ReturnSelf(NativeRecords.AllocatorProxy* param, NativeRecords.NativeCursor* cursor)
    {
        return param;
    }

    /// <summary>
    /// The start of a character source is its word at offset 4, reached through
    /// GetPointerFromSource and then GetSourcePointer.
    /// </summary>
    internal static char* GetStart(NativeRecords.CharSource* param)
    {
        return GetPointerFromSource(param, default(NativeRecords.SourceTag));
    }

    internal static NativeRecords.CharRange* ReturnFirst(NativeRecords.CharRange* param, NativeRecords.CharSource* first, NativeRecords.CharSource* last)
    {
        return param;
    }

    /// <summary>
    /// Produces a default CopyTag and leaves both pointers as they are.
    /// </summary>
    internal static NativeRecords.CopyTag PassThroughPointers(char** param, char** other)
    {
        return default(NativeRecords.CopyTag);
    }

    /// <summary>
    /// Has an empty body, so the range first..last is left as it was.
    /// </summary>
    internal static void NoOpCopy(char* param, char* last, NativeRecords.NativeCursor* cursor, NativeRecords.CopyTag tag)
    {
    }

    /// <summary>
    /// Fills count characters at param with *value through FillN; the cursor and tag arguments do
    /// not change the result.
    /// </summary>
    internal static void CopyWithContext(char* param, uint count, char* value, NativeRecords.NativeCursor* cursor, NativeRecords.CopyTag tag, NativeRecords.FillTag fillTag)
    {
        FillN(param, count, value);
    }

    internal static char* GetPointerFromSource(NativeRecords.CharSource* param, NativeRecords.SourceTag tag)
    {
        return GetSourcePointer(param);
    }

    internal static char* GetSourcePointer(NativeRecords.CharSource* param)
    {
        // Reads the 32-bit word at offset 4 and treats it as the character pointer.
        return (char*)(*(int*)((nint)param + 4));
    }

    internal static NativeRecords.CharRange* ReturnSame(NativeRecords.CharRange* param, char** pointer)
    {
        return param;
    }

    internal static char* GetDereferencedPointer(char** param)
    {
        return GetPointerValue(param, default(NativeRecords.DerefTag));
    }

    /// <summary>
    /// Repeats the single unit at *value into count consecutive slots, moving param one character
    /// per step. A count of zero writes nothing.
    /// </summary>
    internal static void CopyUShorts(char* param, uint count, char* value, NativeRecords.FillTag tag)
    {
        for (; count != 0; count--, param++)
        {
            *(ushort*)param = *(ushort*)value;
        }
    }

    /// <summary>
    /// Loads the pointer stored at param as a 32-bit word.
    /// </summary>
    internal static char* GetPointerValue(char** param, NativeRecords.DerefTag tag)
    {
        return (char*)(*(int*)param);
    }

    /// <summary>
    /// Assigns 1 rather than ORing it in, so every other state bit is cleared. Each SetStateN below
    /// works the same way and leaves exactly one bit set.
    /// </summary>
    internal static void SetState1(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState1(NativeBlocks.StateWord* param)
    {
        // Tests bit 0 only, so other bits may also be set when this returns true. Each IsStateN
        // below tests its single bit the same way.
        return (*(int*)param & 1) != 0;
    }

    internal static void SetState2(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState2(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 2) != 0;
    }

    internal static void SetState4(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 4;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState4(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 4) != 0;
    }

    internal static void SetState8(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 8;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState8(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 8) != 0;
    }

    internal static void SetState16(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 16;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState16(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 0x10) != 0;
    }

    internal static void SetState32(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 32;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState32(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 0x20) != 0;
    }

    internal static void SetState64(NativeBlocks.StateWord* param)
    {
        ref int reference = ref *(int*)param;
        reference = 64;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsState64(NativeBlocks.StateWord* param)
    {
        return (*(int*)param & 0x40) != 0;
    }

    /// <summary>
    /// 127 (0x7F) covers bits 0 through 6, exactly the seven bits GetStateCode tests. A false
    /// result here means none of its branches can match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAnyState127(NativeBlocks.StateWord* param)
    {
        return HasStateMask(param, 127u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStateMask(NativeBlocks.StateWord* param, uint mask)
    {
        return (*(int*)param & mask) != 0;
    }

    /// <summary>
    /// Subtracting 1 and comparing as unsigned folds both bounds into one test. Input 1 becomes 0
    /// and input 7 becomes 6, both below 7. Input 0 becomes 0xFFFFFFFF and input 8 becomes 7, so
    /// both are rejected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInRange1To7(int param)
    {
        return (uint)(param - 1) < 7u;
    }

    /// <summary>
    /// Searches a table of pointers to zero-terminated UTF-16 strings, one entry every stride
    /// bytes, sorted in ascending code-unit order. num and high are exclusive bounds starting at -1
    /// and at the entry count. Returns the index of an exact match, or -1 once the bounds meet.
    /// </summary>
    internal static int BinarySearchKeys(char* param, void* keys, int stride, int high)
    {
        int num = -1;
        while (true)
        {
            // Example with keys "b", "d", "f", high 3, searching for "e". The middle (3−1)/2 = 1
            // gives "d"; 'e' is greater, so num becomes 1. The middle (3+1)/2 = 2 gives "f"; 'e'
            // is smaller, so high becomes 2. high − num is now 1, so the search returns -1.
            int num2 = (high + num) / 2;
            // Each table entry holds its string pointer as a 32-bit word at keys + middle·stride.
            char* ptr = (char*)(void*)(*(int*)((nint)keys + num2 * stride));
            char* ptr2 = param;
            // Walks both strings while their units agree. Equal units that are both zero mean the
            // whole string matched, terminator included.
            while (*(ushort*)ptr2 == *(ushort*)ptr)
            {
                if (*(ushort*)ptr2 == 0)
                {
                    return num2;
                }
                ptr2++;
                ptr++;
            }
            // At the first differing unit, a larger search unit means the key lies above the
            // middle, so the lower bound moves up; otherwise the upper bound moves down.
            if (*(ushort*)ptr2 > *(ushort*)ptr)
            {
                num = num2;
            }
            else
            {
                high = num2;
            }
            if (high - num <= 1)
            {
                break;
            }
        }
        return -1;
    }

    /// <summary>
    /// Picks one state by fixed priority: 16 first, then 1, 2, 4, 8, 32 and 64, returning codes 7,
    /// 3, 1, 4, 5, 2 and 6 in that order. It rewrites the word so only the chosen bit remains. A
    /// word of 0x11 has bits 16 and 1; 16 wins, the word becomes 16 and the result is 7. With none
    /// of the low seven bits set, the word is untouched and 0 is returned.
    /// </summary>
    internal static int GetStateCode(NativeBlocks.StateWord* param)
    {
        int result = 0;
        if (HasAnyState127(param))
        {
            if (IsState16(param))
            {
                SetState16(param);
                result = 7;
            }
            else if (IsState1(param))
            {
                SetState1(param);
                result = 3;
            }
            else if (IsState2(param))
            {
                SetState2(param);
                result = 1;
            }
            else if (IsState4(param))
            {
                SetState4(param);
                result = 4;
            }
            else if (IsState8(param))
            {
                SetState8(param);
                result = 5;
            }
            else if (IsState32(param))
            {
                SetState32(param);
                result = 2;
            }
            else if (IsState64(param))
            {
                SetState64(param);
                result = 6;
            }
        }
        return result;
    }

    internal static NativeRecords.DefaultTag GetDefaultValue(int* param)
    {
        return default(NativeRecords.DefaultTag);
    }

    /// <summary>
    /// Releases the buffer reference with an empty handle before ResetPair clears the pair, so the
    /// release still sees the old contents.
    /// </summary>
    internal static void DisposeAndReset(NativeBlocks.PairRef* param)
    {
        ReleaseBufferRef((NativeHandles.BufferRef*)param, EmptyHandle());
        ResetPair(param);
    }

    /// <summary>
    /// Copies source into param through CopyPair and returns param for chaining. AssignRecord does
    /// the same for records.
    /// </summary>
    internal static NativeBlocks.PairRef* AssignPair(NativeBlocks.PairRef* param, NativeBlocks.PairRef* source)
    {
        CopyPair(param, source);
        return param;
    }

    internal static NativeBlocks.RecordR* AssignRecord(NativeBlocks.RecordR* param, NativeBlocks.RecordR* source)
    {
        CopyRecord(param, source);
        return param;
    }

    /// <summary>
    /// ReleaseRecord runs before ClearRecord, so the record's contents are released before they are
    /// wiped.
    /// </summary>
    internal static void ResetRecord(NativeBlocks.RecordR* param)
    {
        ReleaseRecord(param);
        ClearRecord(param);
    }

    /// <summary>
    /// A SlotT holds two pairs, the head at offset 12 and the tail at offset 28. The Init calls
    /// only release the buffer reference, the Release calls only reset the pair, and the Free calls
    /// do both in that order.
    /// </summary>
    internal static void InitHeadS(NativeBlocks.SlotT* param)
    {
        ReleaseBufferRef((NativeHandles.BufferRef*)((nint)param + 12), EmptyHandle());
    }

    internal static void ReleaseHeadS(NativeBlocks.SlotT* param)
    {
        ResetPair((NativeBlocks.PairRef*)((nint)param + 12));
    }

    internal static void FreeHeadS(NativeBlocks.SlotT* param)
    {
        DisposeAndReset((NativeBlocks.PairRef*)((nint)param + 12));
    }

    internal static void InitTailS(NativeBlocks.SlotT* param)
    {
        ReleaseBufferRef((NativeHandles.BufferRef*)((nint)param + 28), EmptyHandle());
    }

    internal static void ReleaseTailS(NativeBlocks.SlotT* param)
    {
        ResetPair((NativeBlocks.PairRef*)((nint)param + 28));
    }

    internal static void FreeTailS(NativeBlocks.SlotT* param)
    {
        DisposeAndReset((NativeBlocks.PairRef*)((nint)param + 28));
    }

    /// <summary>
    /// Clears the head pair first and then the tail pair.
    /// </summary>
    internal static void ResetS(NativeBlocks.SlotT* param)
    {
        ClearHeadS(param);
        ClearTailS(param);
    }

    /// <summary>
    /// Sets the word at offset 180 to 100 and the words at 184 and 188 to zero. Nothing else in the
    /// slot is written.
    /// </summary>
    internal static void InitDefaults(NativeBlocks.SlotS* param)
    {
        *(int*)((nint)param + 180) = 100;
        *(int*)((nint)param + 184) = 0;
        *(int*)((nint)param + 188) = 0;
    }

    /// <summary>
    /// Copies the block words first, then assigns the vector at offset 20 through AssignVector, and
    /// returns the destination.
    /// </summary>
    internal static NativeBlocks.ContainerHolder* AssignContainerHolder(NativeBlocks.ContainerHolder* param, NativeBlocks.ContainerHolder* source)
    {
        CopyBlockWords((NativeBlocks.Block*)param, (NativeBlocks.Block*)source);
        AssignVector((NativeRecords.Vector*)((nint)param + 20), (NativeRecords.Vector*)((nint)source + 20));
        return param;
    }

    /// <summary>
    /// Copies the four words at offsets 4, 8, 12 and 16. The word at offset 0 of the destination is
    /// left as it was.
    /// </summary>
    internal static NativeBlocks.Block* CopyBlockWords(NativeBlocks.Block* param, NativeBlocks.Block* source)
    {
        *(int*)((nint)param + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)param + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)param + 12) = *(int*)((nint)source + 12);
        *(int*)((nint)param + 16) = *(int*)((nint)source + 16);
        return param;
    }

    /// <summary>
    /// The handle lives at offset 4 of its owner; its value is read and passed to CloseHandleValue.
    /// </summary>
    internal static void ReleaseHandle(NativeBlocks.HandleOwner* param)
    {
        CloseHandleValue(GetHandleValue((NativeHandles.Handle*)((nint)param + 4)));
    }

    /// <summary>
    /// Both owner variants are treated as a HandleOwner and passed to CloseOwnedHandle.
    /// </summary>
    internal static void ReleaseHandleOwner(NativeBlocks.HandleOwnerA* param)
    {
        CloseOwnedHandle((NativeBlocks.HandleOwner*)param);
    }

    internal static void ReleaseHandleOwner(NativeBlocks.HandleOwnerB* param)
    {
        CloseOwnedHandle((NativeBlocks.HandleOwner*)param);
    }

    internal static void* GetHandleValue(NativeHandles.Handle* param)
    {
        return (void*)(*(int*)param);
    }

    /// <summary>
    /// Passes pointer to FreeMemory. ReleaseUintPtr, ReleaseIntPtr and ReleaseBytes do the same for
    /// their pointer types.
    /// </summary>
    internal static void ReleaseBytePtrs(BytePtrDeleter* param, byte** pointer)
    {
        FreeMemory((void*)pointer);
    }

    internal static void ReleaseUintPtr(UIntDeleter* param, uint* pointer)
    {
        FreeMemory((void*)pointer);
    }

    internal static void ReleaseIntPtr(IntDeleter* param, int* pointer)
    {
        FreeMemory((void*)pointer);
    }

    /// <summary>
    /// These Init and Assign helpers for frames, glyphs and cells return param without writing to
    /// it, so assigning from source copies nothing.
    /// </summary>
    internal static NativeRecords.NativeFrame* InitFrame(NativeRecords.NativeFrame* param)
    {
        return param;
    }

    internal static NativeRecords.NativeFrame* AssignFrame(NativeRecords.NativeFrame* param, NativeRecords.NativeFrame* source)
    {
        return param;
    }

    internal static NativeRecords.NativeGlyph* InitGlyph(NativeRecords.NativeGlyph* param)
    {
        return param;
    }

    internal static NativeRecords.NativeGlyph* AssignGlyph(NativeRecords.NativeGlyph* param, NativeRecords.NativeGlyph* source)
    {
        return param;
    }

    internal static NativeRecords.NativeCell* InitCell(NativeRecords.NativeCell* param)
    {
        return param;
    }

    internal static NativeRecords.NativeCell* AssignCell(NativeRecords.NativeCell* param, NativeRecords.NativeCell* source)
    {
        return param;
    }

    /// <summary>
    /// Sets all 16 bytes of the block to zero through FillMemory.
    /// </summary>
    internal static void ZeroBlock(RawBlock* param)
    {
        FillMemory((void*)param, 0, 16u);
    }

    /// <summary>
    /// Reinitialises the variant through its base part and returns the same pointer.
    /// </summary>
    internal static VariantValue* ResetVariant(VariantValue* param)
    {
        InitVariant((VariantBase*)param);
        return param;
    }

    /// <summary>
    /// The ushort at offset 0 is the type tag and the payload sits at offset 8. When the tag is not
    /// already 4, the old value is released through ReleaseVariant before the tag changes, so
    /// switching types does not keep the old payload's resources. When the tag is already 4, the
    /// float is simply overwritten.
    /// </summary>
    internal static VariantValue* SetVariantFloat(VariantValue* param, float value)
    {
        if (*(ushort*)param != 4)
        {
            ReleaseVariant(param);
            *(short*)param = 4;
        }
        *(float*)((nint)param + 8) = value;
        return param;
    }

    /// <summary>
    /// Same steps as SetVariantFloat with tag 17, writing a single byte at offset 8. The other
    /// payload bytes keep whatever they held.
    /// </summary>
    internal static VariantValue* SetVariantByte(VariantValue* param, byte value)
    {
        if (*(ushort*)param != 17)
        {
            ReleaseVariant(param);
            *(short*)param = 17;
        }
        *(byte*)((nint)param + 8) = value;
        return param;
    }

    /// <summary>
    /// Routes the clear result through CheckResult. FreeVariant does the same clear but discards
    /// the result.
    /// </summary>
    internal static void ReleaseVariant(VariantValue* param)
    {
        CheckResult(ClearVariant((VariantBase*)param));
    }

    internal static void FreeVariant(VariantValue* param)
    {
        ClearVariant((VariantBase*)param);
    }

    /// <summary>
    /// Writes first at offset 4 and second at offset 8. The word at offset 0 is left unchanged.
    /// </summary>
    internal static void SetPairInts(NativeBlocks.PairRef* param, int first, int second)
    {
        *(int*)((nint)param + 4) = first;
        *(int*)((nint)param + 8) = second;
    }

    /// <summary>
    /// 2097152 is 0x200000, which is bit 21. ClearFlag6291457 removes it again.
    /// </summary>
    internal static void SetFlag2097152(NativeBlocks.NativeBlock.NativeToken* param)
    {
        ref int reference = ref *(int*)param;
        reference |= 2097152;
    }

    /// <summary>
    /// -6291457 is the complement of 0x600000, so this clears bits 21 and 22 together and keeps the
    /// rest.
    /// </summary>
    internal static void ClearFlag6291457(NativeBlocks.NativeBlock.NativeToken* param)
    {
        ref int reference = ref *(int*)param;
        reference &= -6291457;
    }

    /// <summary>
    /// Treats the owner as the raw block itself and frees it through FreeRawBlock.
    /// </summary>
    internal static void ReleaseRawBlockOwner(NativeBlocks.RawBlockOwner* param)
    {
        FreeRawBlock((RawBlock*)param);
    }

    /// <summary>
    /// Translates a signed status value into a report code for ReportError. Any value not listed
    /// reports defaultCode instead. The two adjacent values in the last case share one report code.
    /// </summary>
    internal static void SendErrorCode(int param, uint defaultCode)
    {
        switch (param)
        {
        default:
            ReportError(defaultCode);
            break;
        case -2147024809:
            ReportError(167972864u);
            break;
        case -2147467263:
            ReportError(184750082u);
            break;
        case -2147024891:
            ReportError(33755139u);
            break;
        case -2147024882:
            ReportError(16977921u);
            break;
        case -2003292409:
            ReportError(50528264u);
            break;
        case -2003292320:
        case -2003292319:
            ReportError(201523209u);
            break;
        }
    }

    /// <summary>
    /// Handles fewer status values than SendErrorCode. For each of the four values both handle, the
    /// code reported here is 256 higher, for example 167973120 against 167972864. Status values
    /// mapped only by SendErrorCode fall through to defaultCode here.
    /// </summary>
    internal static void SendErrorCodeB(int param, uint defaultCode)
    {
        if (param != -2147024809)
        {
            switch (param)
            {
            default:
                ReportError(defaultCode);
                break;
            case -2147467263:
                ReportError(184750338u);
                break;
            case -2147024891:
                ReportError(33755395u);
                break;
            case -2147024882:
                ReportError(16978177u);
                break;
            }
        }
        else
        {
            ReportError(167973120u);
        }
    }

    /// <summary>
    /// Each Holder type wraps one 32-bit pointer word. Reset stores zero without releasing
    /// anything, so it suits fresh memory. Release hands the holder to its ReleasePointer routine.
    /// </summary>
    internal static unsafe HolderDx* ResetDx(HolderDx* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseDx(HolderDx* param)
    {
        ReleasePointerDx(param);
    }

    internal static TargetDx* GetDxValue(HolderDx* param)
    {
        return (TargetDx*)(*(int*)param);
    }

    /// <summary>
    /// Releases the current pointer and zeroes the word before returning the slot's address. A
    /// callee can then write a new pointer into the slot without the old one being left unreleased.
    /// </summary>
    internal static TargetDx** TakeDxAddress(HolderDx* param)
    {
        ReleasePointerDx(param);
        *(int*)param = 0;
        return (TargetDx**)param;
    }

    /// <summary>
    /// A zero word makes ThrowComError run with a fixed code; otherwise the stored pointer is
    /// returned. GetDxValue, by contrast, returns the word even when it is zero.
    /// </summary>
    internal static TargetDx* GetDxOrFail(HolderDx* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetDx*)(*(int*)param);
    }

    /// <summary>
    /// The Vz, Dz, Ea, Ec, Ee, Eg, Ei, Ek, Em, Eo, Eq and Es holders below follow the Dx steps for
    /// each Reset, Release, TakeAddress, Get and GetOrFail method they define.
    /// </summary>
    internal static HolderVz* ResetVz(HolderVz* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseVz(HolderVz* param)
    {
        ReleasePointerVz(param);
    }

    internal static TargetVz** TakeVzAddress(HolderVz* param)
    {
        ReleasePointerVz(param);
        *(int*)param = 0;
        return (TargetVz**)param;
    }

    internal static HolderDz* ResetDz(HolderDz* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseDz(HolderDz* param)
    {
        ReleasePointerDz(param);
    }

    internal static TargetDz** TakeDzAddress(HolderDz* param)
    {
        ReleasePointerDz(param);
        *(int*)param = 0;
        return (TargetDz**)param;
    }

    internal static TargetDz* GetDzOrFail(HolderDz* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetDz*)(*(int*)param);
    }

    internal static HolderEa* ResetEa(HolderEa* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEa(HolderEa* param)
    {
        ReleasePointerEa(param);
    }

    internal static TargetEa** TakeEaAddress(HolderEa* param)
    {
        ReleasePointerEa(param);
        *(int*)param = 0;
        return (TargetEa**)param;
    }

    internal static TargetEa* GetEaOrFail(HolderEa* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEa*)(*(int*)param);
    }

    internal static HolderEc* ResetEc(HolderEc* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEc(HolderEc* param)
    {
        ReleasePointerEc(param);
    }

    internal static TargetEc* GetEcValue(HolderEc* param)
    {
        return (TargetEc*)(*(int*)param);
    }

    internal static TargetEc** TakeEcAddress(HolderEc* param)
    {
        ReleasePointerEc(param);
        *(int*)param = 0;
        return (TargetEc**)param;
    }

    internal static TargetEc* GetEcOrFail(HolderEc* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEc*)(*(int*)param);
    }

    internal static HolderEe* ResetEe(HolderEe* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEe(HolderEe* param)
    {
        ReleasePointerEe(param);
    }

    internal static TargetEe** TakeEeAddress(HolderEe* param)
    {
        ReleasePointerEe(param);
        *(int*)param = 0;
        return (TargetEe**)param;
    }

    internal static TargetEe* GetEeOrFail(HolderEe* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEe*)(*(int*)param);
    }

    internal static HolderEg* ResetEg(HolderEg* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEg(HolderEg* param)
    {
        ReleasePointerEg(param);
    }

    internal static TargetEg* GetEgValue(HolderEg* param)
    {
        return (TargetEg*)(*(int*)param);
    }

    internal static TargetEg** TakeEgAddress(HolderEg* param)
    {
        ReleasePointerEg(param);
        *(int*)param = 0;
        return (TargetEg**)param;
    }

    internal static TargetEg* GetEgOrFail(HolderEg* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEg*)(*(int*)param);
    }

    internal static HolderEi* ResetEi(HolderEi* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEi(HolderEi* param)
    {
        ReleasePointerEi(param);
    }

    internal static TargetEi** TakeEiAddress(HolderEi* param)
    {
        ReleasePointerEi(param);
        *(int*)param = 0;
        return (TargetEi**)param;
    }

    internal static TargetEi* GetEiOrFail(HolderEi* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEi*)(*(int*)param);
    }

    internal static HolderEk* ResetEk(HolderEk* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEk(HolderEk* param)
    {
        ReleasePointerEk(param);
    }

    internal static TargetEk* GetEkValue(HolderEk* param)
    {
        return (TargetEk*)(*(int*)param);
    }

    internal static TargetEk** TakeEkAddress(HolderEk* param)
    {
        ReleasePointerEk(param);
        *(int*)param = 0;
        return (TargetEk**)param;
    }

    internal static TargetEk* GetEkOrFail(HolderEk* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEk*)(*(int*)param);
    }

    /// <summary>
    /// Unlike TakeEkAddress, returns the slot's address without releasing or zeroing the current
    /// pointer.
    /// </summary>
    internal static TargetEk** CastEkAddress(HolderEk* param)
    {
        return (TargetEk**)param;
    }

    internal static HolderEm* ResetEm(HolderEm* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEm(HolderEm* param)
    {
        ReleasePointerEm(param);
    }

    internal static TargetEm* GetEmValue(HolderEm* param)
    {
        return (TargetEm*)(*(int*)param);
    }

    internal static TargetEm** TakeEmAddress(HolderEm* param)
    {
        ReleasePointerEm(param);
        *(int*)param = 0;
        return (TargetEm**)param;
    }

    internal static TargetEm* GetEmOrFail(HolderEm* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEm*)(*(int*)param);
    }

    internal static HolderEo* ResetEo(HolderEo* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEo(HolderEo* param)
    {
        ReleasePointerEo(param);
    }

    internal static TargetEo** TakeEoAddress(HolderEo* param)
    {
        ReleasePointerEo(param);
        *(int*)param = 0;
        return (TargetEo**)param;
    }

    internal static TargetEo* GetEoOrFail(HolderEo* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEo*)(*(int*)param);
    }

    internal static HolderEq* ResetEq(HolderEq* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEq(HolderEq* param)
    {
        ReleasePointerEq(param);
    }

    internal static TargetEq** TakeEqAddress(HolderEq* param)
    {
        ReleasePointerEq(param);
        *(int*)param = 0;
        return (TargetEq**)param;
    }

    internal static TargetEq* GetEqOrFail(HolderEq* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEq*)(*(int*)param);
    }

    internal static HolderEs* ResetEs(HolderEs* param)
    {
        *(int*)param = 0;
        return param;
    }

    internal static void ReleaseEs(HolderEs* param)
    {
        ReleasePointerEs(param);
    }

    internal static TargetEs* GetEsValue(HolderEs* param)
    {
        return (TargetEs*)(*(int*)param);
    }

    internal static TargetEs** TakeEsAddress(HolderEs* param)
    {
        ReleasePointerEs(param);
        *(int*)param = 0;
        return (TargetEs**)param;
    }

    internal static TargetEs* GetEsOrFail(HolderEs* param)
    {
        if (*(int*)param == 0)
        {
            ThrowComError(-2147467261);
        }
        return (TargetEs*)(*(int*)param);
    }

    internal static void ReleaseBytes(ByteDeleter* param, byte* pointer)
    {
        FreeMemory((void*)pointer);
    }

    /// <summary>
    /// Like the frame helpers, both return param and write nothing.
    /// </summary>
    internal static NativeRecords.NativeTrack* InitTrack(NativeRecords.NativeTrack* param)
    {
        return param;
    }

    internal static NativeRecords.NativeTrack* AssignTrack(NativeRecords.NativeTrack* param, NativeRecords.NativeTrack* source)
    {
        return param;
    }

    /// <summary>
    /// Reads the handle at offset 4, as ReleaseHandle does, but passes it to WaitForHandle with
    /// uint.MaxValue as the second argument instead of closing it.
    /// </summary>
    internal static void ReleaseHandleWithMax(NativeBlocks.HandleOwner* param)
    {
        WaitForHandle(GetHandleValue((NativeHandles.Handle*)((nint)param + 4)), uint.MaxValue);
    }
}
