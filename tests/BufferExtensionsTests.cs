/*
 * Tests BufferExtensions through the stub factory: the returned address reads back the buffer's
 * bytes, As yields the factory as an interface, and a buffer without byte access throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using SkiaSharp.Views.WinUI.Native;
using Windows.Storage.Streams;
using Xunit;

public class BufferExtensionsTests
{
    /// <summary>
    /// Runs in the static constructor, so the handler is in place before any test activates
    /// BufferExtensions.
    /// </summary>
    static BufferExtensionsTests() => WinRT.ActivationFactory.ActivationHandler = Stubs.NativeComponent.GetActivationFactory;

    [Fact]
    public void GetByteBufferGivesTheAddressOfTheBytes()
    {
        byte[] bytes = { 1, 2, 3, 250 };
        var buffer = bytes.AsBuffer();
        var read = new byte[bytes.Length];
        Marshal.Copy((IntPtr)BufferExtensions.GetByteBuffer(buffer), read, 0, read.Length);
        GC.KeepAlive(buffer);
        Assert.Equal(bytes, read);
    }

    [Fact]
    public void AsGivesTheFactoryAsTheInterface()
    {
        object factory = BufferExtensions.As<WinRT.Interop.IAgileObject>();
        Assert.True(factory is WinRT.Interop.IAgileObject);
    }

    [Fact]
    public void GetByteBufferThrowsForABufferWithoutByteAccess() =>
        Assert.Throws<InvalidCastException>(() => BufferExtensions.GetByteBuffer(new PlainBuffer()));

    /// <summary>
    /// Implements only IBuffer, so the byte-access query made for it fails.
    /// </summary>
    class PlainBuffer : IBuffer
    {
        public uint Capacity => 0;
        public uint Length { get; set; }
    }
}
