/*
 * Thin wrappers over native helpers manage raw memory, handles, header blocks, flag words, slots,
 * locks and small vectors, all addressed through raw pointers and fixed byte offsets. Most release
 * and close wrappers skip null input and return 0, so callers can pass empty pointers. A 22-byte
 * header is written with a fixed marker and an XOR checksum and is later checked by
 * ValidateHeader. Lock calls take a useShared switch: true routes them to the lockable held in
 * sharedLock, and false routes them to the Core functions. Vectors keep begin, end and
 * capacity-end pointers at offsets 12, 16 and 20, and cursors keep their position at offset 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when QueryState(0) reports 0 or 1; any other code counts as invalid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStateValid()
    {
        int num;
        bool flag = true;
        num = QueryState(0);
        switch (num)
        {
            case 0:
                break;
            case 1:
                break;
            default:
                flag = false;
                break;
        }
        bool result = flag;
        return result;
    }

    internal static void ResetState()
    {
        ResetStateCore();
    }

    /// <summary>
    /// Allocates through AllocateRaw and reports a null result through ReportOutOfMemory. If that
    /// report returns normally, the null pointer is still passed back to the caller.
    /// </summary>
    internal static unsafe void* AllocateMemory(uint size, uint flags)
    {
        void* ptr = AllocateRaw(size, flags);
        if (ptr == null)
        {
            ReportOutOfMemory();
        }

        void* result = ptr;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBlockValid(void* block, uint size)
    {
        return CheckBlock(block, size);
    }

    internal static unsafe void* AllocateRegion(uint size, uint flags)
    {
        return AllocateRegionCore(size, flags);
    }

    internal static unsafe void* FreeHandle(void* handle)
    {
        return FreeHandleCore(handle);
    }

    internal static unsafe void* OpenHandle(void* handle)
    {
        return OpenHandleCore(handle);
    }

    internal static unsafe int GetHandleSize(void* handle)
    {
        return GetHandleSizeCore(handle);
    }

    internal static unsafe uint GetHandleFlags(void* handle)
    {
        return GetHandleFlagsCore(handle);
    }

    internal static void ClearErrors()
    {
    }

    /// <summary>
    /// Both null and -1 are treated as having no handle, so CloseHandleCore is skipped and 0 is
    /// returned.
    /// </summary>
    internal static unsafe int CloseResource(void* handle)
    {
        int num = 0;
        if (handle != null && (nint)handle != -1)
        {
            num = CloseHandleCore(handle);
        }

        int result = num;
        return result;
    }

    /// <summary>
    /// Returns 0 for a null block and otherwise the count from GetNodeCountCore. The release
    /// wrappers below follow the same pattern and return 0 when given null.
    /// </summary>
    internal static unsafe int GetNodeCount(Block* block)
    {
        int num = 0;
        if (block != null)
        {
            num = GetNodeCountCore(block);
        }

        int result = num;
        return result;
    }

    internal static unsafe int ReleaseNative(ByteStream* stream)
    {
        int num = 0;
        if (stream != null)
        {
            num = ReleaseStream(stream);
        }

        int result = num;
        return result;
    }

    internal static unsafe int ReleaseNativeAlt(HeadPointer* head)
    {
        int num = 0;
        if (head != null)
        {
            num = ReleaseHeadPointer(head);
        }

        int result = num;
        return result;
    }

    internal static unsafe int ReleaseMemory(void* memory)
    {
        int num = 0;
        if (memory != null)
        {
            num = ReleaseMemoryCore(memory);
        }

        int result = num;
        return result;
    }

    /// <summary>
    /// XORs the header together one 16-bit word at a time. The result is order-insensitive, so
    /// swapping two words gives the same checksum.
    /// </summary>
    internal static unsafe ushort ComputeHeaderChecksum(HeaderBlock* header)
    {
        ushort result = 0;
        ushort* ptr = (ushort*)header;
        // The end pointer is 20 bytes past the start, so words 0 to 9 are covered and the checksum
        // word at byte 20 is left out of its own value.
        ushort* ptr2 = (ushort*)((nint)ptr + 20);
        do
        {
            result ^= *ptr;
            ptr++;
        }
        while (ptr != ptr2);

        return result;
    }

    /// <summary>
    /// Lays out a 22-byte header: the fixed 32-bit marker at bytes 0 to 3, the four coordinates as
    /// 16-bit values at bytes 6 to 12, the units value at byte 14 and the checksum at byte 20. Each
    /// int argument is cut to 16 bits, so for example 70000 is stored as 4464.
    /// </summary>
    internal static unsafe void WriteHeader(HeaderBlock* header, int left, int top, int right, int bottom, uint unitsPerInch)
    {
        // The zero fill leaves bytes 4 to 5 and 16 to 19 at 0. The checksum computed on the last
        // line depends on those bytes being zero.
        FillMemory((void*)header, 0, 22u);
        *(int*)header = -1698247209;
        *(short*)((nint)header + 6) = (short)left;
        *(short*)((nint)header + 8) = (short)top;
        *(short*)((nint)header + 10) = (short)right;
        *(short*)((nint)header + 12) = (short)bottom;
        *(short*)((nint)header + 14) = (short)unitsPerInch;
        *(ushort*)((nint)header + 20) = ComputeHeaderChecksum(header);
    }

    /// <summary>
    /// Accepts a buffer only if it holds at least 22 bytes and starts with the same marker that
    /// WriteHeader stores. A stored checksum of 0 is accepted as not yet computed; any other stored
    /// value must equal the recomputed XOR.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateHeader(byte* data, uint length, [MarshalAs(UnmanagedType.U1)] bool updateChecksum)
    {
        HeaderBlock* ptr;
        bool result = false;
        ushort num;
        if (length >= 22)
        {
            ptr = (HeaderBlock*)data;
            if (*(int*)ptr == -1698247209)
            {
                num = ComputeHeaderChecksum(ptr);
                // With updateChecksum true, a header whose checksum is 0 has the computed value
                // written back into the caller's buffer, so a later check compares against a real
                // checksum.
                if (*(ushort*)((nint)ptr + 20) == 0)
                {
                    if (updateChecksum)
                    {
                        *(ushort*)((nint)ptr + 20) = num;
                    }

                    result = true;
                }
                else if (num == *(ushort*)((nint)ptr + 20))
                {
                    result = true;
                }
            }
        }

        bool result2 = result;
        return result2;
    }

    /// <summary>
    /// Resets the node's head to the null head pointer, then hands the stream to the child handle
    /// at offset 4. SetPointer disposes any stream that was there before.
    /// </summary>
    internal static unsafe void AttachStream(NativeBlocks.ContextNode* node, ByteStream* stream)
    {
        AssignHead((NativePointers.HeadPointerHolder*)node, NullHeadPointer());
        SetPointer((NativePointers.ChildHandle*)((nint)node + 4), stream);
        // Paint mode follows whether the child handle now holds something other than the null
        // tail: All if it does, None if it does not.
        NativeBlocks.Painter.PaintMode val = IsTailNotNull((NativePointers.ChildHandle*)((nint)node + 4)) ? NativeBlocks.Painter.PaintMode.All : NativeBlocks.Painter.PaintMode.None;
        SetPaintMode(node, (int)val);
    }

    /// <summary>
    /// ORs every bit of source into target and returns target so the call can be chained.
    /// </summary>
    internal static unsafe NativeBlocks.NativeBlock.Flags* MergeFlags(NativeBlocks.NativeBlock.Flags* target, NativeBlocks.NativeBlock.Flags* source)
    {
        *(int*)target |= *(int*)source;
        NativeBlocks.NativeBlock.Flags* result = target;
        return result;
    }

    /// <summary>
    /// Bit 8 of the token word is toggled: OR sets it, and AND with -9 (all bits except 8) clears
    /// it. SetFlagB and SetFlagC do the same for bits 16 and 8192.
    /// </summary>
    internal static unsafe void SetFlagA(NativeBlocks.NativeBlock.NativeToken* token, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        if (enabled)
        {
            *(int*)token |= 8;
        }
        else
        {
            *(int*)token &= -9;
        }
    }

    internal static unsafe void SetFlagB(NativeBlocks.NativeBlock.NativeToken* token, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        if (enabled)
        {
            *(int*)token |= 16;
        }
        else
        {
            *(int*)token &= -17;
        }
    }

    internal static unsafe void EnableFlagB(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token |= 16;
    }

    internal static unsafe void SetFlagC(NativeBlocks.NativeBlock.NativeToken* token, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        if (enabled)
        {
            *(int*)token |= 8192;
        }
        else
        {
            *(int*)token &= -8193;
        }
    }

    /// <summary>
    /// The mask -4 has every bit set except the lowest two, so only the two-bit mode read by
    /// GetFlagMode is cleared.
    /// </summary>
    internal static unsafe void ClearLowFlags(NativeBlocks.NativeBlock.NativeToken* token)
    {
        *(int*)token &= -4;
    }

    /// <summary>
    /// Returns the low two bits of the token word, a value from 0 to 3.
    /// </summary>
    internal static unsafe uint GetFlagMode(NativeBlocks.NativeBlock.NativeToken* token)
    {
        uint result = (uint)(*(int*)token & 3);
        return result;
    }

    /// <summary>
    /// Mask 8232 is 8 | 32 | 8192. It covers the SetFlagA bit, the SetFlagC bit and bit 32.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagSet(NativeBlocks.NativeBlock.NativeToken* token)
    {
        return HasAnyFlag(token, 8232u);
    }

    internal static unsafe NativeBlocks.NativeBlock.NativeToken* MergeFlagsPtr(NativeBlocks.NativeBlock.NativeToken* token, uint* flags)
    {
        *(int*)token |= *(int*)flags;
        NativeBlocks.NativeBlock.NativeToken* result = token;
        return result;
    }

    /// <summary>
    /// Increments the counter in place and returns the new value, so a count of 2 becomes 3 and 3
    /// is returned.
    /// </summary>
    internal static unsafe NativeCounting.RefCount IncrementRefCount(NativeCounting.RefCount* count)
    {
        *(int*)count = *(int*)count + 1;
        NativeCounting.RefCount result = (NativeCounting.RefCount)(*(int*)count);
        return result;
    }

    /// <summary>
    /// Returns false without touching the block if TryLoadStream rejects the source. The handle and
    /// size arguments are not read here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryApplyState(NativeBlocks.NativeBlock* block, void* source, RawHandle* handle, uint size)
    {
        bool result = false;
        if (TryLoadStream(block, (ByteStream*)source))
        {
            AttachStream((NativeBlocks.ContextNode*)((nint)block + 104), ReadBytesFromStart((ByteStream*)source));
            // Offset 108 is the child handle of the node at 104 that AttachStream just filled,
            // so flag C records whether a stream was loaded.
            result = IsTailNotNull((NativePointers.ChildHandle*)((nint)block + 108));
            SetFlagC((NativeBlocks.NativeBlock.NativeToken*)((nint)block + 488), result);
            // The mode passed on is the int read from offset 112 inside the context node at 104.
            SetBlockMode(block, *(int*)((nint)block + 112));
        }

        bool result2 = result;
        return result2;
    }

    /// <summary>
    /// Recomputes the units-per-inch of the context node at offset 104 from the mode at offset 416.
    /// Offsets 116 and 120 are zeroed, and 124 and 128 start as copies of the extents at 420 and
    /// 424.
    /// </summary>
    internal static unsafe void UpdateUnitsPerInch(NativeBlocks.NativeBlock* block)
    {
        Block* ptr = null;
        *(int*)((nint)block + 116) = 0;
        *(int*)((nint)block + 120) = 0;
        *(int*)((nint)block + 124) = *(int*)((nint)block + 420);
        *(int*)((nint)block + 128) = *(int*)((nint)block + 424);
        int num = *(int*)((nint)block + 416);
        // Switching on num - 1 maps modes to fixed values: mode 2 gives 254, 3 gives 2540, 4 gives
        // 100, 5 gives 1000 and 6 gives 1440. Mode 1 reaches the default case as case 0.
        switch (num - 1)
        {
            case 1:
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 254);
                break;
            case 2:
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 2540);
                break;
            case 3:
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 100);
                break;
            case 4:
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 1000);
                break;
            case 5:
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 1440);
                break;
            // Modes 7 and 8 use 2540 only when both extents are positive. Otherwise they fall back
            // to the value queried from the device context.
            case 6:
            case 7:
                if (*(int*)((nint)block + 420) > 0 && *(int*)((nint)block + 424) > 0)
                {
                    SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), 2540);
                }
                else
                {
                    ptr = AcquireDeviceContext(*(int*)((nint)block + 480));
                    // In the device path, offset 128 becomes twice the value at offset 132. For
                    // example, 600 at 132 gives 1200.
                    SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), QueryDeviceCaps(ptr, 88));
                    *(int*)((nint)block + 128) = *(int*)((nint)block + 132) * 2;
                    // Only when both extents are negative is offset 124 scaled from 128 by
                    // ScaleValue. Mixed signs copy 128 into 124 unchanged.
                    if (*(int*)((nint)block + 420) < 0 && *(int*)((nint)block + 424) < 0)
                    {
                        *(int*)((nint)block + 124) = ScaleValue(*(int*)((nint)block + 128), *(int*)((nint)block + 420), *(int*)((nint)block + 424));
                    }
                    else
                    {
                        *(int*)((nint)block + 124) = *(int*)((nint)block + 128);
                    }
                }

                break;
            // Any mode other than 1 that has no case of its own is rewritten to 8. Both 1 and such
            // modes then take the value from the device context.
            default:
                if (num != 1)
                {
                    *(int*)((nint)block + 416) = 8;
                }

                ptr = AcquireDeviceContext(*(int*)((nint)block + 480));
                SetUnitsPerInch((NativeBlocks.ContextNode*)((nint)block + 104), QueryDeviceCaps(ptr, 88));
                break;
        }

        // ptr is non-null only on the branches that acquired a device context, so each acquired
        // context is released once, after the switch.
        if (ptr != null)
        {
            ReleaseDeviceContext(*(int*)((nint)block + 480), ptr);
        }
    }

    /// <summary>
    /// Offset 480 holds the block's target and offset 556 holds the id of its pending state. The id
    /// is cleared whenever the target is missing or is not the current target.
    /// </summary>
    internal static unsafe void ApplyPendingState(NativeBlocks.NativeBlock* block, [MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        void* ptr = null;
        // The && chain stops early, so TryLock runs only when the id is non-zero and CountLocks
        // reports entries for it.
        if (*(int*)((nint)block + 480) == 0 || !(*(int*)((nint)block + 480) == (nint)GetCurrentTarget(useShared)))
        {
            *(int*)((nint)block + 556) = 0;
        }
        else if (*(int*)((nint)block + 556) != 0 && CountLocks((uint)(*(int*)((nint)block + 556)), useShared) != 0 && TryLock((LockTarget*)*(int*)((nint)block + 480), useShared) != 0)
        {
            // TryLock in the condition took the lock. Pending work runs before the captured state
            // is dispatched, and TryUnlock then releases the lock.
            ptr = CaptureState(block, useShared);
            RunPending(useShared);
            if (ptr != null)
            {
                DispatchState((uint)(*(int*)((nint)block + 556)), ptr, useShared);
            }

            TryUnlock(useShared);
        }
        else
        {
            *(int*)((nint)block + 556) = 0;
            // If the lock could not be taken or nothing is queued, the id is cleared and the queue
            // is given another chance through ProcessPendingLock.
            ProcessPendingLock(useShared);
        }
    }

    /// <summary>
    /// Stores the format in the first int and the data pointer in the second, cut to 32 bits.
    /// </summary>
    internal static unsafe void SetSlot(NativeSync.Slot* slot, uint format, void* data)
    {
        *(int*)slot = (int)format;
        *(int*)((nint)slot + 4) = (int)data;
    }

    internal static unsafe NativeSync.Slot* CreateSlot(NativeSync.Slot* slot, uint format, void* data)
    {
        SetSlot(slot, format, data);
        return slot;
    }

    internal static unsafe void DisposeSlot(NativeSync.Slot* slot)
    {
        ReleaseSlot(slot);
    }

    /// <summary>
    /// Frees the slot's data according to its format, then always resets the slot to format 0 with
    /// no data. A second release is then a no-op because the data field is 0.
    /// </summary>
    internal static unsafe void ReleaseSlot(NativeSync.Slot* slot)
    {
        if (*(int*)((nint)slot + 4) != 0)
        {
            uint num = (uint)(*(int*)slot);
            // Switching on num - 2 maps formats: 2 goes to ReleaseMemory, 3 to a handle whose
            // inner head pointer is released first, 14 to ReleaseNative, and 6 and 8 to
            // FreeHandle.
            switch (num - 2)
            {
                case 0:
                    ReleaseMemory((void*)*(int*)((nint)slot + 4));
                    break;
                case 1:
                {
                    // For format 3 the handle is opened to reach the record inside it. The head
                    // pointer stored at byte 12 of that record is released before the handle
                    // itself is freed.
                    ProcessInfo* ptr = (ProcessInfo*)OpenHandle((void*)*(int*)((nint)slot + 4));
                    if (ptr != null)
                    {
                        ReleaseNativeAlt((HeadPointer*)*(int*)((nint)ptr + 12));
                        GetHandleSize((void*)*(int*)((nint)slot + 4));
                    }

                    FreeHandle((void*)*(int*)((nint)slot + 4));
                    break;
                }
                case 12:
                    ReleaseNative((ByteStream*)*(int*)((nint)slot + 4));
                    break;
                case 4:
                case 6:
                    FreeHandle((void*)*(int*)((nint)slot + 4));
                    break;
                default:
                    // Formats from 49152 to 65535 are freed as plain handles. All other formats
                    // leave the data alone, and the slot is still cleared below.
                    if (num >= 49152 && num <= 65535)
                    {
                        FreeHandle((void*)*(int*)((nint)slot + 4));
                    }

                    break;
            }
        }

        SetSlot(slot, 0u, null);
    }

    /// <summary>
    /// Returns the target stored at offset 28, which ClearLockable checks for liveness.
    /// </summary>
    internal static unsafe LockTarget* GetLockTarget(NativeSync.LockableHandle* lockable)
    {
        LockTarget* result = (LockTarget*)*(int*)((nint)lockable + 28);
        return result;
    }

    /// <summary>
    /// Enters and leaves the lock once without changing any field. ShutdownSharedLock does this
    /// before deleting the lockable.
    /// </summary>
    internal static unsafe void ResetLockable(NativeSync.LockableHandle* lockable)
    {
        EnterLock(lockable);
        LeaveLock(lockable);
    }

    /// <summary>
    /// Returns 0 if the lockable was not held. Otherwise it clears the held byte at 36 and the
    /// owner at 24, and returns 1.
    /// </summary>
    internal static unsafe int TryUnlock(NativeSync.LockableHandle* lockable)
    {
        int result = 1;
        EnterLock(lockable);
        if (*(byte*)((nint)lockable + 36) == 0)
        {
            result = 0;
        }
        else
        {
            *(sbyte*)((nint)lockable + 36) = 0;
            *(int*)((nint)lockable + 24) = 0;
            // Byte 37 is the pending mark set by ProcessPendingLock when the lock was busy.
            // Releasing the lock runs that deferred work right away.
            if (*(byte*)((nint)lockable + 37) != 0)
            {
                ProcessPendingLock(lockable);
            }
        }

        LeaveLock(lockable);
        int result2 = result;
        return result2;
    }

    /// <summary>
    /// Returns 1 and records the target as owner only when the lock is free and the target is null
    /// or still alive. Otherwise it returns 0 and changes nothing.
    /// </summary>
    internal static unsafe int TryLock(NativeSync.LockableHandle* lockable, LockTarget* target)
    {
        EnterLock(lockable);
        int num = 0;
        if (*(byte*)((nint)lockable + 36) == 0 && (target == null || IsTargetAlive(target) != 0))
        {
            *(sbyte*)((nint)lockable + 36) = 1;
            *(int*)((nint)lockable + 24) = (int)target;
            num = 1;
        }

        LeaveLock(lockable);
        int result = num;
        return result;
    }

    internal static unsafe void ProcessPendingLock(NativeSync.LockableHandle* lockable)
    {
        EnterLock(lockable);
        // TryLock re-enters EnterLock while this method already holds it, so EnterLock must allow
        // recursive entry on the same thread. If the lock is busy, the request is marked pending
        // for the current holder's TryUnlock to pick up. The mark is cleared before the work
        // runs, so the TryUnlock below does not take the same request up again.
        if (TryLock(lockable, null) == 0)
        {
            *(sbyte*)((nint)lockable + 37) = 1;
        }
        else
        {
            *(sbyte*)((nint)lockable + 37) = 0;
            RunPending(lockable);
            TryUnlock(lockable);
        }

        LeaveLock(lockable);
    }

    /// <summary>
    /// Returns false and clears the target at 28, the value at 32 and the pending state when the
    /// target is missing or no longer alive. Returns true while the target is alive.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ClearLockable(NativeSync.LockableHandle* lockable)
    {
        bool flag = true;
        if (*(int*)((nint)lockable + 28) == 0 || IsTargetAlive((LockTarget*)*(int*)((nint)lockable + 28)) == 0)
        {
            *(int*)((nint)lockable + 28) = 0;
            *(int*)((nint)lockable + 32) = 0;
            ResetPending(lockable);
            flag = false;
        }

        bool result = flag;
        return result;
    }

    /// <summary>
    /// The global is set to null before teardown, so the useShared wrappers below see no shared
    /// lock and return 0 during and after shutdown.
    /// </summary>
    internal static unsafe void ShutdownSharedLock()
    {
        NativeSync.LockableHandle* ptr = sharedLock;
        sharedLock = null;
        if (ptr != null)
        {
            ResetLockable(ptr);
            NativeSync.LockableHandle* ptr2 = ptr;
            // Flag 1 tells DeleteLockable to free the lockable's memory after destroying it.
            void* ptr3 = ((ptr2 == null) ? null : DeleteLockable(ptr2, 1u));
        }
    }

    /// <summary>
    /// Always calls DestroyLockable and frees the memory only when bit 1 of flags is set. The same
    /// address is returned in either case.
    /// </summary>
    internal static unsafe void* DeleteLockable(NativeSync.LockableHandle* lockable, uint flags)
    {
        DestroyLockable(lockable);
        if ((flags & 1u) != 0u)
        {
            FreeObject((void*)lockable);
        }

        void* result = (void*)lockable;
        return result;
    }

    /// <summary>
    /// On the shared path this does nothing without a shared lock. The other path runs pending work
    /// only if TryLockCore(null) succeeds and unlocks right after.
    /// </summary>
    internal static unsafe void ProcessPendingLock([MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        if (useShared)
        {
            if (sharedLock != null)
            {
                ProcessPendingLock(sharedLock);
            }
        }
        else
        {
            int num = TryLockCore(null);
            if (num != 0)
            {
                RunPendingCore();
                UnlockCore();
            }
        }
    }

    /// <summary>
    /// On the non-shared path nothing is stored. If the target equals the current shared target,
    /// pending shared work is processed instead.
    /// </summary>
    internal static unsafe void SetLockTarget(LockTarget* target, [MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        if (useShared)
        {
            if (sharedLock != null)
            {
                SetLockTarget(sharedLock, target);
            }
        }
        else if ((nint)target == (nint)GetCurrentTarget(true))
        {
            ProcessPendingLock(true);
        }
    }

    /// <summary>
    /// Releases the lock (TryUnlock or UnlockCore). On the shared path it returns 0 when there is
    /// no shared lock.
    /// </summary>
    internal static unsafe int TryUnlock([MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        int result;
        if (useShared)
        {
            int num;
            if (sharedLock != null)
            {
                num = TryUnlock(sharedLock);
            }
            else
            {
                num = 0;
            }

            result = num;
        }
        else
        {
            result = UnlockCore();
        }

        return result;
    }

    /// <summary>
    /// Runs queued work. On the shared path it returns 0 when there is no shared lock.
    /// </summary>
    internal static unsafe int RunPending([MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        int result;
        if (useShared)
        {
            int num;
            if (sharedLock != null)
            {
                num = RunPending(sharedLock);
            }
            else
            {
                num = 0;
            }

            result = num;
        }
        else
        {
            result = RunPendingCore();
        }

        return result;
    }

    /// <summary>
    /// GetLockValue, CountLocks and TryLock below have the same split: the shared path returns 0
    /// when sharedLock is null, and the other path forwards to the Core function.
    /// </summary>
    internal static unsafe uint GetLockValue(uint id, [MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        uint result;
        if (useShared)
        {
            uint num;
            if (sharedLock != null)
            {
                num = GetLockValue(sharedLock, id);
            }
            else
            {
                num = 0u;
            }

            result = num;
        }
        else
        {
            result = GetLockValueCore(id);
        }

        return result;
    }

    internal static unsafe int CountLocks(uint id, [MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        int result;
        if (useShared)
        {
            int num;
            if (sharedLock != null)
            {
                num = CountLocks(sharedLock, id);
            }
            else
            {
                num = 0;
            }

            result = num;
        }
        else
        {
            result = CountLocksCore(id);
        }

        return result;
    }

    internal static unsafe int TryLock(LockTarget* target, [MarshalAs(UnmanagedType.U1)] bool useShared)
    {
        int result;
        if (useShared)
        {
            int num;
            if (sharedLock != null)
            {
                num = TryLock(sharedLock, target);
            }
            else
            {
                num = 0;
            }

            result = num;
        }
        else
        {
            result = TryLockCore(target);
        }

        return result;
    }

    /// <summary>
    /// Runs any pending work on the shared lock. Nothing else is cleared here.
    /// </summary>
    internal static void ClearInternalClipboard()
    {
        ProcessPendingLock(true);
    }

    /// <summary>
    /// Takes ownership of stream. The stream held before is disposed unless it is the same pointer
    /// or the null tail sentinel, so assigning the current value again does not dispose it.
    /// </summary>
    internal static unsafe NativePointers.ChildHandle* SetPointer(NativePointers.ChildHandle* handle, ByteStream* stream)
    {
        if (!(*(int*)handle == (nint)stream) && !(*(int*)handle == (nint)NullTailPointer()))
        {
            DisposeStream((ByteStream*)*(int*)handle);
        }

        *(int*)handle = (int)stream;
        NativePointers.ChildHandle* result = handle;
        return result;
    }

    /// <summary>
    /// Moves ownership out to the caller and leaves the null tail sentinel behind. A later
    /// SetPointer then has nothing to dispose.
    /// </summary>
    internal static unsafe ByteStream* TakePointer(NativePointers.ChildHandle* handle)
    {
        ByteStream* result;
        ByteStream* stream = (ByteStream*)*(int*)handle;
        *(int*)handle = (int)NullTailPointer();
        result = stream;
        return result;
    }

    internal static unsafe Flag* ResetFlag(Flag* flag)
    {
        *(int*)flag = 0;
        return flag;
    }

    internal static unsafe void DisposeFlag(Flag* flag)
    {
        ReleaseFlag(flag);
    }

    /// <summary>
    /// Returns the stored pointer even when it is 0. GetRawChecked raises a COM error with a fixed
    /// code instead.
    /// </summary>
    internal static unsafe RawHandle* GetRaw(Flag* flag)
    {
        RawHandle* result = (RawHandle*)*(int*)flag;
        return result;
    }

    internal static unsafe RawHandle* GetRawChecked(Flag* flag)
    {
        if (*(int*)flag == 0)
        {
            ThrowComError(-2147467261);
        }

        RawHandle* result = (RawHandle*)*(int*)flag;
        return result;
    }

    /// <summary>
    /// Returns true when the flag holds a non-zero value. The value argument must be 0, as
    /// CheckFlagZero requires.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagOff(Flag* flag, int value)
    {
        int num = ((!CheckFlagZero(flag, value)) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    internal static unsafe Holder* ResetHolder(Holder* holder)
    {
        *(int*)holder = 0;
        return holder;
    }

    internal static unsafe void DisposeHolder(Holder* holder)
    {
        ReleaseHolder(holder);
    }

    /// <summary>
    /// Releases whatever the holder owns and zeroes it, then returns its address for a native call
    /// to fill as an out parameter.
    /// </summary>
    internal static unsafe Target** GetHolderSlot(Holder* holder)
    {
        ReleaseHolder(holder);
        *(int*)holder = 0;
        Target** result = (Target**)holder;
        return result;
    }

    internal static unsafe Target* GetTargetChecked(Holder* holder)
    {
        if (*(int*)holder == 0)
        {
            ThrowComError(-2147467261);
        }

        Target* result = (Target*)*(int*)holder;
        return result;
    }

    /// <summary>
    /// Builds an iterator at the begin pointer (offset 12) with the vector as its container.
    /// VectorEnd does the same with the end pointer at offset 16.
    /// </summary>
    internal static unsafe NativeRecords.VectorIterator2* VectorBegin(NativeRecords.Vector2* vector, NativeRecords.VectorIterator2* iterator)
    {
        InitIterator(iterator, *(int*)((nint)vector + 12), (NativeRecords.Allocator*)vector);
        NativeRecords.VectorIterator2* result = iterator;
        return result;
    }

    internal static unsafe NativeRecords.VectorIterator2* VectorEnd(NativeRecords.Vector2* vector, NativeRecords.VectorIterator2* iterator)
    {
        InitIterator(iterator, *(int*)((nint)vector + 16), (NativeRecords.Allocator*)vector);
        NativeRecords.VectorIterator2* result = iterator;
        return result;
    }

    internal static unsafe uint VectorSize(NativeRecords.Vector2* vector)
    {
        // Entries are 8 bytes wide, so the byte distance is shifted right by 3. For example, begin
        // 0x1000 and end 0x1028 give 40 >> 3 = 5.
        uint result = (uint)(*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12) >> 3);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorIsEmpty(NativeRecords.Vector2* vector)
    {
        int num = ((VectorSize(vector) == 0) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    internal static unsafe NativeRecords.VectorIterator2* PrepareIterator(NativeRecords.VectorIterator2* iterator)
    {
        AdvanceCursor((NativeRecords.Cursor*)iterator);
        NativeRecords.VectorIterator2* result = iterator;
        return result;
    }

    /// <summary>
    /// Both cursors must belong to the same container, or ReportInvalidCursor is called. Equality
    /// then compares only the positions at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CursorEquals(NativeRecords.Cursor* left, NativeRecords.Cursor* right)
    {
        if (!HasContainer((NativeRecords.Container*)left) || !SameContainer((NativeRecords.Container*)left, (NativeRecords.Container*)right))
        {
            ReportInvalidCursor();
        }

        int num = ((*(int*)((nint)left + 4) == *(int*)((nint)right + 4)) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CursorNotEquals(NativeRecords.Cursor* left, NativeRecords.Cursor* right)
    {
        int num = ((!CursorEquals(left, right)) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// Builds a cursor over the uint vector at its begin pointer. ArrayListEnd uses the end pointer
    /// at offset 16.
    /// </summary>
    internal static unsafe NativeRecords.ArrayList* ArrayListBegin(NativeRecords.UIntVector* vector, NativeRecords.ArrayList* list)
    {
        InsertArrayList(list, (uint*)*(int*)((nint)vector + 12), (NativeRecords.Allocator*)vector);
        NativeRecords.ArrayList* result = list;
        return result;
    }

    internal static unsafe NativeRecords.ArrayList* ArrayListEnd(NativeRecords.UIntVector* vector, NativeRecords.ArrayList* list)
    {
        InsertArrayList(list, (uint*)*(int*)((nint)vector + 16), (NativeRecords.Allocator*)vector);
        NativeRecords.ArrayList* result = list;
        return result;
    }

    internal static unsafe uint UIntVectorSize(NativeRecords.UIntVector* vector)
    {
        // uint entries are 4 bytes, so the shift is 2. For example, a distance of 12 bytes gives 3
        // entries.
        uint result = (uint)(*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12) >> 2);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntVectorIsEmpty(NativeRecords.UIntVector* vector)
    {
        int num = ((UIntVectorSize(vector) == 0) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    internal static unsafe uint* GetArrayListData(NativeRecords.ArrayList* list)
    {
        return GetCursor2Data((NativeRecords.Cursor2*)list);
    }

    internal static unsafe NativeRecords.ArrayList* PrepareArrayList(NativeRecords.ArrayList* list)
    {
        AdvanceCursor2((NativeRecords.Cursor2*)list);
        NativeRecords.ArrayList* result = list;
        return result;
    }

    /// <summary>
    /// Defined as the negation of Cursor2NotEquals, so the container checks are whatever that
    /// function performs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Cursor2Equals(NativeRecords.Cursor2* left, NativeRecords.Cursor2* right)
    {
        int num = ((!Cursor2NotEquals(left, right)) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    internal static unsafe void ReleaseReleaser(NativeRecords.Releaser* releaser)
    {
        DisposeReleaserBase((NativeRecords.ReleaserBase*)releaser);
    }

    internal static unsafe void ReleaseReleaserAlt(NativeRecords.ReleaserAlt* releaser)
    {
        DisposeReleaserRoot((NativeRecords.ReleaserRoot*)releaser);
    }

    /// <summary>
    /// Raises the fixed COM error for any non-zero value. Otherwise it returns true when the flag
    /// holds 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckFlagZero(Flag* flag, int value)
    {
        if (value != 0)
        {
            ThrowComError(-2147467261);
        }

        int num = ((*(int*)flag == 0) ? 1 : 0);
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// Reports capacity, not size: the distance from begin to the capacity end at offset 20,
    /// divided by 8. A vector with no buffer (begin 0) reports 0.
    /// </summary>
    internal static unsafe uint GetVectorCount(NativeRecords.Vector2* vector)
    {
        uint result = ((*(int*)((nint)vector + 12) == 0) ? 0u : ((uint)(*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 3)));
        return result;
    }

    /// <summary>
    /// Discards the old pointers without freeing them and allocates room for count entries. The
    /// vector is left empty with end equal to begin, and for count 4 the capacity end is begin +
    /// 32.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResizeVector(NativeRecords.Vector2* vector, uint count)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool result;
        // A count of 0 allocates nothing, leaves all three pointers at 0 and returns false.
        if (count == 0)
        {
            result = false;
        }
        else
        {
            if (VectorMaxSize(vector) < count)
            {
                ThrowVectorTooLong();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateEntries((NativeRecords.NativeCounter*)((nint)vector + 8), count);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)count * 8;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Destroys the live entries from begin to end and then returns the whole capacity, counted in
    /// 8-byte entries, to the allocator at offset 8. All three pointers are zeroed even when there
    /// was no buffer.
    /// </summary>
    internal static unsafe void ClearVector(NativeRecords.Vector2* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyRange(vector, *(int*)((nint)vector + 12), *(int*)((nint)vector + 16));
            DeallocateEntries((NativeRecords.NativeCounter*)((nint)vector + 8), *(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 3));
        }

        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Returns the pool unchanged and keeps no state. AssignCounter likewise ignores other.
    /// </summary>
    internal static unsafe NativeRecords.NativeCounter* InitCounter(NativeRecords.NativeCounter* pool)
    {
        return pool;
    }

    [SpecialName]
    internal static unsafe NativeRecords.NativeCounter* AssignCounter(NativeRecords.NativeCounter* pool, NativeRecords.NativeCounter* other)
    {
        return pool;
    }

    /// <summary>
    /// Moves the cursor one 8-byte entry forward after checking that it belongs to a container.
    /// </summary>
    internal static unsafe NativeRecords.Cursor* AdvanceCursor(NativeRecords.Cursor* cursor)
    {
        if (!HasContainer((NativeRecords.Container*)cursor))
        {
            ReportInvalidCursor();
        }

        // A cursor already at or past the container's end pointer (offset 16) is reported as an
        // overrun instead of being advanced, so the last valid step lands exactly on end.
        if ((uint)(*(int*)((nint)cursor + 4)) >= (uint)(*(int*)((nint)GetContainer((NativeRecords.Container*)cursor) + 16)))
        {
            ReportCursorOverrun();
        }

        *(int*)((nint)cursor + 4) = *(int*)((nint)cursor + 4) + 8;
        NativeRecords.Cursor* result = cursor;
        return result;
    }

    /// <summary>
    /// Capacity of a uint vector in 4-byte entries. For example, 32 bytes between begin and the
    /// capacity end gives 8.
    /// </summary>
    internal static unsafe uint GetUIntVectorCount(NativeRecords.UIntVector* vector)
    {
        uint result = ((*(int*)((nint)vector + 12) == 0) ? 0u : ((uint)(*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 2)));
        return result;
    }

    /// <summary>
    /// Same steps as ResizeVector with 4-byte entries: count 5 sets the capacity end to begin + 20,
    /// and a count of 0 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResizeUIntVector(NativeRecords.UIntVector* vector, uint count)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool result;
        if (count == 0)
        {
            result = false;
        }
        else
        {
            if (UIntVectorMaxSize(vector) < count)
            {
                ThrowUIntVectorTooLong();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateStamps((NativeRecords.NativeStamp*)((nint)vector + 8), count);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)count * 4;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Same teardown as ClearVector, using the uint range destroyer and the stamp allocator at
    /// offset 8.
    /// </summary>
    internal static unsafe void ClearUIntVector(NativeRecords.UIntVector* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyUIntRange(vector, *(int*)((nint)vector + 12), *(int*)((nint)vector + 16));
            DeallocateStamps((NativeRecords.NativeStamp*)((nint)vector + 8), *(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 2));
        }

        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Writes count copies of the value and returns the address just past them. For example, count
    /// 3 returns destination + 12 bytes.
    /// </summary>
    internal static unsafe uint* CopyUIntRange(NativeRecords.UIntVector* vector, uint* destination, uint count, uint* value)
    {
        FillUInts(destination, count, value, (NativeRecords.NativeStamp*)((nint)vector + 8));
        uint* result = (uint*)((nint)destination + (int)(count * 4u));
        return result;
    }

    internal static unsafe NativeRecords.NativeStamp* InitStamp(NativeRecords.NativeStamp* pool)
    {
        return pool;
    }

    [SpecialName]
    internal static unsafe NativeRecords.NativeStamp* AssignStamp(NativeRecords.NativeStamp* pool, NativeRecords.NativeStamp* other)
    {
        return pool;
    }

    /// <summary>
    /// Despite the name, this only initialises the cursor at position within the allocator's
    /// container and returns the list.
    /// </summary>
    internal static unsafe NativeRecords.ArrayList* InsertArrayList(NativeRecords.ArrayList* list, uint* position, NativeRecords.Allocator* allocator)
    {
        InitCursor2((NativeRecords.Cursor2*)list, position, allocator);
        return list;
    }

    /// <summary>
    /// Applies the same container and end checks as AdvanceCursor2, then returns the position at
    /// offset 4 as a pointer to the current uint.
    /// </summary>
    internal static unsafe uint* GetCursor2Data(NativeRecords.Cursor2* cursor)
    {
        if (!HasContainer((NativeRecords.Container*)cursor))
        {
            ReportInvalidCursor2();
        }

        if ((uint)(*(int*)((nint)cursor + 4)) >= (uint)(*(int*)((nint)GetContainer((NativeRecords.Container*)cursor) + 16)))
        {
            ReportCursor2Overrun();
        }

        uint* result = (uint*)*(int*)((nint)cursor + 4);
        return result;
    }

    /// <summary>
    /// Moves one 4-byte uint forward after the container and overrun checks. The end position
    /// itself cannot be advanced past.
    /// </summary>
    internal static unsafe NativeRecords.Cursor2* AdvanceCursor2(NativeRecords.Cursor2* cursor)
    {
        if (!HasContainer((NativeRecords.Container*)cursor))
        {
            ReportInvalidCursor2();
        }

        if ((uint)(*(int*)((nint)cursor + 4)) >= (uint)(*(int*)((nint)GetContainer((NativeRecords.Container*)cursor) + 16)))
        {
            ReportCursor2Overrun();
        }

        *(int*)((nint)cursor + 4) = *(int*)((nint)cursor + 4) + 4;
        NativeRecords.Cursor2* result = cursor;
        return result;
    }
}
