using System.Runtime.CompilerServices;
using NativeHeaders;
using NativeBlocks;
using NativeRecords;

namespace NorvoZo;

/// <summary>
/// Every member forwards to Module1 and returns its result unchanged, with no checks of its own.
/// </summary>
public class ImageControl
{
	public unsafe static LockTarget* CreateControl(LockTarget* hWndParent, uint uiId, ExtraInfo* lprWnd, ExtraCreateParams* lpExParams)
	{
		LockTarget* value = Module1.CreateControl(hWndParent, uiId, lprWnd, lpExParams);
		return value;
	}

	public static int FreeAllLibraries()
	{
		int value = Module1.FreeAllLibraries();
		return value;
	}

	public static int GetErrorCode()
	{
		int value = Module1.ReadStatusCode();
		return value;
	}

	public static int GetVersion()
	{
		int value = Module1.GetVersion();
		return value;
	}

	public unsafe static void* GetImportFilters()
	{
		void* value = Module1.GetImportFilters();
		return value;
	}

	public unsafe static void* GetExportFilters()
	{
		void* value = Module1.GetExportFilters();
		return value;
	}

	/// <summary>
	/// arFormats must have room for wArraySize entries, since the pointer is passed through
	/// untouched.
	/// </summary>
	public unsafe static ushort GetAvailableClipboardFormats(ushort wKindOfClipboard, ushort* arFormats, ushort wArraySize)
	{
		ushort value = Module1.GetAvailableClipboardFormats(wKindOfClipboard, arFormats, wArraySize);
		return value;
	}

	public static int CanPaste(ushort wKindOfClipboard)
	{
		int value = Module1.CanPaste(wKindOfClipboard);
		return value;
	}

	/// <summary>
	/// This clears only the component's own clipboard.
	/// </summary>
	public static void ClearInternalClipboard()
	{
		Module1.ClearInternalClipboard();
	}
}
