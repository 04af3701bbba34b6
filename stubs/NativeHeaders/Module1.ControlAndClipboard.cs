// Stand-in for the natively compiled half of the image-control component (not in the code): the
// Module1 routines that ImageControl's public calls reach, written on WinForms and System.Drawing.
// The system clipboard is the WinForms clipboard; the component's own clipboard is sharedLock.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NativeHeaders;
using NativeBlocks;
using NativeRecords;

internal static unsafe partial class Module1
{
    private static uint lastErrorCode;
    private static IntPtr importFilters;
    private static IntPtr exportFilters;

    /// <summary>
    /// The clipboard formats the control pastes, by their standard ids (the ones ReleaseSlot
    /// frees): bitmap, metafile picture, TIFF, device-independent bitmap, enhanced metafile.
    /// </summary>
    private static readonly uint[] PasteFormats = { 2u, 3u, 6u, 8u, 14u };

    // The component's own clipboard, created when the component is loaded.
    internal static NativeSync.LockableHandle* sharedLock = CreateLockable();

    internal static delegate*<void>* AllocatedBuffer;
    internal static delegate*<void>* BufferAlias;
    internal static uint BufferSize;

    /// <summary>
    /// Creates a child control of the window hWndParent over the rectangle lprWnd and returns its
    /// handle, or null when hWndParent is not a window.
    /// </summary>
    internal static LockTarget* CreateControl(LockTarget* hWndParent, uint uiId, ExtraInfo* lprWnd, ExtraCreateParams* lpExParams)
    {
        Control parent = Control.FromHandle((IntPtr)hWndParent);
        if (parent == null)
        {
            return null;
        }

        Control control = new Control();
        // The id names the child, so Controls.Find finds it by id.
        control.Name = uiId.ToString();
        control.SetBounds(lprWnd->Left, lprWnd->Top, lprWnd->Right - lprWnd->Left, lprWnd->Bottom - lprWnd->Top);
        parent.Controls.Add(control);
        return (LockTarget*)control.Handle;
    }

    /// <summary>
    /// Writes the ids of the formats the control pastes that are on the clipboard into arFormats,
    /// at most wArraySize of them, and returns how many it wrote. Kind 0 is the system clipboard,
    /// any other kind the component's own.
    /// </summary>
    internal static ushort GetAvailableClipboardFormats(ushort wKindOfClipboard, ushort* arFormats, ushort wArraySize)
    {
        ushort count = 0;
        foreach (uint format in PasteFormats)
        {
            if (count < wArraySize && CountLocks(format, wKindOfClipboard != 0) != 0)
            {
                arFormats[count++] = (ushort)format;
            }
        }

        return count;
    }

    internal static int CanPaste(ushort wKindOfClipboard)
    {
        ushort* formats = stackalloc ushort[PasteFormats.Length];
        return GetAvailableClipboardFormats(wKindOfClipboard, formats, (ushort)PasteFormats.Length) != 0 ? 1 : 0;
    }

    /// <summary>
    /// The import filters: "description|patterns" pairs joined by '|' (a file dialog's Filter), one
    /// pair for each image format this machine can read.
    /// </summary>
    internal static void* GetImportFilters()
    {
        return FilterList(ref importFilters, ImageCodecInfo.GetImageDecoders());
    }

    /// <summary>
    /// The export filters, in the same form, for each image format this machine can write.
    /// </summary>
    internal static void* GetExportFilters()
    {
        return FilterList(ref exportFilters, ImageCodecInfo.GetImageEncoders());
    }

    private static void* FilterList(ref IntPtr list, ImageCodecInfo[] codecs)
    {
        if (list == IntPtr.Zero)
        {
            List<string> parts = new List<string>();
            foreach (ImageCodecInfo codec in codecs)
            {
                parts.Add(codec.FormatDescription);
                parts.Add(codec.FilenameExtension);
            }

            list = Marshal.StringToHGlobalUni(string.Join("|", parts));
        }

        return (void*)list;
    }

    internal static NativeHeader.NativeHandle* CopyValue(NativeHeader.NativeHandle* target, NativeHeader.NativeHandle* source)
    {
        *(int*)target = *(int*)source;
        return target;
    }

    internal static NativeBlock.NativeToken* CopyValue(NativeBlock.NativeToken* target, NativeBlock.NativeToken* source)
    {
        *(int*)target = *(int*)source;
        return target;
    }

    // The remaining native classes have no fields, so there is nothing to copy.
    internal static NativeAnchor* CopyValue(NativeAnchor* target, NativeAnchor* source) => target;
    internal static NativeCursor* CopyValue(NativeCursor* target, NativeCursor* source) => target;
    internal static NativeSlot* CopyValue(NativeSlot* target, NativeSlot* source) => target;
    internal static NativeMarker* CopyValue(NativeMarker* target, NativeMarker* source) => target;
    internal static NativeLink* CopyValue(NativeLink* target, NativeLink* source) => target;
    internal static NativeRegion* CopyValue(NativeRegion* target, NativeRegion* source) => target;
    internal static NativePatch* CopyValue(NativePatch* target, NativePatch* source) => target;
    internal static NativeSpan* CopyValue(NativeSpan* target, NativeSpan* source) => target;

    internal static bool ShouldAllocateNativeBuffer() => true;
    // The stand-in stores the buffer pointer unencoded.
    internal static void* EncodePointer(void* pointer) => pointer;

    internal static uint GetLastErrorCode() => lastErrorCode;
    internal static void SetLastErrorCode(uint code, int unused) => lastErrorCode = code;
    internal static void ReportError(uint code) => lastErrorCode = code;

    internal static void RaiseError(uint code)
    {
        ReportError(code);
        throw new ExternalException(null, (int)code);
    }

    /// <summary>
    /// The lock word at offset 0 holds a handle to the clipboard's entries (format to data), which
    /// is also the object locked.
    /// </summary>
    private static NativeSync.LockableHandle* CreateLockable()
    {
        NativeSync.LockableHandle* lockable = (NativeSync.LockableHandle*)Marshal.AllocHGlobal(sizeof(NativeSync.LockableHandle));
        *lockable = default;
        *(IntPtr*)lockable = GCHandle.ToIntPtr(GCHandle.Alloc(new Dictionary<uint, IntPtr>()));
        return lockable;
    }

    private static Dictionary<uint, IntPtr> Entries(NativeSync.LockableHandle* lockable)
    {
        return (Dictionary<uint, IntPtr>)GCHandle.FromIntPtr(*(IntPtr*)lockable).Target;
    }

    internal static void EnterLock(NativeSync.LockableHandle* lockable) => Monitor.Enter(Entries(lockable));
    internal static void LeaveLock(NativeSync.LockableHandle* lockable) => Monitor.Exit(Entries(lockable));

    /// <summary>
    /// Empties the clipboard; this also serves a request deferred while it was held (+37).
    /// </summary>
    internal static int RunPending(NativeSync.LockableHandle* lockable)
    {
        EnterLock(lockable);
        Entries(lockable).Clear();
        *(sbyte*)((nint)lockable + 37) = 0;
        LeaveLock(lockable);
        return 1;
    }

    internal static int CountLocks(NativeSync.LockableHandle* lockable, uint id)
    {
        EnterLock(lockable);
        int count = Entries(lockable).ContainsKey(id) ? 1 : 0;
        LeaveLock(lockable);
        return count;
    }

    internal static int CountLocksCore(uint id)
    {
        string name = id == 2u ? DataFormats.Bitmap : id == 3u ? DataFormats.MetafilePict : id == 6u ? DataFormats.Tiff
            : id == 8u ? DataFormats.Dib : id == 14u ? DataFormats.EnhancedMetafile : null;
        return name != null && OnClipboardThread(() => Clipboard.ContainsData(name)) ? 1 : 0;
    }

    /// <summary>
    /// The WinForms clipboard needs a single-threaded apartment: from any other thread the call
    /// runs on one of its own.
    /// </summary>
    private static T OnClipboardThread<T>(Func<T> call)
    {
        if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
        {
            return call();
        }

        T result = default;
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            try
            {
                result = call();
            }
            catch (Exception e)
            {
                error = e;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }

        return result;
    }
}
