/*
 * Calls ImageControl's static entry points through unsafe pointers and checks their results:
 * version, error code, clipboard formats and paste checks, import and export filter strings, and
 * the child window made by CreateControl. OnSta makes clipboard writes on a separate
 * single-threaded-apartment thread and waits for it. Filters reads a returned filter list as a
 * UTF-16 string. The tests show that reading the error code clears it and that CreateControl
 * returns null when the parent handle is no window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NorvoZo;
using Xunit;

public unsafe class NativeHeadersTests
{
    // Clipboard writes need a single-threaded apartment; test threads are not.
    private static void OnSta(Action action)
    {
        // Join waits until the action ends, so the clipboard already holds the data when the next
        // line asks about it.
        var thread = new Thread(() => action());
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
    }

    private static string Filters(void* list)
    {
        // Reads UTF-16 characters up to the first null character.
        return Marshal.PtrToStringUni((IntPtr)list);
    }

    [Fact]
    public void EveryPublicCallOfImageControlRuns()
    {
        Assert.Equal(700, ImageControl.GetVersion());
        Assert.Equal(1, ImageControl.FreeAllLibraries());
        Assert.Equal(0, ImageControl.GetErrorCode());

        OnSta(() => Clipboard.SetImage(new Bitmap(4, 4)));
        // An eight-slot stack buffer for format IDs; the 8 passed with it is its capacity.
        ushort* formats = stackalloc ushort[8];
        Assert.NotEqual(0, ImageControl.GetAvailableClipboardFormats(0, formats, 8));
        Assert.Equal(2, formats[0]);
        Assert.Equal(1, ImageControl.CanPaste(0));
        // Only the component's own clipboard is emptied.
        ImageControl.ClearInternalClipboard();
        Assert.Equal(1, ImageControl.CanPaste(0));

        Assert.Contains("*.PNG", Filters(ImageControl.GetImportFilters()));
        Assert.Contains("*.PNG", Filters(ImageControl.GetExportFilters()));

        using (var form = new Form())
        {
            var rect = new ExtraInfo { Left = 10, Top = 20, Right = 110, Bottom = 70 };
            // The form's window handle is cast to LockTarget* as the parent. ExtraInfo gives left,
            // top, right and bottom, so 10, 20, 110, 70 becomes bounds at (10, 20) with width
            // 110−10=100 and height 70−20=50.
            LockTarget* handle = ImageControl.CreateControl((LockTarget*)form.Handle, 7, &rect, null);
            Control child = Control.FromHandle((IntPtr)handle);
            Assert.Same(form, child.Parent);
            Assert.Equal(new Rectangle(10, 20, 100, 50), child.Bounds);
        }
    }

    [Fact]
    public void GetErrorCodeGivesTheLow24BitsOnceThenZero()
    {
        typeof(ImageControl).Assembly.GetType("Module1")
            .GetMethod("ReportError", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
            .Invoke(null, new object[] { 0x03030008u });
        Assert.Equal(0x030008, ImageControl.GetErrorCode());
        // A second read gives 0, so reading the code clears it.
        Assert.Equal(0, ImageControl.GetErrorCode());
    }

    [Fact]
    public void ClipboardAnswersFollowWhatIsOnIt()
    {
        ushort* formats = stackalloc ushort[8];
        OnSta(() => Clipboard.SetText("no picture"));
        Assert.Equal(0, ImageControl.CanPaste(0));
        Assert.Equal(0, ImageControl.GetAvailableClipboardFormats(0, formats, 8));

        OnSta(() => Clipboard.SetImage(new Bitmap(4, 4)));
        // A capacity of 0 gets 0 back even with a picture on the clipboard.
        Assert.Equal(0, ImageControl.GetAvailableClipboardFormats(0, formats, 0));
        // The component's own clipboard holds nothing after it is cleared.
        ImageControl.ClearInternalClipboard();
        Assert.Equal(0, ImageControl.CanPaste(1));
        Assert.Equal(0, ImageControl.GetAvailableClipboardFormats(1, formats, 8));
    }

    [Fact]
    public void FiltersListWhatThisMachineReadsAndWrites()
    {
        string import = Filters(ImageControl.GetImportFilters());
        string export = Filters(ImageControl.GetExportFilters());
        Assert.Contains("*.ICO", import);
        Assert.DoesNotContain("*.ICO", export);
        using (var dialog = new OpenFileDialog())
        {
            // Setting Filter throws ArgumentException on a malformed filter string, so these
            // assignments check both lists' format.
            dialog.Filter = import;
            dialog.Filter = export;
        }
    }

    [Fact]
    public void CreateControlGivesNullWithoutAParentWindow()
    {
        var rect = new ExtraInfo { Right = 10, Bottom = 10 };
        // 12345 names no window, so no child is created and the result is null.
        Assert.True(ImageControl.CreateControl((LockTarget*)12345, 1, &rect, null) == null);
    }
}
