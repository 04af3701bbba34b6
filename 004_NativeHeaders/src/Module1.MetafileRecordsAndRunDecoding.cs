internal partial class Module1
{
    /// <summary>
    /// Swaps the pointer stored in a handle slot and returns the same slot so calls can be chained.
    /// The old pointer goes to ReleaseHandle only when it differs from the new value and is not
    /// null. Storing the same pointer again is therefore a no-op and does not release it, and
    /// replacing a null slot releases nothing.
    /// </summary>
    internal static unsafe Holders.Handle* ReplaceHandle(Holders.Handle* handle, void* value)
    {
        if (!(*(int*)handle == (nint)value) && !(*(int*)handle == (nint)NullPointer()))
            ReleaseHandle(*(void**)handle);
        *(void**)handle = value;
        Holders.Handle* result;
        result = handle;
        return result;
    }

    /// <summary>
    /// True when the handle slot holds anything other than the null pointer. A handle cleared by
    /// ReplaceHandle(handle, null) reads as false here.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasHandle(Holders.Handle* handle)
    {
        int state;
        state = *(int*)handle == (nint)NullPointer() ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void* NullPointer()
    {
        return null;
    }

    /// <summary>
    /// Hands the block straight to FreeBlock, so the block must not be used after this call.
    /// </summary>
    internal static unsafe void DestroyBlock(Block* block)
    {
        FreeBlock(block);
    }

    /// <summary>
    /// Unpacks the four 32-bit fields of the info structure, at byte offsets 0, 4, 8 and 12 in that
    /// order, and passes them with value to WriteHeader.
    /// </summary>
    internal static unsafe void WriteHeaderFromInfo(HeaderBlock* header, ExtraInfo* info, uint value)
    {
        WriteHeader(header, *(int*)info, *(int*)((nint)info + 4), *(int*)((nint)info + 8), *(int*)((nint)info + 12), value);
    }

    /// <summary>
    /// Tests bit 2 of the layout flag word and leaves the word unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlagTwo(Layout.LayoutFlags* flags)
    {
        int state;
        state = (*(int*)flags & 2u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasLayoutFlagEight(Layout.LayoutFlags* flags)
    {
        int state;
        state = (*(int*)flags & 8u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Installs a head pointer in a context node. The child handle at byte offset 4 is reset to the
    /// null tail pointer first, so nothing derived from the previous head survives. The head
    /// pointer is then stored in the holder at offset 0. The paint mode is chosen afterwards from
    /// whether that holder is non-null, so passing null leaves the node in PaintMode.None.
    /// </summary>
    internal static unsafe void SetHeadPointer(NativeBlocks.ContextNode* node, HeadPointer* headPointer)
    {
        ReplaceChildHandle((Holders.ChildHandle*)((nint)node + 4), NullTailPointer());
        ReplaceOwnerHandle((Holders.HeadPointerHolder*)node, headPointer);
        NativeBlocks.Painter.PaintMode mode;
        mode = HasOwnerHandle((Holders.HeadPointerHolder*)node) ? NativeBlocks.Painter.PaintMode.Owned : NativeBlocks.Painter.PaintMode.None;
        SetPaintMode(node, mode);
    }

    internal static unsafe void SetFlagOne(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        *(int*)flags |= 1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlagOne(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        int state;
        state = (*(int*)flags & 1u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetFlagTwo(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        *(int*)flags |= 2;
    }

    internal static unsafe void ClearFlagTwo(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        *(int*)flags &= -3;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasFlagTwoState(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        int state;
        state = (*(int*)flags & 2u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Unlike the SetFlag helpers, this overwrites the whole state word, so any bits set before are
    /// lost and only 4 remains.
    /// </summary>
    internal static unsafe void SetStateFour(NativeBlocks.ValueBlock.StateFlags* flags)
    {
        *(int*)flags = 4;
    }

    /// <summary>
    /// Stores value as the entire flag word and returns the same pointer so the call can be
    /// chained.
    /// </summary>
    internal static unsafe NativeBlocks.ValueBlock.StateFlags* AssignStateFlags(NativeBlocks.ValueBlock.StateFlags* flags, uint value)
    {
        *(int*)flags = (int)value;
        return flags;
    }

    /// <summary>
    /// -9 is the complement of 8, so only that bit is cleared.
    /// </summary>
    internal static unsafe void ClearBrushFlagEight(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token &= -9;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBrushFlagEight(NativeBlocks.NativeBlock.NativeToken* token)
    {
        int state;
        state = (*(int*)token & 8u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetBrushFlagThirtyTwo(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token |= 32;
    }

    internal static unsafe void SetBrushFlagOneTwentyEight(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token |= 128;
    }

    /// <summary>
    /// -129 is the complement of 128, so only bit 128 is cleared and the other bits are kept.
    /// </summary>
    internal static unsafe void ClearBrushFlagOneTwentyEight(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token &= -129;
    }

    internal static unsafe void SetBrushFlagTwoThousandFortyEight(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token |= 2048;
    }

    /// <summary>
    /// -769 is the complement of 768 (256 + 512), so the result is the token word with bits 256 and
    /// 512 cleared. For example, 0x3FF becomes 0x0FF. The stored token is not modified.
    /// </summary>
    internal static unsafe uint GetMaskedFlags(NativeBlocks.NativeBlock.NativeToken* token)
    {
        uint result;
        result = (uint)(*(int*)token & -769);
        return result;
    }

    /// <summary>
    /// Delegates the copy to AssignNativeBlock and returns target, in the style of an assignment
    /// operator.
    /// </summary>
    internal static unsafe NativeBlocks.NativeBlock* CopyBrush(NativeBlocks.NativeBlock* target, NativeBlocks.NativeBlock* source)
    {
        AssignNativeBlock(target, source);
        NativeBlocks.NativeBlock* result;
        result = target;
        return result;
    }

    /// <summary>
    /// Writes a header followed by image bits into output. GetBitsChecked is first called with a
    /// null buffer to learn the required size. The header is then written at the start of output,
    /// and the bits are fetched again with that size into output + 22, directly after the header
    /// area. The caller must supply at least 22 + size bytes.
    /// </summary>
    internal static unsafe void WritePlaceableImage(HeadPointer* headPointer, ExtraInfo* info, int value, byte* output)
    {
        uint size;
        size = GetBitsChecked(headPointer, 0u, null);
        WriteHeaderFromInfo((HeaderBlock*)output, info, (uint)value);
        GetBitsChecked(headPointer, size, (void*)((nint)output + 22));
    }

    /// <summary>
    /// Wraps GetBits with two checks. In size-query mode (null output), a count of zero raises
    /// 50532864. In copy mode, any count other than the requested size raises 50532865. If neither
    /// check raises, the count from GetBits is returned.
    /// </summary>
    internal static unsafe uint GetBitsChecked(HeadPointer* headPointer, uint size, void* output)
    {
        uint count;
        uint result;
        count = GetBits(headPointer, size, output);
        if (output == null)
        {
            if (count <= 0u)
                RaiseError(50532864u);
        }
        else
        {
            if (count != size)
                RaiseError(50532865u);
        }
        result = count;
        return result;
    }

    /// <summary>
    /// Scans the record stream after the header for the first record whose function word is 524.
    /// That record's two parameter words are scaled into the two ints of bounds. Returns false,
    /// with both ints left at 0, if no such record is reached.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryReadWindowExtent(Header* header, BoundsBuffer* bounds)
    {
        uint offset, length;
        Node* record;
        uint total;
        uint next;
        bool found;
        found = false;
        *(int*)bounds = 0;
        *(int*)((nint)bounds + 4) = 0;
        // The header stores the total size and the header size in 16-bit words, so both are
        // doubled to get byte counts. Both must be at least 18 bytes, otherwise the scan is
        // skipped.
        total = (uint)(*(int*)((nint)header + 6) * 2);
        offset = *(ushort*)((nint)header + 2) * 2u;
        if (offset >= 18u && total >= 18u)
        {
            while (!found && offset < total)
            {
                record = (Node*)((nint)header + (int)offset);
                // Fewer than 8 bytes remaining cannot hold a record, so the walk stops here rather
                // than reading past the end.
                length = total - offset;
                if (length < 8u)
                    break;
                // A record's first int is its own length in words. Anything under 6 bytes, or a
                // record that would end beyond total, stops the walk, so a corrupt length cannot
                // loop forever or overrun.
                length = (uint)(*(int*)record * 2);
                if (length < 6u)
                    break;
                next = offset + length;
                if (next > total)
                    break;
                // The word at offset 8 goes to the first int of bounds and the word at offset 6 to
                // the second. Each is scaled by 300/2540; for example, 2540 becomes 300 and 1000
                // becomes 118 after MulDiv rounding.
                if (*(ushort*)((nint)record + 4) == 524)
                {
                    *(int*)bounds = MulDiv(*(ushort*)((nint)record + 8), 300, 2540);
                    *(int*)((nint)bounds + 4) = MulDiv(*(ushort*)((nint)record + 6), 300, 2540);
                    found = true;
                }
                offset = next;
            }
        }

        bool result;
        result = found;
        return result;
    }

    /// <summary>
    /// Plays one metafile record; objectCount is the number of entries in the object table.
    /// </summary>
    internal static unsafe int DispatchRecord(Block* block, Element* objects, Node* record, int objectCount, int reserved)
    {
        // handled stays 1 for every record except one case below, where the default player is
        // bypassed and 0 is reported to the caller.
        int function, handled;
        handled = 1;
        function = *(ushort*)((nint)record + 4);
        switch (function)
        {
            case 564:
                // The object index is the first parameter word. Indices at or beyond objectCount
                // are ignored without error. A valid index selects the 4-byte table entry at
                // objects + index * 4.
                if (*(ushort*)((nint)record + 6) < objectCount)
                    SelectObjectEntry(block, *(int*)((nint)objects + *(ushort*)((nint)record + 6) * 4), 1);
                break;
            case 38:
            case 1062:
                // For functions 38 and 1062, a first parameter word of 9 skips playback and
                // returns 0. Function 1574 with the same word also skips playback, but still
                // returns 1.
                if (*(ushort*)((nint)record + 6) == 9)
                    handled = 0;
                else
                    PlayDefaultRecord(block, objects, record, (uint)objectCount);
                break;
            case 1574:
                if (*(ushort*)((nint)record + 6) != 9)
                    PlayDefaultRecord(block, objects, record, (uint)objectCount);
                break;
            default:
                PlayDefaultRecord(block, objects, record, (uint)objectCount);
                break;
        }

        int result;
        result = handled;
        return result;
    }

    /// <summary>
    /// Same replace-and-release rule as ReplaceHandle, applied to head pointers. The previous
    /// pointer goes to ReleaseHeadPointer unless it equals the new one or is null.
    /// </summary>
    internal static unsafe Holders.HeadPointerHolder* ReplaceOwnerHandle(Holders.HeadPointerHolder* holder, HeadPointer* headPointer)
    {
        if (!(*(int*)holder == (nint)headPointer) && !(*(int*)holder == (nint)NullHeadPointer()))
            ReleaseHeadPointer(*(HeadPointer**)holder);
        *(HeadPointer**)holder = headPointer;
        Holders.HeadPointerHolder* result;
        result = holder;
        return result;
    }

    /// <summary>
    /// Moves ownership out of the holder: it returns the stored pointer and leaves null behind. A
    /// later ReplaceOwnerHandle on this holder therefore will not release the pointer that was
    /// taken.
    /// </summary>
    internal static unsafe HeadPointer* TakeOwnerHandle(Holders.HeadPointerHolder* holder)
    {
        HeadPointer* result;
        HeadPointer* current;
        current = *(HeadPointer**)holder;
        *(HeadPointer**)holder = NullHeadPointer();
        result = current;
        return result;
    }

    internal static unsafe Block* GetBlock(Holders.ResourceRef* reference)
    {
        Block* result;
        result = *(Block**)reference;
        return result;
    }

    /// <summary>
    /// Like TakeOwnerHandle, but for a block reference: it returns the block and resets the slot to
    /// NullEntry, so the caller becomes responsible for the block.
    /// </summary>
    internal static unsafe Block* TakeBlock(Holders.ResourceRef* reference)
    {
        Block* result;
        Block* current;
        current = *(Block**)reference;
        *(Block**)reference = NullEntry();
        result = current;
        return result;
    }

    /// <summary>
    /// Releases the old block through ReleaseBlock only when it is neither the incoming block nor
    /// the null entry, then stores the new one.
    /// </summary>
    internal static unsafe Holders.ResourceHandle* ReplaceResourceHandle(Holders.ResourceHandle* handle, Block* block)
    {
        if (!(*(int*)handle == (nint)block) && !(*(int*)handle == (nint)NullEntry()))
            ReleaseBlock(*(Block**)handle);
        *(Block**)handle = block;
        Holders.ResourceHandle* result;
        result = handle;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasResourceHandle(Holders.ResourceHandle* handle)
    {
        int state;
        state = *(int*)handle == (nint)NullEntry() ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Exact negation of HasResourceHandle.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsResourceHandleEmpty(Holders.ResourceHandle* handle)
    {
        int state;
        state = (uint)(int)*(int*)handle == (nint)NullEntry() ? 1 : 0;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Computes value * numerator * denominator / (resolution * 100), with MulDiv doing the final
    /// multiply-divide and rounding to nearest. For example, value 200, resolution 100, numerator
    /// 254 and denominator 1 give MulDiv(50800, 1, 10000) = 5.
    /// </summary>
    internal static int ScaleByResolution(int value, int resolution, int numerator, int denominator)
    {
        int result;
        result = MulDiv(value * numerator, denominator, resolution * 100);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagEight(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 8u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagSixteen(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 16;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagSixteen(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 16u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagOneTwentyEight(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 128;
    }

    internal static unsafe void ClearTokenFlagTwoFiftySix(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags &= -257;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagTwoFiftySix(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 256u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagFiveTwelve(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 512;
    }

    internal static unsafe void SetTokenFlagOneThousandTwentyFour(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 1024;
    }

    /// <summary>
    /// Advances the bit reader by count bits. The counter at offset 372 drops by count while the
    /// bit offset at 376 grows by count. Whole bytes are then moved into the byte pointer at 352
    /// and the bit offset is reduced modulo 8. For example, bit offset 6 plus 3 bits gives 9, which
    /// moves the pointer one byte on and leaves a bit offset of 1.
    /// </summary>
    internal static unsafe void ConsumeBits(Decoding.Tokenizer* tokenizer, uint count)
    {
        *(int*)((nint)tokenizer + 372) = *(int*)((nint)tokenizer + 372) - (int)count;
        *(int*)((nint)tokenizer + 376) = *(int*)((nint)tokenizer + 376) + (int)count;
        *(int*)((nint)tokenizer + 352) = *(int*)((nint)tokenizer + 352) + (int)((uint)*(int*)((nint)tokenizer + 376) / 8u);
        *(int*)((nint)tokenizer + 376) = *(int*)((nint)tokenizer + 376) & 7;
    }

    internal static unsafe void ClearRunState(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 1472) = 0;
    }

    /// <summary>
    /// Passes the running position at offset 1456 and the colour mode at offset 1492 (0 while
    /// reading white, 1 while reading black in DecodeRowRuns) to AppendRun.
    /// </summary>
    internal static unsafe void FlushRun(Decoding.Tokenizer* tokenizer)
    {
        AppendRun(tokenizer, (uint)*(int*)((nint)tokenizer + 1456), (Decoding.Mode)(*(int*)((nint)tokenizer + 1492)));
    }

    /// <summary>
    /// Counts one more line. Once the unsigned count at 360 reaches the limit at 356, OnLineLimit
    /// runs, but only while token flag 8 is set. It runs again on every later line, since the count
    /// keeps rising past the limit.
    /// </summary>
    internal static unsafe void AdvanceLine(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 360) = *(int*)((nint)tokenizer + 360) + 1;
        if ((uint)*(int*)((nint)tokenizer + 360) >= (uint)*(int*)((nint)tokenizer + 356) && HasTokenFlagEight((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)))
            OnLineLimit(tokenizer);
    }

    /// <summary>
    /// Steps the segment base at 348 forward by the stride at 368 and restarts the byte pointer
    /// there at bit 0. It then decrements the countdown at 308 and returns whether segments remain.
    /// The decode loops stop when the countdown reaches 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MoveToNextSegment(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 348) = *(int*)((nint)tokenizer + 348) + *(int*)((nint)tokenizer + 368);
        *(int*)((nint)tokenizer + 352) = *(int*)((nint)tokenizer + 348);
        *(int*)((nint)tokenizer + 376) = 0;
        *(int*)((nint)tokenizer + 308) = *(int*)((nint)tokenizer + 308) - 1;
        int state;
        state = *(int*)((nint)tokenizer + 308) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Forces the countdown to 1, so the next MoveToNextSegment takes it to 0 and ends the loop. If
    /// nothing was read in this segment (the byte pointer still equals the base) and at least one
    /// line was counted, the line added by AdvanceLine is taken back.
    /// </summary>
    internal static unsafe void FinishSegment(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 308) = 1;
        if (*(int*)((nint)tokenizer + 360) != 0 && *(int*)((nint)tokenizer + 348) == *(int*)((nint)tokenizer + 352))
            *(int*)((nint)tokenizer + 360) = *(int*)((nint)tokenizer + 360) - 1;
    }

    /// <summary>
    /// The byte at offset 280 decides whether DecodeMixedRows uses DecodeRowRuns (nonzero) or
    /// DecodeRow (zero).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSingleByteMode(Decoding.Tokenizer* tokenizer)
    {
        int state;
        state = *(byte*)((nint)tokenizer + 280) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Decodes one row per segment, each preceded by a sync code unless token flag 256 says it was
    /// already consumed. A sync status of -3 proceeds to the row. A status of -2 ends decoding
    /// quietly, and any other status raises 5319. Flag 256 is cleared before each row so the next
    /// segment reads its own sync code.
    /// </summary>
    internal static unsafe void DecodeMixedRows(Decoding.Tokenizer* tokenizer)
    {
        do
        {
            if (!HasTokenFlagTwoFiftySix((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)))
            {
                int status;
                status = ReadSyncCode(tokenizer);
                if (status != -3)
                {
                    if (status != -2)
                        RaiseError(5319u);
                    break;
                }
            }

            if (!HasMoreInput(tokenizer))
                break;
            AdvanceLine(tokenizer);
            *(int*)((nint)tokenizer + 372) = *(int*)((nint)tokenizer + 40);
            ClearTokenFlagTwoFiftySix((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252));
            if (IsSingleByteMode(tokenizer))
                DecodeRowRuns(tokenizer);
            else
                DecodeRow(tokenizer);
        } while (MoveToNextSegment(tokenizer));
    }

    /// <summary>
    /// Walks a binary code tree one input bit at a time until it lands on a node whose first int is
    /// nonzero. It then returns that node's int at offset 4. A 1 bit follows the child pointer
    /// stored at offset 4, while a 0 bit moves to the node laid out 8 bytes further on. Input
    /// running out at any step returns -2, even in the middle of a code.
    /// </summary>
    internal static unsafe int ReadCode(Decoding.Tokenizer* tokenizer, Decoding.TokenNode* node)
    {
        int code;
        while (true)
        {
            if (!HasMoreInput(tokenizer))
                return -2;
            // The next input bit, most significant first, picks the branch and is consumed.
            if ((*(byte*)*(int*)((nint)tokenizer + 352) >> (7 - *(int*)((nint)tokenizer + 376)) & 1) != 0)
                node = (Decoding.TokenNode*)*(int*)((nint)node + 4);
            else
                node = (Decoding.TokenNode*)((nint)node + 8);
            ConsumeBits(tokenizer, 1u);
            if (*(int*)node != 0)
                break;
        }

        int result;
        result = code = *(int*)((nint)node + 4);
        return result;
    }

    internal static unsafe void DisposeCursor(Reader* reader, Decoding.Cursor* cursor)
    {
        FreeMemory((void*)cursor);
    }

    internal static unsafe NativeRecords.NativePatch* InitPatch(NativeRecords.NativePatch* patch)
    {
        return patch;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRecords.NativePatch* AssignPatch(NativeRecords.NativePatch* target, NativeRecords.NativePatch* source)
    {
        return target;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagOneTwentyEight(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 128u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagTwoFiftySix(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 256;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagFiveTwelve(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 512u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagOneThousandTwentyFour(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 1024u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Decodes one row per segment by alternating white and black runs until a run reader returns a
    /// negative status. Statuses -4 and -3 simply go on to the next segment. A status of -2 calls
    /// FinishSegment, so the loop condition then returns false and decoding stops. Any other
    /// negative status raises 5319.
    /// </summary>
    internal static unsafe void DecodeAllRows(Decoding.Tokenizer* tokenizer)
    {
        do
        {
            AdvanceLine(tokenizer);
            *(int*)((nint)tokenizer + 372) = *(int*)((nint)tokenizer + 40);
            *(int*)((nint)tokenizer + 276) = 0;
            int status;
            while (true)
            {
                if ((status = ReadWhiteRun(tokenizer)) < 0)
                    break;
                if ((status = ReadBlackRun(tokenizer)) < 0)
                    break;
            }

            if (status != -4 && status != -3)
            {
                if (status == -2)
                    FinishSegment(tokenizer);
                else
                    RaiseError(5319u);
            }
        } while (MoveToNextSegment(tokenizer));
    }

    /// <summary>
    /// Like DecodeAllRows, but a row that ends with -3 before any of the counter at 372 was used up
    /// is decoded once more. On that repeat AdvanceLine is skipped, so the line is not counted
    /// twice.
    /// </summary>
    internal static unsafe void DecodeRowsWithRetry(Decoding.Tokenizer* tokenizer)
    {
        int status;
        uint retries = 0u;
        while (true)
        {
            if (retries == 0u)
                AdvanceLine(tokenizer);
            *(int*)((nint)tokenizer + 372) = *(int*)((nint)tokenizer + 40);
            while (true)
            {
                if ((status = ReadWhiteRun(tokenizer)) < 0)
                    break;
                if ((status = ReadBlackRun(tokenizer)) < 0)
                    break;
            }

            if (status == -3)
            {
                // retries++ is tested before it increments. The first such -3 sees 0 and retries,
                // while a second sees 1 and is downgraded to -4, moving to the next segment.
                // retries is reset to 0 after each successful segment move.
                if (*(int*)((nint)tokenizer + 372) == *(int*)((nint)tokenizer + 40) && retries++ == 0u)
                    continue;
                status = -4;
            }

            if (status == -4)
            {
                if (!MoveToNextSegment(tokenizer))
                    break;
                retries = 0u;
            }
            else
            {
                // On -2 the segment is finished and the countdown at 308 is set to 0 directly,
                // because the loop exits here without calling MoveToNextSegment.
                if (status == -2)
                {
                    FinishSegment(tokenizer);
                    *(int*)((nint)tokenizer + 308) = 0;
                    break;
                }

                RaiseError(5319u);
            }
        }
    }

    /// <summary>
    /// Decodes one row as alternating runs, tracking the pixel position at 1456 and the current
    /// colour at 1492. For each nonzero run, FlushRun is called before the length is added, so
    /// AppendRun sees the run's start position. For example, runs of 3 white then 5 black call
    /// AppendRun(0, white) and then AppendRun(3, black), leaving the position at 8. Zero-length
    /// runs append nothing.
    /// </summary>
    internal static unsafe void DecodeRowRuns(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 1456) = 0;
        ClearRunState(tokenizer);
        int status;
        while (true)
        {
            *(int*)((nint)tokenizer + 1492) = 0;
            if ((status = ReadWhiteRun(tokenizer)) < 0)
                break;
            if (status != 0)
            {
                FlushRun(tokenizer);
                *(int*)((nint)tokenizer + 1456) = *(int*)((nint)tokenizer + 1456) + status;
            }

            *(int*)((nint)tokenizer + 1492) = 1;
            if ((status = ReadBlackRun(tokenizer)) < 0)
                break;
            if (status != 0)
            {
                FlushRun(tokenizer);
                *(int*)((nint)tokenizer + 1456) = *(int*)((nint)tokenizer + 1456) + status;
            }
        }

        // A normal row end (-4 or -3) flushes once more at the final position with whichever
        // colour was read last, then calls FinishRow. End of input (-2) finishes the segment
        // instead, and other statuses raise 5319.
        if (status == -4 || status == -3)
        {
            FlushRun(tokenizer);
            FinishRow(tokenizer);
        }
        else
        {
            if (status == -2)
                FinishSegment(tokenizer);
            else
                RaiseError(5319u);
        }
    }

    /// <summary>
    /// Zeroes the six consecutive ints from offset 1504 through 1524.
    /// </summary>
    internal static unsafe void ClearCounters(Decoding.Tokenizer* tokenizer)
    {
        *(int*)((nint)tokenizer + 1504) = 0;
        *(int*)((nint)tokenizer + 1508) = 0;
        *(int*)((nint)tokenizer + 1512) = 0;
        *(int*)((nint)tokenizer + 1516) = 0;
        *(int*)((nint)tokenizer + 1520) = 0;
        *(int*)((nint)tokenizer + 1524) = 0;
    }

    internal static unsafe void DisposeScanner(Writer* writer, Decoding.Scanner* scanner)
    {
        FreeMemory((void*)scanner);
    }

    internal static unsafe NativeRecords.NativeSpan* InitSpan(NativeRecords.NativeSpan* span)
    {
        return span;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRecords.NativeSpan* AssignSpan(NativeRecords.NativeSpan* target, NativeRecords.NativeSpan* source)
    {
        return target;
    }

    internal static unsafe void ClearTokenFlagTwo(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags &= -3;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagTwo(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 2u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagFour(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 4u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagEight(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 8;
    }

    /// <summary>
    /// -289 is the complement of 288 (32 + 256), so both of those bits are cleared at once and the
    /// rest are kept.
    /// </summary>
    internal static unsafe void ClearTokenFlagsThirtyTwoAndTwoFiftySix(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags &= -289;
    }

    internal static unsafe Decoding.Tokenizer.TokenFlags* ClearTokenFlags(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags = 0;
        return flags;
    }

    /// <summary>
    /// Copies the 32-bit word pointed to by value into the flag word and returns the flag pointer.
    /// </summary>
    internal static unsafe Decoding.Tokenizer.TokenFlags* AssignTokenFlags(Decoding.Tokenizer.TokenFlags* flags, uint* value)
    {
        *(int*)flags = *(int*)value;
        Decoding.Tokenizer.TokenFlags* result;
        result = flags;
        return result;
    }

    /// <summary>
    /// Raises 5309 when value exceeds the limit at offset 260. A value equal to the limit is
    /// accepted, and the comparison is unsigned.
    /// </summary>
    internal static unsafe void EnsureWithinLimit(Decoding.Tokenizer* tokenizer, uint value)
    {
        if (value > (uint)*(int*)((nint)tokenizer + 260))
            RaiseError(5309u);
    }

    internal static unsafe void ComputeLayoutMetrics(Decoding.Tokenizer* tokenizer)
    {
        SetRowWidth(tokenizer, (uint)*(int*)((nint)tokenizer + 76));
    }

    /// <summary>
    /// Parses entries until ParseNextEntry reports success, then derives defaults. Token flag 2
    /// enables recovery: on a failure, flag 2 is cleared, the entry is skipped, and TryRecover is
    /// tried, with the failing status raised only if recovery fails. Without flag 2, the first
    /// failure is raised at once.
    /// </summary>
    internal static unsafe void LayoutPass(Decoding.Tokenizer* tokenizer)
    {
        uint status;
        status = 0u;
        BeginLayout(tokenizer);
        while (true)
        {
            status = ParseNextEntry(tokenizer);
            if (status == 0u)
            {
                // A success while flag 2 is still set and the field at 72 equals 4 is not
                // accepted. It is treated as failure 5309 and goes through the recovery path.
                if (!HasTokenFlagTwo((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)) || *(int*)((nint)tokenizer + 72) != 4)
                    break;
                status = 5309u;
            }

            if (!HasTokenFlagTwo((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)))
                RaiseError(status);
            ClearTokenFlagTwo((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252));
            SkipEntry(tokenizer);
            if (!TryRecover(tokenizer, 0u))
                RaiseError(status);
        }

        // The field at 104 falls back to the value at 44 when it is -1 or 0, or whenever the field
        // at 92 is 1.
        if (*(int*)((nint)tokenizer + 104) == -1 || *(int*)((nint)tokenizer + 92) == 1 || *(int*)((nint)tokenizer + 104) == 0)
            *(int*)((nint)tokenizer + 104) = *(int*)((nint)tokenizer + 44);
        ComputeLayoutMetrics(tokenizer);
        // A resolution with a zero denominator gives 0 here, and so the default below.
        if (*(int*)((nint)tokenizer + 168) == 3)
        {
            *(int*)((nint)tokenizer + 240) = *(int*)((nint)tokenizer + 128) == 0 ? 0 : (int)((uint)(*(int*)((nint)tokenizer + 124) * 254) / (uint)(*(int*)((nint)tokenizer + 128) * 100));
            *(int*)((nint)tokenizer + 244) = *(int*)((nint)tokenizer + 136) == 0 ? 0 : (int)((uint)(*(int*)((nint)tokenizer + 132) * 254) / (uint)(*(int*)((nint)tokenizer + 136) * 100));
        }
        else
        {
            *(int*)((nint)tokenizer + 240) = *(int*)((nint)tokenizer + 128) == 0 ? 0 : (int)((uint)*(int*)((nint)tokenizer + 124) / (uint)*(int*)((nint)tokenizer + 128));
            *(int*)((nint)tokenizer + 244) = *(int*)((nint)tokenizer + 136) == 0 ? 0 : (int)((uint)*(int*)((nint)tokenizer + 132) / (uint)*(int*)((nint)tokenizer + 136));
        }

        // Any resolution that came out as 0 is replaced by 96, independently for each axis.
        if (*(int*)((nint)tokenizer + 240) == 0)
            *(int*)((nint)tokenizer + 240) = 96;
        if (*(int*)((nint)tokenizer + 244) == 0)
            *(int*)((nint)tokenizer + 244) = 96;
    }

    /// <summary>
    /// Copies the number of bytes held at offset 296 from the source pointer at 268 to the address
    /// at 348, then advances 348 past them. The source pointer is not advanced, and 348 is the same
    /// base that MoveToNextSegment moves.
    /// </summary>
    internal static unsafe void AdvanceLayoutOffset(Decoding.Tokenizer* tokenizer)
    {
        CopyMemory(*(int*)((nint)tokenizer + 348), *(int*)((nint)tokenizer + 268), (uint)*(int*)((nint)tokenizer + 296));
        *(int*)((nint)tokenizer + 348) = *(int*)((nint)tokenizer + 348) + *(int*)((nint)tokenizer + 296);
    }

    /// <summary>
    /// Runs DestroyTokenizer and then frees the tokenizer's memory only when bit 1 of flags is set.
    /// The same pointer is returned in both cases, so after a freeing call it must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* AllocateLayoutBlock(Decoding.Tokenizer* tokenizer, uint flags)
    {
        DestroyTokenizer(tokenizer);
        if ((flags & 1u) != 0u)
            FreeObject((void*)tokenizer);
        void* result;
        result = (void*)tokenizer;
        return result;
    }

    /// <summary>
    /// Returns the buffer and resets the reference to NullBuffer, transferring ownership to the
    /// caller.
    /// </summary>
    internal static unsafe Buffer* TakeBuffer(Holders.BufferRef* reference)
    {
        Buffer* result;
        Buffer* current;
        current = *(Buffer**)reference;
        *(Buffer**)reference = NullBuffer();
        result = current;
        return result;
    }

    internal static unsafe void SetTokenFlagOne(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasTokenFlagOne(Decoding.Tokenizer.TokenFlags* flags)
    {
        int state;
        state = (*(int*)flags & 1u) == 0 ? 0 : 1;
        bool result;
        result = state != 0;
        return result;
    }

    internal static unsafe void SetTokenFlagTwo(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 2;
    }

    internal static unsafe void SetTokenFlagFour(Decoding.Tokenizer.TokenFlags* flags)
    {
        *(int*)flags |= 4;
    }

    /// <summary>
    /// Overwrites the output offset at 264, whereas AddOutputOffset below adds to it.
    /// </summary>
    internal static unsafe void SetOutputOffset(Decoding.Tokenizer* tokenizer, uint value)
    {
        *(int*)((nint)tokenizer + 264) = (int)value;
    }

    internal static unsafe void AddOutputOffset(Decoding.Tokenizer* tokenizer, uint value)
    {
        *(int*)((nint)tokenizer + 264) = *(int*)((nint)tokenizer + 264) + (int)value;
    }

    /// <summary>
    /// Points the tokenizer at a new input: the source pointer goes to 268 and the length to 300.
    /// The int at 276 and the byte at 272 are reset to 0 so no state carries over from a previous
    /// source.
    /// </summary>
    internal static unsafe void InitializeSource(Decoding.Tokenizer* tokenizer, byte* source, uint length)
    {
        *(byte**)((nint)tokenizer + 268) = source;
        *(int*)((nint)tokenizer + 300) = (int)length;
        *(int*)((nint)tokenizer + 276) = 0;
        *(sbyte*)((nint)tokenizer + 272) = 0;
    }

    /// <summary>
    /// Rewrites the value of the directory entry found at the offset held at 220 (offset 0 means
    /// there is none). The entry is located from the base at 256, with tag word at 0, type word at
    /// 2 and value at 8. The rewrite only happens if the entry's tag reads 257. It then gets type 4
    /// and the value from offset 44.
    /// </summary>
    internal static unsafe void PatchTag257Value(Decoding.Tokenizer* tokenizer)
    {
        Decoding.Record* entry;
        byte* bytes;
        ushort high;
        ushort low;
        if (*(int*)((nint)tokenizer + 220) == 0)
            return;
        entry = (Decoding.Record*)(*(byte**)((nint)tokenizer + 256) + *(int*)((nint)tokenizer + 220));
        // With token flag 1 set, the entry is in swapped byte order, so the tag is compared after
        // exchanging its two bytes. The type is written as 1024, which is 4 with its bytes
        // exchanged. The value is stored with each 16-bit half byte-swapped and the halves
        // exchanged. On a little-endian host, 0x00010203 is therefore stored as 0x03020100, which
        // puts the bytes 00 01 02 03 in memory.
        if (HasTokenFlagOne((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)))
        {
            bytes = (byte*)entry;
            if ((uint)((byte)((byte)(*(ushort*)bytes >>> 8 & 255) & 255) | (byte)((byte)(*(ushort*)bytes & 255) & 255) << 8) != 257)
                return;
            *(short*)((nint)bytes + 2) = 1024;
            high = (ushort)((byte)((byte)((ushort)(*(int*)((nint)tokenizer + 44) >>> 16 & 65535) >>> 8 & 255) & 255) | (byte)((byte)((ushort)(*(int*)((nint)tokenizer + 44) >>> 16 & 65535) & 255) & 255) << 8);
            low = (ushort)((byte)((byte)((ushort)(*(int*)((nint)tokenizer + 44) & 65535) >>> 8 & 255) & 255) | (byte)((byte)((ushort)(*(int*)((nint)tokenizer + 44) & 65535) & 255) & 255) << 8);
            *(int*)((nint)bytes + 8) = high | low << 16;
            return;
        }

        // Without flag 1, the tag, type and value are compared and written in native order.
        bytes = (byte*)entry;
        if ((uint)(ushort)(*(ushort*)bytes & 65535u) != 257u)
            return;
        *(short*)((nint)bytes + 2) = 4;
        *(int*)((nint)bytes + 8) = *(int*)((nint)tokenizer + 44);
    }

    /// <summary>
    /// Same procedure as PatchTag257Value, but for the entry whose offset is held at 224 and whose
    /// tag is 292. The value written comes from offset 160.
    /// </summary>
    internal static unsafe void PatchTag292Value(Decoding.Tokenizer* tokenizer)
    {
        Decoding.Record* entry;
        byte* bytes;
        ushort high;
        ushort low;
        if (*(int*)((nint)tokenizer + 224) == 0)
            return;
        entry = (Decoding.Record*)(*(byte**)((nint)tokenizer + 256) + *(int*)((nint)tokenizer + 224));
        if (HasTokenFlagOne((Decoding.Tokenizer.TokenFlags*)((nint)tokenizer + 252)))
        {
            bytes = (byte*)entry;
            if ((uint)((byte)((byte)(*(ushort*)bytes >>> 8 & 255) & 255) | (byte)((byte)(*(ushort*)bytes & 255) & 255) << 8) != 292)
                return;
            *(short*)((nint)bytes + 2) = 1024;
            high = (ushort)((byte)((byte)((ushort)(*(int*)((nint)tokenizer + 160) >>> 16 & 65535) >>> 8 & 255) & 255) | (byte)((byte)((ushort)(*(int*)((nint)tokenizer + 160) >>> 16 & 65535) & 255) & 255) << 8);
            low = (ushort)((byte)((byte)((ushort)(*(int*)((nint)tokenizer + 160) & 65535) >>> 8 & 255) & 255) | (byte)((byte)((ushort)(*(int*)((nint)tokenizer + 160) & 65535) & 255) & 255) << 8);
            *(int*)((nint)bytes + 8) = high | low << 16;
            return;
        }

        bytes = (byte*)entry;
        if ((uint)(ushort)(*(ushort*)bytes & 65535u) != 292u)
            return;
        *(short*)((nint)bytes + 2) = 4;
        *(int*)((nint)bytes + 8) = *(int*)((nint)tokenizer + 160);
    }

    /// <summary>
    /// Packs the low 16 bits of each argument into one word, so MakeLong(1, 2) gives 0x00010002.
    /// Higher bits of either argument are discarded.
    /// </summary>
    internal static uint MakeLong(uint high, uint low)
    {
        uint result;
        result = (ushort)(low & 65535u) | (uint)(ushort)(high & 65535u) << 16;
        return result;
    }

    /// <summary>
    /// Accepts only 'A' through 'Z' (65 to 90).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsUpperAsciiLetter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char value)
    {
        int state;
        state = value >= 65u && value <= 90u ? 1 : 0;
        bool result;
        result = state != 0;
        return result;
    }

    /// <summary>
    /// Adds 32 unconditionally, which is a correct lowercase mapping only for 'A' through 'Z'.
    /// Other characters are shifted too, for example '1' becomes 'Q', so callers must test
    /// IsUpperAsciiLetter first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static char ToLowerAsciiLetter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char value)
    {
        char result;
        result = (char)(value + 32u);
        return result;
    }

    /// <summary>
    /// Converts the buffer's raw value to an index and moves the buffer's position there only if
    /// the index lies in [0, length). The index is returned in every case, so a negative or
    /// too-large result comes back with the position unchanged and must be checked by the caller.
    /// </summary>
    internal static unsafe int ReadCount(NativeRecords.Buffer* buffer)
    {
        int count, result;
        int length = (int)GetLength(buffer);
        count = ToIndex(GetRawValue(buffer));
        if (count >= 0 && count < length)
            SetPosition(buffer, (uint)count);
        result = count;
        return result;
    }
}
