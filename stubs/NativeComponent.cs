// Stand-in for SkiaSharp.Views.WinUI.Native.dll off Windows: its BufferExtensions activation factory, for ActivationFactory.ActivationHandler.
using System;
using System.Runtime.InteropServices;
using WinRT.Interop;

namespace Stubs;

public static unsafe class NativeComponent
{
    static readonly Guid[] FactoryIids = { new("00000000-0000-0000-C000-000000000046"), new("AF86E2E0-B12D-4C6A-9C5A-D7AA65101E90"), typeof(IAgileObject).GUID, typeof(IActivationFactory).GUID, ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStaticsMethods.IID };
    static readonly Guid IBufferByteAccess = new("905A0FEF-BC53-11DF-8C49-001E4FC686DA");
    static readonly IntPtr BufferExtensionsFactory = CreateFactory();

    public static IntPtr GetActivationFactory(string typeName, Guid iid)
    {
        IntPtr factory = 0;
        if (typeName == "SkiaSharp.Views.WinUI.Native.BufferExtensions")
            Marshal.QueryInterface(BufferExtensionsFactory, iid, out factory);
        return factory;
    }

    static IntPtr CreateFactory()
    {
        var vtbl = (IntPtr*)NativeMemory.Alloc(7, (nuint)sizeof(IntPtr));
        vtbl[0] = (IntPtr)(delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)&QueryInterface;
        vtbl[1] = vtbl[2] = (IntPtr)(delegate* unmanaged<IntPtr, uint>)&AddRefRelease;
        // These three IInspectable slots only return an error HRESULT here, whereas a real WinRT
        // factory implements them.
        vtbl[3] = vtbl[4] = vtbl[5] = (IntPtr)(delegate* unmanaged<IntPtr, IntPtr, int>)&NotImplemented;
        vtbl[6] = (IntPtr)(delegate* unmanaged<IntPtr, IntPtr, long*, int>)&GetByteBuffer;
        var factory = (IntPtr*)NativeMemory.Alloc((nuint)sizeof(IntPtr));
        *factory = (IntPtr)vtbl;
        return (IntPtr)factory;
    }

    [UnmanagedCallersOnly]
    static int QueryInterface(IntPtr self, Guid* iid, IntPtr* result)
    {
        *result = Array.IndexOf(FactoryIids, *iid) < 0 ? 0 : self;
        return *result == 0 ? unchecked((int)0x80004002) : 0;
    }

    /// <summary>
    /// Counts no references and always returns 1, so the factory is never freed, unlike COM
    /// reference counting.
    /// </summary>
    [UnmanagedCallersOnly]
    static uint AddRefRelease(IntPtr self) => 1;

    [UnmanagedCallersOnly]
    static int NotImplemented(IntPtr self, IntPtr arg) => unchecked((int)0x80004001);

    [UnmanagedCallersOnly]
    static int GetByteBuffer(IntPtr self, IntPtr buffer, long* result)
    {
        int hr = Marshal.QueryInterface(buffer, IBufferByteAccess, out var byteAccess);
        if (hr < 0)
            return hr;
        byte* value;
        hr = (*(delegate* unmanaged<IntPtr, byte**, int>**)byteAccess)[3](byteAccess, &value);
        Marshal.Release(byteAccess);
        if (hr >= 0)
            *result = (long)value;
        return hr;
    }
}
