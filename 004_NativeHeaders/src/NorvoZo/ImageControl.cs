/*
 * Exposes the Module1 image-control routines through a public class: each static method forwards
 * its arguments unchanged and returns Module1's result, so checks, state and error reporting all
 * stay in Module1.
 */
using System.Runtime.CompilerServices;
using NativeHeaders;
using NativeBlocks;
using NativeRecords;

namespace NorvoZo;

public class ImageControl
{
	public unsafe static LockTarget* CreateControl(LockTarget* hWndParent, uint uiId, ExtraInfo* lprWnd, ExtraCreateParams* lpExParams)
	{
		return Module1.CreateControl(hWndParent, uiId, lprWnd, lpExParams);
	}

	public static int FreeAllLibraries()
	{
		return Module1.FreeAllLibraries();
	}

	public static int GetErrorCode()
	{
		// The public name differs from the routine it calls: GetErrorCode returns
		// Module1.ReadStatusCode, not a same-named method.
		return Module1.ReadStatusCode();
	}

	public static int GetVersion()
	{
		return Module1.GetVersion();
	}

	public unsafe static void* GetImportFilters()
	{
		return Module1.GetImportFilters();
	}

	public unsafe static void* GetExportFilters()
	{
		return Module1.GetExportFilters();
	}

	public unsafe static ushort GetAvailableClipboardFormats(ushort wKindOfClipboard, ushort* arFormats, ushort wArraySize)
	{
		// The caller states the capacity of arFormats in wArraySize, and both are passed on
		// together.
		return Module1.GetAvailableClipboardFormats(wKindOfClipboard, arFormats, wArraySize);
	}

	public static int CanPaste(ushort wKindOfClipboard)
	{
		return Module1.CanPaste(wKindOfClipboard);
	}

	public static void ClearInternalClipboard()
	{
		Module1.ClearInternalClipboard();
	}
}
