/*
 * Prints the native address of a buffer holding the arguments' UTF-8 bytes, together with the text
 * read back from that address.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using SkiaSharp.Views.WinUI.Native;

WinRT.ActivationFactory.ActivationHandler = Stubs.NativeComponent.GetActivationFactory;
var bytes = System.Text.Encoding.UTF8.GetBytes(string.Join(" ", args));
var buffer = bytes.AsBuffer();
var address = BufferExtensions.GetByteBuffer(buffer);
Console.WriteLine($"0x{address:X}: {Marshal.PtrToStringUTF8((IntPtr)address, bytes.Length)}");
// Keeps buffer reachable until the read at that address has finished.
GC.KeepAlive(buffer);
