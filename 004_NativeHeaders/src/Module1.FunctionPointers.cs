using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Security;
using Microsoft.VisualC;
using NativeHeaders;
using NativeBlocks;
using NativeRecords;

internal partial class Module1
{
	/// <summary>
	/// Allocation happens only when ShouldAllocateNativeBuffer() returns true. The method still
	/// returns 1 either way, so callers cannot tell whether the buffer exists.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int InitializeNativeBuffer()
	{
		if (ShouldAllocateNativeBuffer())
		{
			IntPtr ptr = Marshal.AllocHGlobal(128);
			AllocatedBuffer = (delegate*<void> *) EncodePointer(ptr.ToPointer());
			// Both fields start at the same address.
			BufferAlias = AllocatedBuffer;
			BufferSize = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetInteropModuleHandle()
	{
		return typeof(InteropModule.ModuleAnchor).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> method)
	{
		IntPtr functionPointer;
		RuntimeMethodHandle methodHandle;
		ModuleHandle moduleHandle = GetInteropModuleHandle();
		// The pointer value is read as a metadata token and resolved inside the module that holds
		// InteropModule.ModuleAnchor.
		methodHandle = moduleHandle.ResolveMethodHandle((int)method);
		functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>) functionPointer.ToPointer();
	}
}
