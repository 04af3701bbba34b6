/*
 * Low-level helpers over raw native memory: checked iterators and element-by-element construct,
 * copy, move and destroy loops for vectors of strings (28-byte stride) and records (140-byte
 * stride), plus a session layer that feeds byte buffers and routes frame work. Iterators keep
 * their current address as a 32-bit int at offset 4 and check every move against the owning
 * container's begin and end addresses at offsets 12 and 16. Vectors keep their element allocator
 * at offset 8, and the range loops step raw addresses until first equals last. Session state is
 * read at fixed offsets: the stream kind at 600 picks framed or direct feeding, and the mode at
 * 404 picks mode-specific or default frame handling. Within the mode-specific paths, the selector
 * at 112 picks the handle at 104 or the shared handle at 108. ApplySettings must run before
 * feeding, since it copies the name and option flag and then initializes the session.
 */
using System;
using System.Runtime.InteropServices;
using Std;
using Engine;
using Handles;

internal unsafe partial class Module1
{
    /// <summary>
    /// Moves the iterator by offset whole records (140 bytes each) in place and returns the same
    /// pointer. For example, a position of 1000 with offset 2 becomes 1280, accepted only if 1280
    /// lies between the container's begin and end.
    /// </summary>
    internal static RecordVectorIterator* AdvanceRecordIterator(RecordVectorIterator* iterator, int offset)
    {
        // A detached iterator has no begin or end to check against, so seeking it is reported.
        if (!HasContainer((IteratorBase*) iterator))
        { 
            ReportRecordIteratorNotSeekable();
        }
        // Both bounds are tested on the candidate address before it is stored. End is inclusive,
        // so the one-past-last position is allowed. The comparisons are unsigned, so a step before
        // begin fails the lower test.
        if ((uint)(*(int*) ((nint)iterator + 4) + offset * 140) > (uint)(*(int*) ((nint) GetContainer((IteratorBase*) iterator) + 16)) || (uint)(*(int*) ((nint)iterator + 4) + offset * 140) < (uint)(*(int*) ((nint) GetContainer((IteratorBase*) iterator) + 12))) 
        {
            ReportRecordIteratorOutOfRange();
        }
        *(int*) ((nint)iterator + 4) = *(int*) ((nint)iterator + 4) + offset * 140;
        RecordVectorIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Builds an iterator at pointer inside container. A null container or a pointer outside the
    /// container's begin (offset 12) to end (offset 16) range is reported. The base fields are
    /// initialized before the container is attached.
    /// </summary>
    internal static StringVectorIterator* ConstructStringIterator(StringVectorIterator* iterator, NativeString* pointer, StringVectorData* container)
    {
        // Runs the initialization chain (const iterator, core, IteratorBase) so the base fields
        // are set before AdoptContainer writes into them.
        InitStringConstIterator((StringVectorConstIterator*) iterator);
        // Null is tested first, so the offset reads that follow are only done on a real container.
        // End is inclusive here as well.
        if (container == null || (uint)(*(int*) ((nint)container + 12)) > (nuint) (nint) pointer || !((nuint) (nint) pointer <= (uint)(*(int*) ((nint)container + 16))))
        {
            ReportTextIteratorInvalid();
        }
        AdoptContainer((IteratorBase*) iterator, container);
        *(int*) ((nint)iterator + 4) = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Same bounds rule as AdvanceRecordIterator, but with the 28-byte string stride: a position of
    /// 1000 with offset -1 becomes 972.
    /// </summary>
    internal static StringVectorIterator* AdvanceStringIterator(StringVectorIterator* iterator, int offset)
    {
        if (!HasContainer((IteratorBase*) iterator))
        {
            ReportTextIteratorInvalid();
        }
        if ((uint)(*(int*) ((nint)iterator + 4) + offset * 28) > (uint)(*(int*) ((nint) GetContainer((IteratorBase*) iterator) + 16)) || (uint)(*(int*) ((nint)iterator + 4) + offset * 28) < (uint)(*(int*) ((nint) GetContainer((IteratorBase*) iterator) + 12))) 
        {
            ReportTextIteratorOutOfRange();
        }
        *(int*) ((nint)iterator + 4) = *(int*) ((nint)iterator + 4) + offset * 28;
        StringVectorIterator* result = iterator;
        return result;
    }

    internal static int StringIteratorDistance(StringVectorIterator* left, StringVectorIterator* right)
    {
        // Distance is only meaningful within one container, so left must be attached and must
        // share right's container.
        if (!HasContainer((IteratorBase*) left) || !SameContainer((IteratorBase*) left,  (IteratorBase*) right))
        {
            ReportTextIteratorInvalid();
        }
        // Byte difference divided by the stride: left at 1084 and right at 1000 gives 84 / 28 = 3.
        // The result is negative when left is before right.
        int result = (*(int*) ((nint)left + 4) - *(int*) ((nint)right + 4)) / 28;
        return result;
    }

    /// <summary>
    /// Const iterators and their cores add no fields of their own to initialize. Each layer
    /// forwards down to InitIteratorBase and returns its argument so calls can be chained.
    /// </summary>
    internal static RecordVectorConstIterator* InitRecordConstIterator(RecordVectorConstIterator* iterator)
    {
        InitRecordIteratorCore((RecordIteratorCore*) iterator);
        return iterator;
    }

    internal static StringVectorConstIterator* InitStringConstIterator(StringVectorConstIterator* iterator)
    {
        InitStringIteratorCore((StringIteratorCore*) iterator);
        return iterator;
    }

    internal static RecordIteratorCore* InitRecordIteratorCore(RecordIteratorCore* iterator)
    {
        InitIteratorBase((IteratorBase*) iterator);
        return iterator;
    }

    internal static StringIteratorCore* InitStringIteratorCore(StringIteratorCore* iterator)
    {
        InitIteratorBase((IteratorBase*) iterator);
        return iterator;
    }

    /// <summary>
    /// Returns a fixed element-count limit for string storage. The test always takes the first
    /// branch because the constant is above zero, so the result depends only on the constant and
    /// never on the allocator.
    /// </summary>
    internal static uint StringAllocatorMaxSize(StringAllocator* allocator)
    {
        uint limit = 153391689u;
        uint size;
        if (0u < limit)
        {
            size = limit;
        }
        else
        {
            size = 1u;
        }
        uint result = size;
        return result;
    }

    internal static ContainerProxy* AllocateProxies(ProxyAllocator* allocator,  uint count)
    {
        // Proxy allocation is delegated entirely, with null as the second argument and the
        // allocator pointer not consulted.
        return AllocateContainerProxies(count, null);
    }

    /// <summary>
    /// Same pattern as StringAllocatorMaxSize, with the record limit constant.
    /// </summary>
    internal static uint RecordAllocatorMaxSize(RecordAllocator* allocator)
    {
        uint limit = 30678337u;
        uint size;
        if (0u < limit)
        {
            size = limit;
        }
        else
        {
            size = 1u;
        }
        uint result = size;
        return result;
    }

    /// <summary>
    /// Same pattern again for the pair allocator's limit.
    /// </summary>
    internal static uint PairAllocatorMaxSize(PairAllocator* allocator)
    {
        uint limit = 536870911u;
        uint size;
        if (0u < limit)
        {
            size = limit;
        }
        else
        {
            size = 1u;
        }
        uint result = size;
        return result;
    }

    internal static void ThrowLengthError()
    {
        RaiseLengthError();
    }

    internal static void ThrowIncompatibleIterators()
    {
        RaiseIncompatibleIterators();
    }

    /// <summary>
    /// Copy-constructs [first, last) into raw destination storage using the vector's allocator at
    /// offset 8, and returns the address just past the last element written.
    /// </summary>
    internal static NativeString* CopyStringsInto(StringVector* vector, NativeString* first, NativeString* last,  NativeString* destination)
    {
        return UninitializedCopyStrings(first, last,  destination,  (StringAllocator*) ((nint)vector + 8));
    }

    internal static Record* CopyRecordsInto(RecordVector* vector, Record* first, Record* last,  Record* destination)
    {
        return UninitializedCopyRecords(first, last,  destination,  (RecordAllocator*) ((nint)vector + 8));
    }

    internal static NativeString* MoveStringsInto(StringVector* vector, NativeString* first, NativeString* last,  NativeString* destination)
    {
        return UninitializedMoveStrings(first, last,  destination,  (StringAllocator*) ((nint)vector + 8));
    }

    /// <summary>
    /// The proxy allocator holds no state taken from the source allocator, so each conversion
    /// overload only returns the target unchanged.
    /// </summary>
    internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator,  StringAllocator* source)
    {
        return allocator;
    }

    internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator, RecordAllocator* source)
    {
        return allocator;
    }

    internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator,  PairAllocator* source)
    {
        return allocator;
    }

    /// <summary>
    /// Category and tag helpers carry no data. They exist so the right loop overload is picked by
    /// the type of the returned tag.
    /// </summary>
    internal static IteratorCategory* StringIteratorCategory(IteratorCategory* category,  StringIterator* iterator)
    {
        IteratorCategory* result = category;
        return result;
    }

    /// <summary>
    /// Creates the unchecked tag and forwards to the two-argument overload, which reads the stored
    /// pointer as a 32-bit value.
    /// </summary>
    internal static NativeString* UncheckStringPointer(NativeString** pointer)
    {
        NativeString* result;
        UncheckedTag tag = new UncheckedTag();
        result = UncheckStringPointer(pointer, tag);
        return result;
    }

    internal static IteratorCategory* StringPointerCategory(IteratorCategory* category, NativeString** first, NativeString** last)
    {
        IteratorCategory* result = category;
        return result;
    }

    internal static NonScalarPointerTag StringPointerTag(NativeString** first, NativeString** last)
    {
        return new NonScalarPointerTag();
    }

    /// <summary>
    /// Destroys each string in [first, last) in place, advancing 28 bytes each time. An empty range
    /// (first equal to last) does nothing. last must be first plus a multiple of 28, or the
    /// equality test never ends the loop.
    /// </summary>
    internal static void DestroyStrings(NativeString* first, NativeString* last, StringAllocator* allocator, NonScalarPointerTag tag)
    {
        while ((nint)first != (nint)last)
        {
            DestroyString(allocator, first);
            first = (NativeString*) ((nint)first + 28);
        }
    }

    internal static Record* UncheckRecordPointer(Record** pointer)
    {
        Record* result;
        UncheckedTag tag = new UncheckedTag();
        result = UncheckRecordPointer(pointer, tag);
        return result;
    }

    internal static IteratorCategory* RecordPointerCategory(IteratorCategory* category, Record** first, Record** last)
    {
        IteratorCategory* result = category;
        return result;
    }

    internal static NonScalarPointerTag RecordPointerTag(Record** first, Record** last)
    {
        return new NonScalarPointerTag();
    }

    /// <summary>
    /// Copy-constructs the same value into every 140-byte slot of [first, last). The slots are
    /// treated as raw storage, so nothing already there is destroyed first.
    /// </summary>
    internal static void FillRecords(Record* first, Record* last, Record* value)
    {
        while ((nint)first != (nint)last)
        {
            ConstructRecordCopy(first, value);
            first = (Record*) ((nint)first + 140);
        }
    }

    /// <summary>
    /// Records get an undefined-move tag and strings get a swap-move tag. This choice decides which
    /// move and copy overloads the tag dispatch selects.
    /// </summary>
    internal static UndefinedMoveTag RecordMoveCategory(Record** pointer)
    {
        return new UndefinedMoveTag();
    }

    /// <summary>
    /// String counterpart of FillRecords, with a 28-byte stride and copy construction into each
    /// slot.
    /// </summary>
    internal static void FillStrings(NativeString* first, NativeString* last, NativeString* value)
    {
        while ((nint)first != (nint)last)
        {
            ConstructStringCopy( first,  value);
            first = (NativeString*) ((nint)first + 28);
        }
    }

    internal static SwapMoveTag StringMoveCategory(NativeString** pointer)
    {
        return new SwapMoveTag();
    }

    /// <summary>
    /// Record counterpart of DestroyStrings. The same stride precondition applies, using 140 bytes.
    /// </summary>
    internal static void DestroyRecords(Record* first,Record* last,  RecordAllocator* allocator, NonScalarPointerTag tag)
    {
        while ((nint)first != (nint)last)
        {
            DestroyRecord(allocator, first);
            first = (Record*) ((nint)first + 140);
        }
    }

    /// <summary>
    /// The allocator parameter is not consulted, and construction is delegated to placement of a
    /// copy of source.
    /// </summary>
    internal static void ConstructString(StringAllocator* allocator, NativeString*  destination, NativeString*  source)
    {
        PlaceString(destination, source);
    }

    internal static void DestroyString(StringAllocator* allocator, NativeString* value)
    {
        DestroyStringAt(value);
    }

    internal static void ConstructRecord(RecordAllocator* allocator, Record*  destination, Record*  source)
    {
        PlaceRecord(destination, source);
    }

    internal static void DestroyRecord(RecordAllocator* allocator, Record* record)
    {
        DestroyRecordAt(record);
    }

    /// <summary>
    /// Character buffers are released through FreeMemory regardless of which allocator is passed.
    /// </summary>
    internal static void DeallocateChars(CharAllocator* allocator, char* chars)
    {
        FreeMemory((void*) chars);
    }

    /// <summary>
    /// CompressedBase has no fields to set or copy, so construction and assignment both just return
    /// target.
    /// </summary>
    internal static CompressedBase* ConstructCompressedBase(CompressedBase* target)
    {
        return target;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static CompressedBase* AssignCompressedBase(CompressedBase* target,  CompressedBase* source)
    {
        return target;
    }

    internal static NativeString* UncheckStringPointer(NativeString** pointer,  UncheckedTag tag)
    {
        // Pointers are 32-bit here: the stored slot is read as an int and reinterpreted as an
        // address.
        NativeString* result = (NativeString*) (*(int*) pointer);
        return result;
    }

    /// <summary>
    /// Forward copy-construction into raw storage. Copying 3 strings from 1000..1084 to 2000 writes
    /// 2000, 2028 and 2056, and returns 2084.
    /// </summary>
    internal static NativeString* UninitializedCopyStrings(NativeString* first, NativeString* last, NativeString* destination,  CopyTag copyTag, NonScalarPointerTag pointerTag, RangeCheckedTag rangeTag)
    {
        while ((nint)first != (nint)last)
        {
            ConstructStringCopy(destination, first);
            destination = (NativeString*) ((nint)destination + 28);
            first = (NativeString*) ((nint)first + 28);
        }
        NativeString* result = destination;
        return result;
    }

    internal static Record* UncheckRecordPointer(Record** pointer,  UncheckedTag tag)
    {
        Record* result = (Record*) (*(int*) pointer);
        return result;
    }

    /// <summary>
    /// Record version of the forward copy. Three records copied to 2000 return 2420.
    /// </summary>
    internal static Record* UninitializedCopyRecords(Record* first, Record* last, Record* destination,  CopyTag copyTag, NonScalarPointerTag pointerTag, RangeCheckedTag rangeTag)
    {
        while ((nint)first != (nint)last)
        {
            ConstructRecordCopy(destination, first);
            destination = (Record*) ((nint)destination + 140);
            first = (Record*) ((nint)first + 140);
        }
        Record* result = destination;
        return result;
    }

    internal static Record* UninitializedMoveRecords(Record* first, Record* last, Record* destination,  RecordAllocator* allocator, UndefinedMoveTag moveTag, RangeCheckedTag rangeTag)
    {
        // Tags only select this overload, and the work goes to the four-argument form with the
        // allocator.
        return UninitializedMoveRecords(first, last, destination, allocator);
    }

    /// <summary>
    /// Walks from the back: destination is the end of the target range, and the start of the
    /// written range is returned. Each step moves into an existing string rather than constructing
    /// one. Going backward means each source element is read before a write can land on it when the
    /// target starts after the source.
    /// </summary>
    internal static NativeString* CopyStringsBackward(NativeString* first, NativeString* last, NativeString* destination,  CopyTag copyTag, SwapMoveTag moveTag, RangeCheckedTag rangeTag)
    {
        while ((nint)first != (nint)last) 
        {
            last = (NativeString*) ((nint)last - 28);
            destination = (NativeString*) ((nint)destination - 28);
            MoveStringValue(destination, last);
        }
        NativeString* result = destination;
        return result;
    }

    internal static void DestroyStringAt(NativeString* value)
    {
        // A flags value of 0 disposes the string's contents only. Its storage stays allocated.
        DeleteString(value, 0u);
    }

    internal static void DestroyRecordAt(Record* record)
    {
        DeleteRecord(record, 0u);
    }

    internal static void* DeleteString(NativeString* value,  uint flags)
    {
        // Contents are always disposed. Bit 1 of flags additionally frees the object's own memory
        // through DeleteObject, and the same pointer is returned either way.
        DisposeString(value);
        if ((flags & 1u) != 0u)
        {
            DeleteObject( (void*) value);
        }
        void* result = (void*) value;
        return result;
    }

    internal static void* DeleteRecord(Record* record, uint flags)
    {
        DisposeRecord(record);
        if ((flags & 1u) != 0u)
        {
            DeleteObject( (void*) record);
        }
        void* result = (void*) record;
        return result;
    }

    /// <summary>
    /// Unlike the string backward loop, this copy-constructs each record into the destination slots
    /// instead of moving into existing objects.
    /// </summary>
    internal static Record* CopyRecordsBackward(Record* first, Record* last,  Record* destination,  CopyTag copyTag, NonScalarPointerTag pointerTag, RangeCheckedTag rangeTag)
    {
        while ((nint)first != (nint)last) 
        {
            last = (Record*) ((nint)last - 140);
            destination = (Record*) ((nint)destination - 140);
            ConstructRecordCopy(destination, last);
        }
        Record* result = destination;
        return result;
    }

    /// <summary>
    /// Two forwarding layers end in TransferString, which does the actual move of string contents.
    /// </summary>
    internal static void MoveStringValue(NativeString* destination, NativeString* source)
    {
        MoveStringContents(destination, source);
    }

    internal static void MoveStringContents(NativeString* destination, NativeString* source)
    {
        TransferString(destination, source);
    }

    /// <summary>
    /// Mutable iterator operations reuse the const iterator's dereference and increment and return
    /// the mutable pointer.
    /// </summary>
    internal static char* DereferenceStringIterator(StringIterator* iterator)
    {
        return DereferenceStringConstIterator((StringConstIterator*) iterator);
    }

    internal static StringIterator* IncrementStringIterator(StringIterator* iterator)
    {
        IncrementStringConstIterator((StringConstIterator*) iterator);
        StringIterator* result = iterator;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringIteratorsDiffer(StringConstIterator* left, StringConstIterator* right)
    {
        // Defined as the negation of StringIteratorsEqual, so it raises the same incompatibility
        // error.
        int flag; if (!StringIteratorsEqual(left,  right)) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringIteratorsEqual(StringConstIterator* left, StringConstIterator* right)
    {
        // When left's first field equals -4, the container compatibility check is skipped and only
        // positions are compared.
        if (*(int*) left !=  -4)
        {
            // Otherwise a detached left, or iterators from different containers, raise an error
            // before the positions are compared.
            if (!HasContainer((CharIteratorBase*) left) || !SameContainer( (CharIteratorBase*) left,  (CharIteratorBase*) right))
            {
                ThrowIncompatibleIterators();
            }
        }
        // Equality is address equality at offset 4.
        int flag; if (*(int*) ((nint)left + 4) == *(int*) ((nint)right + 4)) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Writes the size field at offset 8. ResetFrameAssembler zeroes the same field.
    /// </summary>
    internal static void SetFrameSize(FrameAssembler* assembler, int value)
    {
        *(int*) ((nint)assembler + 8) = value;
    }

    /// <summary>
    /// Writes the count field at offset 28, the last field ResetFrameAssembler clears.
    /// </summary>
    internal static void SetFrameCount(FrameAssembler* assembler, int value)
    {
        *(int*) ((nint)assembler + 28) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasSettingsName(Settings* settings)
    {
        // The name lives at offset 40 of the settings, and the result is true for any non-empty
        // name.
        int flag; if (!IsStringEmpty((NativeString*) ((nint)settings + 40))) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Bit 64 is the option flag. Enabling ORs it in, and disabling ANDs with -65, which is every
    /// bit except 64, so other flags are kept.
    /// </summary>
    internal static void SetOptionFlag(Session.StateFlags* flags, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        if (enabled)
        {
            *(int*) flags |= 64;
        }
        else
        {
            *(int*) flags &= -65;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasOptionFlag(Session.StateFlags* flags)
    {
        int flag; if ((*(int*) flags & 64) != 0) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDeferFlag(Session.StateFlags* flags)
    {
        // Bit 128 is the defer flag. While it is set, FeedSegmented skips flushing.
        int flag; if ((*(int*) flags & 128) != 0) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Overwrites all flag bits at once with value.
    /// </summary>
    internal static Session.StateFlags* InitStateFlags(Session.StateFlags* flags, uint value)
    {
        *(int*) flags = (int) value;
        return flags;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsKind(Session* session, StreamFormat.Kind kind)
    {
        // The stream kind is the int at offset 600, the same field that Feed and ConfigureFormat
        // switch on.
        int flag; if (*(int*) ((nint)session + 600) == (int) kind) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// The name is copied to offset 496 and the option flag is taken from the byte at settings
    /// offset 68. Only then is InitializeSession called, so it sees the new values.
    /// </summary>
    internal static void ApplySettings(Session* session, Settings* settings)
    {
        ConstructStringCopy( (NativeString*) ((nint)session + 496),  (NativeString*) ((nint)settings + 40));
        SetOptionFlag( (Session.StateFlags*) ((nint)session + 488),  *(byte*) ((nint)settings + 68) != 0);
        InitializeSession( session);
    }

    internal static void Feed(Session* session, byte* data, uint length)
    {
        // Null data and zero length are both ignored. Since length is unsigned, length <= 0 means
        // exactly zero.
        if (data == null || length <= 0u)
        {
        }
        else
        {
            // The kind is detected lazily from the first non-empty buffer. Later calls skip
            // detection once a known kind is stored.
            if (IsKind(session, StreamFormat.Kind.Unknown))
            {
                int kind = DetectKind(data, length, 0);
                // A detection result of 0 is reported and the buffer is dropped without being fed.
                if (kind == 0)
                {
                    ReportError(50528264u);
                    return;
                }
                SetKind(session, kind);
                // If SetKind still leaves the kind unknown, the error is reported but the buffer
                // still goes on to the dispatch below.
                if (IsKind(session, StreamFormat.Kind.Unknown))
                {
                    ReportError(50528264u);
                }
            }
            // Kinds 3 and 7 are framed, and every other kind is fed directly.
            switch (*(int*) ((nint)session + 600))
            {
                case 3:
                case  7:
                {
                    FeedFramed(session, data, length);
                    break;
                }
                default:
                {
                    FeedUnframed(session, data, length);
                    break;
                }
            }
        }
    }

    internal static void FeedFramed(Session* session, byte* data, uint length)
    {
        // Feed only routes kinds 3 and 7 here, so the default error serves direct callers with any
        // other kind.
        switch (*(int*) ((nint)session + 600))
        {
            case 3:
            {
                FeedSegmented(session, data, length);
                break;
            }
            case 7:
            {
                FeedContinuous(session, data, length);
                break;
            }
            default:
            {
                ReportError(50529281u);
                break;
            }
        }
    }

    internal static void FeedUnframed(Session* session, byte* data, uint length)
    {
        FeedDirect(session, data, length);
    }

    internal static void FeedContinuous(Session* session, byte* data, uint length)
    {
        // Data is appended to the frame assembler at offset 104 only when AcceptData approves the
        // buffer.
        if (AcceptData(session, data, length))
        {
            AppendToAssembler( (FrameAssembler*) ((nint)session + 104),  data,  length);
        }
    }

    internal static void FeedSegmented(Session* session, byte* data, uint length)
    {
        // The same empty-input guard as Feed, because this routine can also be called directly.
        if (data == null || length <= 0u)
        {
        }
        else
        {
            // Each buffer is classified as either starting a new segment or continuing the current
            // one.
            if (IsSegmentStart(data, length,  true))
            {
                FeedSegmentStart(session, data, length);
            }
            else
            {
                FeedSegmentContinuation(session, data, length);
            }
            // Flushing happens after every buffer once the handle at 104 is set, unless the defer
            // flag is set in the state flags at 488.
            if (HasHandle( (Handle*) ((nint)session + 104)) && !HasDeferFlag( (Session.StateFlags*) ((nint)session + 488)))
            {
                FlushSegments(session);
            }
        }
    }

    internal static int ReadHeader(Session* session,  RecordReader* reader)
    {
        // The header is read into the record at offset 136, and ApplyReadResult processes the
        // status before it is returned.
        int result = ReadRecord(reader, (Record*) ((nint)session + 136));
        ApplyReadResult(session, result);
        int value = result;
        return value;
    }

    internal static Record* RecordAt(RecordVector* vector,  uint index)
    {
        // The index is checked against RecordCount before any address is formed.
        if (index >= RecordCount(vector))
        {
            ThrowIndexOutOfRange();
        }
        // Base address at offset 12 plus index times 140: index 2 gives base + 280.
        Record* result = (Record*) (*(int*) ((nint)vector + 12) + (int)(index * 140u));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool  HasHandle(Handle* handle)
    {
        // A handle is set when its first int is non-zero, since NullContext returns null.
        int flag; if (!(*(int*) handle == (nint) NullContext())) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    internal static NativeContext* NullContext()
    {
        return null;
    }

    internal static void Release(NativeStream* stream)
    {
        FreeNativeStream(stream);
    }

    internal static void Release(NativeDecoder* decoder)
    {
        FreeNativeDecoder( decoder);
    }

    internal static void Release(NativeContext* context)
    {
        FreeNativeContext( context);
    }

    internal static void AssignRegion(Region* region,  RegionSource* source)
    {
        AssignBlock((Block*) region, source);
    }

    /// <summary>
    /// Copies the two ints of the extent into offsets 4 and 8 of the region.
    /// </summary>
    internal static void SetRegionExtent(Region* region,  Extent* extent)
    {
        *(int*) ((nint)region + 4) = *(int*) extent;
        *(int*) ((nint)region + 8) = *(int*) ((nint)extent + 4);
    }

    internal static void SetRegionStride(Region* region,  int stride)
    {
        *(int*) ((nint)region + 12) = stride;
    }

    /// <summary>
    /// Zeroes the extent and stride. The block header at offset 0 is not touched, so it still needs
    /// ReleaseRegion.
    /// </summary>
    internal static void ClearRegion(Region* region)
    {
        *(int*) ((nint)region + 4) = 0;
        *(int*) ((nint)region + 8) = 0;
        *(int*) ((nint)region + 12) = 0;
    }

    internal static void ReleaseRegion(Region* region)
    {
        ReleaseBlock( (Block*) region);
    }

    internal static Tag* InitTag(Tag* tag,  uint value)
    {
        *(int*) tag = (int) value;
        return tag;
    }

    internal static void InitHeaderReader(HeaderReader* reader)
    {
        InitReaderBase( (ReaderBase*) reader);
    }

    internal static void InitBodyReader(BodyReader* reader)
    {
        InitReaderBase( (ReaderBase*) reader);
    }

    /// <summary>
    /// Zeroes the six counter fields from offset 8 through 28. The handles at offsets 0 and 4 are
    /// left as they are.
    /// </summary>
    internal static void ResetFrameAssembler(FrameAssembler* assembler)
    {
        *(int*) ((nint)assembler + 8) = 0;
        *(int*) ((nint)assembler + 12) = 0;
        *(int*) ((nint)assembler + 16) = 0;
        *(int*) ((nint)assembler + 20) = 0;
        *(int*) ((nint)assembler + 24) = 0;
        *(int*) ((nint)assembler + 28) = 0;
    }

    internal static void ClearFrameAssembler(FrameAssembler* assembler)
    {
        // Buffers are released before the counters are zeroed, so the release runs while the size
        // and count fields still hold their values.
        ReleaseFrameBuffers( assembler);
        ResetFrameAssembler( assembler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasPendingFrames(FrameAssembler* assembler)
    {
        // Frames are pending when either the handle at offset 0 or the shared handle at offset 4
        // is set.
        int flag; if (!HasHandle((Handle*) assembler) && !HasSharedHandle( (SharedHandle*) ((nint)assembler + 4))) {flag = 0;} else {flag = 1;}
        bool result = flag != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasExtendedOption(Session.OptionFlags* options)
    {
        // Bit 32 of the option flags marks the extended option.
        int flag; if ((*(int*) options & 32) != 0) {flag = 1;} else {flag = 0;}
        bool result = flag != 0;
        return result;
    }

    /// <summary>
    /// Bit 16384 marks completion, and the other bits are kept by the OR.
    /// </summary>
    internal static void SetCompleteFlag(Session.StateFlags* flags)
    {
        *(int*) flags |= 16384;
    }

    /// <summary>
    /// Rounds half away from zero by adding or subtracting 0.5, then truncating. 2.5 becomes 3,
    /// -2.5 becomes -3, and 1.4 becomes 1.9, which truncates to 1. Zero takes the else branch and
    /// gives -0.5, which truncates to 0.
    /// </summary>
    internal static int RoundToInt(double value)
    {
        double rounded;
        if (value > 0d)
        {
            rounded = value + 0.5;
        }
        else
        {
            rounded = value - 0.5;
        }
        int result = (int) rounded;
        return result;
    }

    internal static uint PacketLength(Session* session,  Packet* packet)
    {
        uint length = 0u;
        // When the packet's field at offset 6 is non-zero, the length already stored at offset 10
        // is used. Otherwise the length is computed from the session.
        if (*(int*) ((nint)packet + 6) != 0)
        {
            length = (uint) (*(int*) ((nint)packet + 10));
        }
        else
        {
            length = ComputePacketLength(session, packet);
        }
        uint result = length;
        return result;
    }

    internal static void CopyDefaults(Session* session)
    {
        // Copies the name at 496 to 744 and the record at 276 to 604. Offset 604 is also read as a
        // LengthTable by ResolvePacketLength.
        ConstructStringCopy( (NativeString*) ((nint)session + 744),  (NativeString*) ((nint)session + 496));
        ConstructRecordCopy( (Record*) ((nint)session + 604),  (Record*) ((nint)session + 276));
    }

    internal static void PrepareFrame(Session* session, uint index,  Packet* packet)
    {
        // Modes 2 and 5 take mode-specific handling, and every other mode goes to the default path
        // with the index.
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            case  5:
            {
                PrepareFrameForMode(session, packet);
                break;
            }
            default:
            {
                PrepareFrameDefault(session, index, packet);
                break;
            }
        }
    }

    internal static void PrepareFrameForMode(Session* session, Packet* packet)
    {
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            {
                PrepareFrameMode2(session, packet);
                break;
            }
            case 5:
            {
                PrepareFrameMode5(session, packet);
                break;
            }
        }
    }

    internal static void PrepareFrameMode2(Session* session, Packet* packet)
    {
        // The selector at 112 picks a data source: 3 uses the handle at 104 and 7 uses the shared
        // handle at 108. Any other value does nothing.
        switch (*(int*) ((nint)session + 112))
        {
            case 3:
            {
                // Mode 2 also passes the frame parameters at 116 and the int at 132. Mode 5 passes
                // neither.
                PrepareFrameData(session, packet, GetHandleData( (Handle*) ((nint)session + 104)),  (FrameParameters*) ((nint)session + 116), *(int*) ((nint)session + 132));
                break;
            }
            case  7:
            {
                PrepareFrameData(session, packet, GetSharedHandleData( (SharedHandle*) ((nint)session + 108)),  (FrameParameters*) ((nint)session + 116), *(int*) ((nint)session + 132));
                break;
            }
        }
    }

    internal static void PrepareFrameMode5(Session* session, Packet* packet)
    {
        switch (*(int*) ((nint)session + 112))
        {
            case 3:
            {
                PrepareFrameData(session, packet, GetHandleData( (Handle*) ((nint)session + 104)));
                break;
            }
            case  7:
            {
                PrepareFrameData(session, packet, GetSharedHandleData( (SharedHandle*) ((nint)session + 108)));
                break;
            }
        }
    }

    internal static void SubmitFrame(Session* session, uint index,  Packet* packet)
    {
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            case  5:
            {
                SubmitFrameForMode(session, packet);
                break;
            }
            default:
            {
                SubmitFrameDefault(session, index, packet);
                break;
            }
        }
    }

    internal static void SubmitFrameForMode(Session* session, Packet* packet)
    {
        // A block still held at offset 12 is released before the new frame is submitted.
        // DiscardFrameForMode does the same.
        if (HasBlock( (Block*) ((nint)session + 12)))
        {
            ReleasePendingBlock( session);
        }
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            {
                SubmitFrameMode2(session, packet);
                break;
            }
            case 5:
            {
                SubmitFrameMode5(session, packet);
                break;
            }
        }
    }

    internal static void CompleteFrame(Session* session, uint index,  Packet* packet)
    {
        // Same mode split as PrepareFrame, but the mode-specific path takes only the session.
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            case  5:
            {
                CompleteFrameForMode(session);
                break;
            }
            default:
            {
                CompleteFrameDefault(session, index, packet);
                break;
            }
        }
    }

    internal static void CompleteFrameForMode(Session* session)
    {
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            {
                CompleteFrameMode2(session);
                break;
            }
            case 5:
            {
                CompleteFrameMode5(session);
                break;
            }
        }
    }

    internal static void CompleteFrameMode2(Session* session)
    {
        // Same selector rule as PrepareFrameMode2: only values 3 and 7 do any work.
        switch (*(int*) ((nint)session + 112))
        {
            case 3:
            {
                CompleteFrameData(session, GetHandleData( (Handle*) ((nint)session + 104)),  (FrameParameters*) ((nint)session + 116), *(int*) ((nint)session + 132));
                break;
            }
            case  7:
            {
                CompleteFrameData(session, GetSharedHandleData( (SharedHandle*) ((nint)session + 108)),  (FrameParameters*) ((nint)session + 116), *(int*) ((nint)session + 132));
                break;
            }
        }
    }

    internal static void CompleteFrameMode5(Session* session)
    {
        switch (*(int*) ((nint)session + 112))
        {
            case 3:
            {
                CompleteFrameData(session, GetHandleData( (Handle*) ((nint)session + 104)));
                break;
            }
            case  7:
            {
                CompleteFrameData(session, GetSharedHandleData( (SharedHandle*) ((nint)session + 108)));
                break;
            }
        }
    }

    internal static void DiscardFrame(Session* session, uint index,  Packet* packet)
    {
        // The last of the four mode-split entry points, routing discard the same way as prepare,
        // submit and complete.
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            case  5:
            {
                DiscardFrameForMode(session);
                break;
            }
            default:
            {
                DiscardFrameDefault(session, index, packet);
                break;
            }
        }
    }

    internal static void DiscardFrameForMode(Session* session)
    {
        if (HasBlock( (Block*) ((nint)session + 12)))
        {
            ReleasePendingBlock( session);
        }
        switch (*(int*) ((nint)session + 404))
        {
            case 2:
            {
                DiscardFrameMode2(session);
                break;
            }
            case 5:
            {
                DiscardFrameMode5(session);
                break;
            }
        }
    }

    /// <summary>
    /// Reconciles the packet's length with the table entry for its index. For example, with a table
    /// value of 100: a packet length of 0 adopts 100, a length of 80 is reported as an error, and a
    /// length of 120 is kept. The resulting length is stored back and returned.
    /// </summary>
    internal static uint ResolvePacketLength(Session* session, Packet* packet)
    {
        uint length;
        uint index = PacketIndex(session, packet);
        length = LookupLength( (LengthTable*) ((nint)session + 604), index);
        // A zero packet length means the length is not known yet, so the table's value is adopted.
        if (*(int*) ((nint)packet + 10) == 0)
        {
            *(int*) ((nint)packet + 10) = (int) length;
        }
        // A length shorter than the table's value is reported, but processing continues and that
        // shorter length is still stored.
        if (*(int*) ((nint)packet + 10) !=  (int) length && (uint)(*(int*) ((nint)packet + 10)) < length)
        {
            ReportError(167970051u);
        }
        StoreLength( (LengthTable*) ((nint)session + 604),  *(int*) ((nint)packet + 6),  (uint)(*(int*) ((nint)packet + 10)),  index);
        uint result = (uint) (*(int*) ((nint)packet + 10));
        return result;
    }

    internal static void ConfigureFormat(Session* session, Packet* packet)
    {
        // The fields at offsets 36 and 40 must both be non-zero, otherwise an error is reported.
        // Execution still continues.
        if (*(int*) ((nint)packet + 36) == 0 || *(int*) ((nint)packet + 40) == 0)
        {
            ReportError(167970054u);
        }
        uint size = SampleSize(*(int*) ((nint)packet + 36));
        // Only sample sizes of 4 and 12 are accepted, and anything else is reported.
        switch (size)
        {
            case  12:
            {
                break;
            }
            case 4:
            {
                break;
            }
            default:
            {
                ReportError(167970054u);
                break;
            }
        }
        // A size of 12 selects the wide configuration, and every other size, including rejected
        // ones, is treated as narrow.
        int flag; if (size == 12u) {flag = 1;} else {flag = 0;}
        bool wide = flag != 0;
        // Framed kinds 3 and 7 are configured through the framed path, and all other kinds are
        // configured directly.
        switch (*(int*) ((nint)session + 600))
        {
            case 3:
            case  7:
            {
                ConfigureFramed(session, packet, wide);
                break;
            }
            default:
            {
                ConfigureDirect(session, packet, wide);
                break;
            }
        }
    }
}
