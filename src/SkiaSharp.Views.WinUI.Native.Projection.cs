using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::WinRT;
namespace WinRT
{
    internal struct VftblPtr
    {
        public nint Vftbl;
    }
}
namespace WinRT.Interop
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal struct IDelegateVftbl
    {
        public global::WinRT.Interop.IUnknownVftbl IUnknownVftbl;
        public nint Invoke;
    }
}
namespace SkiaSharp.Views.WinUI.Native
{
    [global::WinRT.WindowsRuntimeTypeAttribute("SkiaSharp.Views.WinUI.Native")]
    public static class BufferExtensions
    {
        private static volatile global::WinRT.IObjectReference ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics;
        public static I As<I>() => BufferExtensions._factory.AsInterface<I>();
        private static global::WinRT.IObjectReference Make___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics, BufferExtensions._factory._As(global::ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStaticsMethods.IID), null);
            return ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics;
        }

        private static global::WinRT.IObjectReference _objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics => ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics ?? Make___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics();
        public static long GetByteBuffer(global::Windows.Storage.Streams.IBuffer buffer) => global::ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStaticsMethods.GetByteBuffer(_objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics, buffer);
        internal static global::WinRT.BaseActivationFactory _factory = new global::WinRT.BaseActivationFactory("SkiaSharp.Views.WinUI.Native", "SkiaSharp.Views.WinUI.Native.BufferExtensions");
    }
}
namespace SkiaSharp.Views.WinUI.Native
{
    [global::WinRT.WindowsRuntimeTypeAttribute("SkiaSharp.Views.WinUI.Native")]
    public static class PropertySetExtensions
    {
        private static volatile global::WinRT.IObjectReference ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics;
        public static I As<I>() => PropertySetExtensions._factory.AsInterface<I>();
        private static global::WinRT.IObjectReference Make___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, PropertySetExtensions._factory._As(global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.IID), null);
            return ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics;
        }

        private static global::WinRT.IObjectReference _objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics => ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics ?? Make___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics();
        public static void AddSingle(global::Windows.Foundation.Collections.PropertySet propertySet, string key, float value) => global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.AddSingle(_objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, propertySet, key, value);
        public static void AddSize(global::Windows.Foundation.Collections.PropertySet propertySet, string key, global::Windows.Foundation.Size value) => global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.AddSize(_objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, propertySet, key, value);
        internal static global::WinRT.BaseActivationFactory _factory = new global::WinRT.BaseActivationFactory("SkiaSharp.Views.WinUI.Native", "SkiaSharp.Views.WinUI.Native.PropertySetExtensions");
    }

    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStatics))]
    [global::System.Runtime.InteropServices.Guid("AD49AAAC-E5AE-5198-AE13-6A7A864B586A")]
    [global::WinRT.WindowsRuntimeTypeAttribute("SkiaSharp.Views.WinUI.Native")]
    internal interface IBufferExtensionsStatics
    {
        long GetByteBuffer(global::Windows.Storage.Streams.IBuffer buffer);
    }

    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStatics))]
    [global::System.Runtime.InteropServices.Guid("3180D60C-407E-58DE-A750-04412B985D28")]
    [global::WinRT.WindowsRuntimeTypeAttribute("SkiaSharp.Views.WinUI.Native")]
    internal interface IPropertySetExtensionsStatics
    {
        void AddSingle(global::Windows.Foundation.Collections.PropertySet propertySet, string key, float value);
        void AddSize(global::Windows.Foundation.Collections.PropertySet propertySet, string key, global::Windows.Foundation.Size value);
    }
}
