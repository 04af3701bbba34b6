// Stand-in for the native struct types of the image-control component's natively compiled half,
// which is not in the code. Module1 reaches these only through pointers and raw offsets, so they
// are opaque here; only ExtraInfo (the control's rectangle) and LockableHandle (the component's
// own clipboard, which the stand-in allocates) have a layout.
using System.Runtime.InteropServices;

public struct LockTarget { }
/// <summary>Extra parameters for creating the control (CreateControl's lpExParams).</summary>
public struct ExtraCreateParams { }
/// <summary>A window rectangle: left, top, right, bottom.</summary>
public struct ExtraInfo { public int Left, Top, Right, Bottom; }

internal struct BitmapInfo { } internal struct Block { } internal struct BoundsBuffer { } internal struct Buffer { }
internal struct ByteDeleter { } internal struct BytePtrDeleter { } internal struct ByteStream { } internal struct Element { }
internal struct Flag { } internal struct HeadPointer { } internal struct Header { } internal struct HeaderBlock { }
internal struct HeaderInfo { } internal struct Holder { } internal struct ImageHeader { } internal struct IntDeleter { }
internal struct Layout { internal struct LayoutFlags { } }
internal struct MetafileHeader { } internal struct Node { } internal struct ProcessInfo { } internal struct RawBlock { }
internal struct RawHandle { } internal struct Reader { } internal struct Target { } internal struct TextSource { }
internal struct UIntDeleter { } internal struct VariantBase { } internal struct VariantValue { } internal struct Writer { }
internal struct HolderDx { } internal struct HolderDz { } internal struct HolderEa { } internal struct HolderEc { }
internal struct HolderEe { } internal struct HolderEg { } internal struct HolderEi { } internal struct HolderEk { }
internal struct HolderEm { } internal struct HolderEo { } internal struct HolderEq { } internal struct HolderEs { }
internal struct HolderVz { }
internal struct TargetDx { } internal struct TargetDz { } internal struct TargetEa { } internal struct TargetEc { }
internal struct TargetEe { } internal struct TargetEg { } internal struct TargetEi { } internal struct TargetEk { }
internal struct TargetEm { } internal struct TargetEo { } internal struct TargetEq { } internal struct TargetEs { }
internal struct TargetVz { }

namespace InteropModule
{
    /// <summary>Marks the module whose metadata tokens ResolveFunctionPointer resolves.</summary>
    internal struct ModuleAnchor { }
}

namespace Std
{
    internal struct CharAllocator { } internal struct CharIteratorBase { } internal struct CompressedBase { }
    internal struct ContainerProxy { } internal struct IteratorBase { } internal struct IteratorCategory { }
    internal struct NativeString { } internal struct PairAllocator { } internal struct ProxyAllocator { }
    internal struct RecordAllocator { } internal struct RecordIteratorCore { } internal struct RecordVector { }
    internal struct RecordVectorConstIterator { } internal struct RecordVectorIterator { } internal struct StringAllocator { }
    internal struct StringConstIterator { } internal struct StringIterator { } internal struct StringIteratorCore { }
    internal struct StringVector { } internal struct StringVectorConstIterator { } internal struct StringVectorData { }
    internal struct StringVectorIterator { }
    internal struct CopyTag { } internal struct NonScalarPointerTag { } internal struct RangeCheckedTag { }
    internal struct SwapMoveTag { } internal struct UncheckedTag { } internal struct UndefinedMoveTag { }
}

namespace Engine
{
    internal struct BodyReader { } internal struct Extent { } internal struct FrameAssembler { } internal struct FrameParameters { }
    internal struct HeaderReader { } internal struct LengthTable { } internal struct Packet { } internal struct ReaderBase { }
    internal struct Record { } internal struct RecordReader { } internal struct Region { } internal struct RegionSource { }
    internal struct Settings { } internal struct Tag { }
    internal struct Session { internal struct OptionFlags { } internal struct StateFlags { } }
    internal struct StreamFormat { internal enum Kind { Unknown } }
}

namespace Handles
{
    internal struct Handle { } internal struct NativeContext { } internal struct NativeDecoder { }
    internal struct NativeStream { } internal struct SharedHandle { }
}

namespace NativeBlocks
{
    internal partial struct NativeBlock
    {
        internal struct Flags { }
        internal struct Modes { internal enum MapMode { Default = 1, Alternate = 2 } }
        internal struct Options { internal enum Mode { Active } }
    }

    internal struct AlternateReader { } internal struct BaseBlock { } internal struct BufferReader { } internal struct ContainerHolder { }
    internal struct ContextNode { } internal struct ElementList { } internal struct HandleOwner { } internal struct HandleOwnerA { }
    internal struct HandleOwnerB { } internal struct HeaderOffsets { } internal struct KindReader { } internal struct PairRef { }
    internal struct RawBlockOwner { } internal struct RecordR { } internal struct RecordTag { } internal struct SlotS { }
    internal struct SlotT { } internal struct StateWord { }
    internal struct Block { internal struct BlockHeader { } }
    internal struct ValueBlock { internal struct StateFlags { } }
    internal struct Painter { internal enum PaintMode { None, Owned, All } }
}

namespace NativeRecords
{
    internal struct Allocator { } internal struct AllocatorProxy { } internal struct ArrayList { } internal struct Buffer { }
    internal struct CharRange { } internal struct CharSource { } internal struct CharVector { } internal struct CharVectorBase { }
    internal struct CharVectorOwner { } internal struct Container { } internal struct Cursor { } internal struct Cursor2 { }
    internal struct Iterator { } internal struct NodeState { } internal struct RangeState { } internal struct Releaser { }
    internal struct ReleaserAlt { } internal struct ReleaserBase { } internal struct ReleaserRoot { } internal struct UIntVector { }
    internal struct Vector { } internal struct Vector2 { } internal struct VectorIterator { } internal struct VectorIterator2 { }
    internal struct CopyTag { } internal struct DefaultTag { } internal struct DerefTag { } internal struct FillTag { }
    internal struct SourceTag { }
}

namespace NativeHandles
{
    internal struct BufferRef { } internal struct ChildHandle { } internal struct Handle { }
    internal struct HeadPointerHolder { } internal struct RawHandleHolder { } internal struct ResourceHandle { }
}

namespace Holders
{
    internal struct BufferRef { } internal struct ChildHandle { } internal struct Handle { }
    internal struct HeadPointerHolder { } internal struct ResourceHandle { } internal struct ResourceRef { }
}

namespace NativePointers
{
    internal struct ChildHandle { } internal struct HeadPointerHolder { }
}

namespace NativeSync
{
    /// <summary>
    /// A clipboard with its lock: the lock at offset 0 (here a handle to the managed entries),
    /// then the owner at +24, the target window at +28, +32, the held flag at +36 and the deferred
    /// flag at +37.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct LockableHandle { }

    internal struct Slot { }
}

namespace NativeCounting
{
    internal enum RefCount { }
}

namespace Decoding
{
    internal enum Mode { White, Black }
    internal struct Cursor { } internal struct Record { } internal struct Scanner { } internal struct TokenNode { }
    internal struct Tokenizer { internal struct TokenFlags { } }
}
