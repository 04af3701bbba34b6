// Stand-in for the rest of the natively compiled half of the image-control component, which is
// not in the code: the Module1 routines that no public call of ImageControl reaches. Each has the
// signature its callers need and the plainest body that compiles.
using Std;
using Engine;
using Handles;

internal static unsafe partial class Module1
{
    internal static void ThrowComError(int a) { }
    internal static void CheckResult(int a) { }
    internal static void RaiseLengthError() { }
    internal static void RaiseOutOfRange() { }
    internal static void RaiseIncompatibleIterators() { }
    internal static void ThrowIndexOutOfRange() { }
    internal static void ThrowVectorTooLong() { }
    internal static void ThrowUIntVectorTooLong() { }
    internal static void ReportOutOfMemory() { }
    internal static void ReportRecordIteratorNotSeekable() { }
    internal static void ReportRecordIteratorOutOfRange() { }
    internal static void ReportTextIteratorInvalid() { }
    internal static void ReportTextIteratorOutOfRange() { }
    internal static void FailInvalidIterator() { }
    internal static void FailOutOfRange() { }
    internal static void ReportInvalidCursor() { }
    internal static void ReportCursorOverrun() { }
    internal static void ReportInvalidCursor2() { }
    internal static void ReportCursor2Overrun() { }
    internal static void FillMemory(void* a, int b, uint c) { }
    internal static void CopyMemory(int a, int b, uint c) { }
    internal static void FreeMemory(void* a) { }
    internal static void FreeObject(void* a) { }
    internal static void DeleteObject(void* a) { }
    internal static void* AllocateRaw(uint a, uint b) => default;
    internal static void* AllocateRegionCore(uint a, uint b) => default;
    internal static void* AllocateFrom(void* a, int b) => default;
    internal static void* GetDefaultAllocator() => default;
    internal static void* GetAlternateAllocator() => default;
    internal static bool CheckBlock(void* a, uint b) => default;
    internal static void* FreeHandleCore(void* a) => default;
    internal static void* OpenHandleCore(void* a) => default;
    internal static int GetHandleSizeCore(void* a) => default;
    internal static uint GetHandleFlagsCore(void* a) => default;
    internal static int CloseHandleCore(void* a) => default;
    internal static int GetNodeCountCore(Block* a) => default;
    internal static int ReleaseStream(ByteStream* a) => default;
    internal static int ReleaseHeadPointer(HeadPointer* a) => default;
    internal static int ReleaseMemoryCore(void* a) => default;
    internal static int QueryState(int a) => default;
    internal static void ResetStateCore() { }
    internal static void ResetPending(NativeSync.LockableHandle* a) { }
    internal static void DestroyLockable(NativeSync.LockableHandle* a) { }
    internal static void SetLockTarget(NativeSync.LockableHandle* a, LockTarget* b) { }
    internal static uint GetLockValue(NativeSync.LockableHandle* a, uint b) => default;
    internal static int IsTargetAlive(LockTarget* a) => default;
    internal static int TryLockCore(LockTarget* a) => default;
    internal static int RunPendingCore() => default;
    internal static int UnlockCore() => default;
    internal static uint GetLockValueCore(uint a) => default;
    internal static LockTarget* GetCurrentTarget(bool a) => default;
    internal static void* CaptureState(NativeBlocks.NativeBlock* a, bool b) => default;
    internal static void DispatchState(uint a, void* b, bool c) { }
    internal static void SetLockMode(LockTarget* a, uint b) { }
    internal static Buffer* NullBuffer() => default;
    internal static Buffer* EmptyHandle() => default;
    internal static void ReleaseBuffer(Buffer* a) { }
    internal static void ReleaseBufferRef(NativeHandles.BufferRef* a, Buffer* b) { }
    internal static HeadPointer* NullHeadPointer() => default;
    internal static void AssignHead(NativePointers.HeadPointerHolder* a, HeadPointer* b) { }
    internal static bool IsTailNotNull(NativePointers.ChildHandle* a) => default;
    internal static void ReplaceChildHandle(Holders.ChildHandle* a, ByteStream* b) { }
    internal static bool HasOwnerHandle(Holders.HeadPointerHolder* a) => default;
    internal static void DisposeStream(ByteStream* a) { }
    internal static void ReleaseFlag(Flag* a) { }
    internal static void ReleaseHolder(Holder* a) { }
    internal static void CloseHandleValue(void* a) { }
    internal static void WaitForHandle(void* a, uint b) { }
    internal static void CloseOwnedHandle(NativeBlocks.HandleOwner* a) { }
    internal static void ReleasePointerDx(HolderDx* a) { }
    internal static void ReleasePointerVz(HolderVz* a) { }
    internal static void ReleasePointerDz(HolderDz* a) { }
    internal static void ReleasePointerEa(HolderEa* a) { }
    internal static void ReleasePointerEc(HolderEc* a) { }
    internal static void ReleasePointerEe(HolderEe* a) { }
    internal static void ReleasePointerEg(HolderEg* a) { }
    internal static void ReleasePointerEi(HolderEi* a) { }
    internal static void ReleasePointerEk(HolderEk* a) { }
    internal static void ReleasePointerEm(HolderEm* a) { }
    internal static void ReleasePointerEo(HolderEo* a) { }
    internal static void ReleasePointerEq(HolderEq* a) { }
    internal static void ReleasePointerEs(HolderEs* a) { }
    internal static void ResetPair(NativeBlocks.PairRef* a) { }
    internal static void CopyPair(NativeBlocks.PairRef* a, NativeBlocks.PairRef* b) { }
    internal static void CopyRecord(NativeBlocks.RecordR* a, NativeBlocks.RecordR* b) { }
    internal static void ReleaseRecord(NativeBlocks.RecordR* a) { }
    internal static void ClearRecord(NativeBlocks.RecordR* a) { }
    internal static void ClearHeadS(NativeBlocks.SlotT* a) { }
    internal static void ClearTailS(NativeBlocks.SlotT* a) { }
    internal static void CopySlotT(NativeBlocks.SlotT* a, NativeBlocks.SlotT* b) { }
    internal static void CopySlotS(NativeBlocks.SlotS* a, NativeBlocks.SlotS* b) { }
    internal static void CopyContextNode(NativeBlocks.ContextNode* a, NativeBlocks.ContextNode* b) { }
    internal static void FreeRawBlock(RawBlock* a) { }
    internal static void InitVariant(VariantBase* a) { }
    internal static int ClearVariant(VariantBase* a) => default;
    internal static void SetPaintMode(NativeBlocks.ContextNode* a, NativeBlocks.Painter.PaintMode b) { }
    internal static void SetPaintMode(NativeBlocks.ContextNode* a, int b) { }
    internal static void SetResolution(NativeBlocks.ContextNode* a, int b) { }
    internal static void SetUnitsPerInch(NativeBlocks.ContextNode* a, int b) { }
    internal static Block* AcquireDeviceContext(int a) => default;
    internal static void ReleaseDeviceContext(int a, Block* b) { }
    internal static int QueryDeviceCaps(Block* a, int b) => default;
    internal static int ScaleValue(int a, int b, int c) => default;
    internal static int MulDiv(int a, int b, int c) => default;
    internal static int MultiplyDivide(int a, int b, int c) => default;
    internal static uint GetModeMask(int a) => default;
    internal static void SetBlockMode(NativeBlocks.NativeBlock* a, int b) { }
    internal static bool TryLoadStream(NativeBlocks.NativeBlock* a, ByteStream* b) => default;
    internal static void AssignNativeBlock(NativeBlocks.NativeBlock* a, NativeBlocks.NativeBlock* b) { }
    internal static void FreeBlock(Block* a) { }
    internal static void DestroyBlock(NativeBlocks.Block* a) { }
    internal static void ReleaseBlock(Block* a) { }
    internal static void AssignBlock(Block* a, RegionSource* b) { }
    internal static bool HasBlock(Block* a) => default;
    internal static void SelectObjectEntry(Block* a, int b, int c) { }
    internal static void PlayDefaultRecord(Block* a, Element* b, Node* c, uint d) { }
    internal static uint GetBits(HeadPointer* a, uint b, void* c) => default;
    internal static uint CopyStreamBytes(ByteStream* a, uint b, byte* c) => default;
    internal static ByteStream* SeekStream(ByteStream* a, int b) => default;
    internal static int GetObjectInfo(void* a, int b, void* c) => default;
    internal static int CountCharacters(char* a, TextSource* b) => default;
    internal static bool HasContainer(IteratorBase* a) => default;
    internal static bool HasContainer(CharIteratorBase* a) => default;
    internal static bool SameContainer(IteratorBase* a, IteratorBase* b) => default;
    internal static bool SameContainer(CharIteratorBase* a, CharIteratorBase* b) => default;
    internal static void* GetContainer(IteratorBase* a) => default;
    internal static void InitIteratorBase(IteratorBase* a) { }
    internal static void AdoptContainer(IteratorBase* a, StringVectorData* b) { }
    internal static char* DereferenceStringConstIterator(StringConstIterator* a) => default;
    internal static void IncrementStringConstIterator(StringConstIterator* a) { }
    internal static uint RecordCount(RecordVector* a) => default;
    internal static ContainerProxy* AllocateContainerProxies(uint a, void* b) => default;
    internal static NativeString* UninitializedCopyStrings(NativeString* a, NativeString* b, NativeString* c, StringAllocator* d) => default;
    internal static NativeString* UninitializedMoveStrings(NativeString* a, NativeString* b, NativeString* c, StringAllocator* d) => default;
    internal static Record* UninitializedCopyRecords(Record* a, Record* b, Record* c, RecordAllocator* d) => default;
    internal static Record* UninitializedMoveRecords(Record* a, Record* b, Record* c, RecordAllocator* d) => default;
    internal static void ConstructStringCopy(NativeString* a, NativeString* b) { }
    internal static void ConstructRecordCopy(Record* a, Record* b) { }
    internal static void PlaceString(NativeString* a, NativeString* b) { }
    internal static void PlaceRecord(Record* a, Record* b) { }
    internal static void DisposeString(NativeString* a) { }
    internal static void DisposeRecord(Record* a) { }
    internal static void TransferString(NativeString* a, NativeString* b) { }
    internal static bool IsStringEmpty(NativeString* a) => default;
    internal static bool IsIteratorValid(NativeRecords.Container* a) => default;
    internal static bool IsSameOwner(NativeRecords.Container* a, NativeRecords.Container* b) => default;
    internal static void* GetOwner(NativeRecords.Container* a) => default;
    internal static bool HasContainer(NativeRecords.Container* a) => default;
    internal static bool SameContainer(NativeRecords.Container* a, NativeRecords.Container* b) => default;
    internal static void* GetContainer(NativeRecords.Container* a) => default;
    internal static void ResetContainer(NativeRecords.Container* a) { }
    internal static void InitializeIterator(NativeRecords.VectorIterator* a, int b, NativeRecords.Allocator* c) { }
    internal static void InitializeIterator(NativeRecords.Iterator* a, int b, NativeRecords.Allocator* c) { }
    internal static void InitIterator(NativeRecords.VectorIterator2* a, int b, NativeRecords.Allocator* c) { }
    internal static void InitCursor2(NativeRecords.Cursor2* a, uint* b, NativeRecords.Allocator* c) { }
    internal static bool Cursor2NotEquals(NativeRecords.Cursor2* a, NativeRecords.Cursor2* b) => default;
    internal static void ReleaseElements(NativeRecords.Buffer* a, int b, uint c) { }
    internal static void DestroyVector(NativeRecords.Vector* a) { }
    internal static void AssignVector(NativeRecords.Vector* a, NativeRecords.Vector* b) { }
    internal static uint ReadIntoBuffer(byte* a, NativeRecords.Buffer* b) => default;
    internal static uint ReadIntoBufferAlternate(byte* a, NativeRecords.Buffer* b) => default;
    internal static void CopyBuffer(NativeRecords.Buffer* a, NativeRecords.Buffer* b) { }
    internal static byte* GetBufferData(NativeRecords.Buffer* a) => default;
    internal static int ReadBufferValue(byte* a) => default;
    internal static uint GetLength(NativeRecords.Buffer* a) => default;
    internal static int GetRawValue(NativeRecords.Buffer* a) => default;
    internal static int ToIndex(int a) => default;
    internal static void SetPosition(NativeRecords.Buffer* a, uint b) { }
    internal static void DisposeCharVectorBase(NativeRecords.CharVectorBase* a) { }
    internal static char* Allocate(NativeRecords.NativeCursor* a, uint b) => default;
    internal static void Deallocate(NativeRecords.NativeCursor* a, char* b, uint c) { }
    internal static void DestroyRange(char* a, char* b, NativeRecords.NativeCursor* c) { }
    internal static void DestroyRange(NativeRecords.Vector2* a, int b, int c) { }
    internal static void FillWithAllocator(char* a, uint b, char* c, NativeRecords.NativeCursor* d) { }
    internal static uint GetMaxSize(NativeRecords.NativeCursor* a) => default;
    internal static void FillN(char* a, uint b, char* c) { }
    internal static uint VectorMaxSize(NativeRecords.Vector2* a) => default;
    internal static void* AllocateEntries(NativeRecords.NativeCounter* a, uint b) => default;
    internal static void DeallocateEntries(NativeRecords.NativeCounter* a, int b, uint c) { }
    internal static uint UIntVectorMaxSize(NativeRecords.UIntVector* a) => default;
    internal static uint* AllocateStamps(NativeRecords.NativeStamp* a, uint b) => default;
    internal static void DeallocateStamps(NativeRecords.NativeStamp* a, int b, uint c) { }
    internal static void DestroyUIntRange(NativeRecords.UIntVector* a, int b, int c) { }
    internal static void FillUInts(uint* a, uint b, uint* c, NativeRecords.NativeStamp* d) { }
    internal static void DisposeReleaserBase(NativeRecords.ReleaserBase* a) { }
    internal static void DisposeReleaserRoot(NativeRecords.ReleaserRoot* a) { }
    internal static void AppendRun(Decoding.Tokenizer* a, uint b, Decoding.Mode c) { }
    internal static void OnLineLimit(Decoding.Tokenizer* a) { }
    internal static int ReadSyncCode(Decoding.Tokenizer* a) => default;
    internal static bool HasMoreInput(Decoding.Tokenizer* a) => default;
    internal static void DecodeRow(Decoding.Tokenizer* a) { }
    internal static int ReadWhiteRun(Decoding.Tokenizer* a) => default;
    internal static int ReadBlackRun(Decoding.Tokenizer* a) => default;
    internal static void FinishRow(Decoding.Tokenizer* a) { }
    internal static void SetRowWidth(Decoding.Tokenizer* a, uint b) { }
    internal static void BeginLayout(Decoding.Tokenizer* a) { }
    internal static uint ParseNextEntry(Decoding.Tokenizer* a) => default;
    internal static void SkipEntry(Decoding.Tokenizer* a) { }
    internal static bool TryRecover(Decoding.Tokenizer* a, uint b) => default;
    internal static void DestroyTokenizer(Decoding.Tokenizer* a) { }
    internal static void InitializeSession(Session* a) { }
    internal static int DetectKind(byte* a, uint b, int c) => default;
    internal static void SetKind(Session* a, int b) { }
    internal static void FeedDirect(Session* a, byte* b, uint c) { }
    internal static bool AcceptData(Session* a, byte* b, uint c) => default;
    internal static void AppendToAssembler(FrameAssembler* a, byte* b, uint c) { }
    internal static bool IsSegmentStart(byte* a, uint b, bool c) => default;
    internal static void FeedSegmentStart(Session* a, byte* b, uint c) { }
    internal static void FeedSegmentContinuation(Session* a, byte* b, uint c) { }
    internal static void FlushSegments(Session* a) { }
    internal static int ReadRecord(RecordReader* a, Record* b) => default;
    internal static void ApplyReadResult(Session* a, int b) { }
    internal static void FreeNativeStream(NativeStream* a) { }
    internal static void FreeNativeDecoder(NativeDecoder* a) { }
    internal static void FreeNativeContext(NativeContext* a) { }
    internal static void InitReaderBase(ReaderBase* a) { }
    internal static void ReleaseFrameBuffers(FrameAssembler* a) { }
    internal static bool HasSharedHandle(SharedHandle* a) => default;
    internal static uint ComputePacketLength(Session* a, Packet* b) => default;
    internal static void PrepareFrameDefault(Session* a, uint b, Packet* c) { }
    internal static void SubmitFrameDefault(Session* a, uint b, Packet* c) { }
    internal static void CompleteFrameDefault(Session* a, uint b, Packet* c) { }
    internal static void DiscardFrameDefault(Session* a, uint b, Packet* c) { }
    internal static void* GetHandleData(Handle* a) => default;
    internal static void* GetSharedHandleData(SharedHandle* a) => default;
    internal static void PrepareFrameData(Session* a, Packet* b, void* c, FrameParameters* d, int e) { }
    internal static void PrepareFrameData(Session* a, Packet* b, void* c) { }
    internal static void CompleteFrameData(Session* a, void* b, FrameParameters* c, int d) { }
    internal static void CompleteFrameData(Session* a, void* b) { }
    internal static void SubmitFrameMode2(Session* a, Packet* b) { }
    internal static void SubmitFrameMode5(Session* a, Packet* b) { }
    internal static void DiscardFrameMode2(Session* a) { }
    internal static void DiscardFrameMode5(Session* a) { }
    internal static void ReleasePendingBlock(Session* a) { }
    internal static uint PacketIndex(Session* a, Packet* b) => default;
    internal static uint LookupLength(LengthTable* a, uint b) => default;
    internal static void StoreLength(LengthTable* a, int b, uint c, uint d) { }
    internal static uint SampleSize(int a) => default;
    internal static void ConfigureFramed(Session* a, Packet* b, bool c) { }
    internal static void ConfigureDirect(Session* a, Packet* b, bool c) { }
}
