/*
 * Exposes three native Windows Runtime static methods to C#: one takes an IBuffer and returns a
 * 64-bit value, and two add a float or a Size under a string key to a PropertySet. Each public
 * static class builds one BaseActivationFactory for its runtime class name. On first use it asks
 * that factory for the statics interface by IID and caches the reference in a volatile field. Each
 * public method hands that reference to an ABI helper, which marshals the arguments, calls a fixed
 * vtable slot, turns a failing HRESULT into an exception and releases the marshaled arguments.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::WinRT;
namespace WinRT
{
    /// <summary>
    /// Mirrors the start of a native object, whose first pointer-sized field holds the address of
    /// its function table.
    /// </summary>
    internal struct VftblPtr
    {
        public nint Vftbl;
    }

    /// <summary>
    /// Holds the activation factory for one runtime class name, fetched once in the constructor;
    /// _As and AsInterface both query that same factory object.
    /// </summary>
    internal class BaseActivationFactory
    {
        private readonly IObjectReference _IActivationFactory;

        public BaseActivationFactory(string typeNamespace, string typeFullName)
        {
            _IActivationFactory = ActivationFactory.Get(typeFullName);
        }

        public IObjectReference _As(Guid iid) => _IActivationFactory.As(iid);
        public I AsInterface<I>() => _IActivationFactory.AsInterface<I>();
    }
}
namespace WinRT.Interop
{
    /// <summary>
    /// Sequential layout keeps the fields in native order: the IUnknown slots come first, then the
    /// Invoke pointer.
    /// </summary>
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
        /// <summary>
        /// Null until first use; volatile so that a reference stored by one thread is seen by other
        /// threads without a lock.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics;
        public static I As<I>() => BufferExtensions._factory.AsInterface<I>();
        private static global::WinRT.IObjectReference Make___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics()
        {
            // Stores the new reference only if the field is still null. If another thread stored
            // one first, that one stays, and the return below reads the field, so every caller
            // gets the same object.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics, BufferExtensions._factory._As(global::ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStaticsMethods.IID), null);
            return ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics;
        }

        /// <summary>
        /// Only the first access, or several racing first accesses, reach the Make method; later
        /// reads return the cached field.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics => ___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics ?? Make___objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics();
        public static long GetByteBuffer(global::Windows.Storage.Streams.IBuffer buffer) => global::ABI.SkiaSharp.Views.WinUI.Native.IBufferExtensionsStaticsMethods.GetByteBuffer(_objRef_global__SkiaSharp_Views_WinUI_Native_IBufferExtensionsStatics, buffer);
        /// <summary>
        /// Set by the type's static initializer, so it is ready before the lazy property above
        /// first reads it.
        /// </summary>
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
            // The same first-writer-wins publication as in BufferExtensions: only a null field is
            // replaced.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, PropertySetExtensions._factory._As(global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.IID), null);
            return ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics;
        }

        private static global::WinRT.IObjectReference _objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics => ___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics ?? Make___objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics();
        public static void AddSingle(global::Windows.Foundation.Collections.PropertySet propertySet, string key, float value) => global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.AddSingle(_objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, propertySet, key, value);
        public static void AddSize(global::Windows.Foundation.Collections.PropertySet propertySet, string key, global::Windows.Foundation.Size value) => global::ABI.SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStaticsMethods.AddSize(_objRef_global__SkiaSharp_Views_WinUI_Native_IPropertySetExtensionsStatics, propertySet, key, value);
        internal static global::WinRT.BaseActivationFactory _factory = new global::WinRT.BaseActivationFactory("SkiaSharp.Views.WinUI.Native", "SkiaSharp.Views.WinUI.Native.PropertySetExtensions");
    }

    /// <summary>
    /// The Guid here is the IID the factory is queried with; it matches
    /// IBufferExtensionsStaticsMethods.IID.
    /// </summary>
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
namespace ABI.SkiaSharp.Views.WinUI.Native
{
    [global::System.Runtime.InteropServices.Guid("AD49AAAC-E5AE-5198-AE13-6A7A864B586A")]
    internal interface IBufferExtensionsStatics : global::SkiaSharp.Views.WinUI.Native.IBufferExtensionsStatics
    {
    }

    public static class IBufferExtensionsStaticsMethods
    {
        /// <summary>
        /// Passed to the factory's _As to get the interface whose vtable GetByteBuffer indexes.
        /// </summary>
        public static Guid IID { get; } = new Guid("AD49AAAC-E5AE-5198-AE13-6A7A864B586A");

        /// <summary>
        /// Marshals buffer to its native IBuffer pointer, calls the native method with an out
        /// pointer to __retval, and returns what the method wrote there.
        /// </summary>
        public static unsafe long GetByteBuffer(IObjectReference _obj, global::Windows.Storage.Streams.IBuffer buffer)
        {
            var ThisPtr = _obj.ThisPtr;
            // Starts as default so that the finally block has a value to pass even if marshaling
            // throws before assignment.
            ObjectReferenceValue __buffer = default;
            long __retval = default;
            try
            {
                __buffer = MarshalInterface<global::Windows.Storage.Streams.IBuffer>.CreateMarshaler2(buffer, global::ABI.Windows.Storage.Streams.IBufferMethods.IID);
                // Slot 6 is the first method after the three IUnknown and three IInspectable
                // slots. The native call returns an HRESULT, which ThrowExceptionForHR turns into
                // an exception on failure, so __retval is returned only on success.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<IntPtr, IntPtr, long*, int>**)ThisPtr)[6](ThisPtr, MarshalInterface<global::Windows.Storage.Streams.IBuffer>.GetAbi(__buffer), &__retval));
                // Keeps _obj reachable until the native call has returned, so ThisPtr is not
                // released while it is still in use.
                GC.KeepAlive(_obj);
                return __retval;
            }
            finally
            {
                // Runs on both success and exception, releasing the marshaled buffer reference.
                MarshalInterface<global::Windows.Storage.Streams.IBuffer>.DisposeMarshaler(__buffer);
            }
        }
    }

    [global::System.Runtime.InteropServices.Guid("3180D60C-407E-58DE-A750-04412B985D28")]
    internal interface IPropertySetExtensionsStatics : global::SkiaSharp.Views.WinUI.Native.IPropertySetExtensionsStatics
    {
    }

    public static class IPropertySetExtensionsStaticsMethods
    {
        /// <summary>
        /// Must match the Guid on IPropertySetExtensionsStatics, because the factory is queried
        /// with this value.
        /// </summary>
        public static Guid IID { get; } = new Guid("3180D60C-407E-58DE-A750-04412B985D28");

        /// <summary>
        /// Marshals the property set and key, then calls slot 6, the interface's first method, with
        /// the float passed by value.
        /// </summary>
        public static unsafe void AddSingle(IObjectReference _obj, global::Windows.Foundation.Collections.PropertySet propertySet, string key, float value)
        {
            var ThisPtr = _obj.ThisPtr;
            ObjectReferenceValue __propertySet = default;
            try
            {
                __propertySet = global::ABI.Windows.Foundation.Collections.PropertySet.CreateMarshaler2(propertySet);
                // The key is wrapped for pinning, and the fixed block holds it in place while the
                // native method receives its string handle. For this reason the call must stay
                // inside the fixed block.
                MarshalString.Pinnable __key = new(key);
                fixed (void* ___key = __key)
                {
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<IntPtr, IntPtr, IntPtr, float, int>**)ThisPtr)[6](ThisPtr, MarshalInspectable<object>.GetAbi(__propertySet), MarshalString.GetAbi(ref __key), value));
                    GC.KeepAlive(_obj);
                }
            }
            finally
            {
                // Releases the marshaled property set even when the call throws.
                MarshalInspectable<object>.DisposeMarshaler(__propertySet);
            }
        }

        /// <summary>
        /// Same steps as AddSingle, except that it calls slot 7, the interface's second method, and
        /// passes the Size struct by value.
        /// </summary>
        public static unsafe void AddSize(IObjectReference _obj, global::Windows.Foundation.Collections.PropertySet propertySet, string key, global::Windows.Foundation.Size value)
        {
            var ThisPtr = _obj.ThisPtr;
            ObjectReferenceValue __propertySet = default;
            try
            {
                __propertySet = global::ABI.Windows.Foundation.Collections.PropertySet.CreateMarshaler2(propertySet);
                MarshalString.Pinnable __key = new(key);
                fixed (void* ___key = __key)
                {
                    // A failing HRESULT becomes an exception here, after which the finally block
                    // still releases the property set.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<IntPtr, IntPtr, IntPtr, global::Windows.Foundation.Size, int>**)ThisPtr)[7](ThisPtr, MarshalInspectable<object>.GetAbi(__propertySet), MarshalString.GetAbi(ref __key), value));
                    GC.KeepAlive(_obj);
                }
            }
            finally
            {
                MarshalInspectable<object>.DisposeMarshaler(__propertySet);
            }
        }
    }
}
