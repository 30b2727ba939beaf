using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Caldaria.Utilities.Win32Api
{
    /// <summary>
    /// A file mapping object opened by handle, from which views are mapped.
    /// </summary>
    public class MemoryMappedFile
    {
        public enum FileAccess
        {
            ReadOnly = 2,
            ReadWrite = 4
        }

        private IntPtr handle;

        // The mapping already exists: size and access are those it was created with.
        public MemoryMappedFile(IntPtr handle, long size, FileAccess access)
        {
            this.handle = handle;
        }

        public MemoryMappedFileView CreateView(long offset, int size, MemoryMappedFileView.ViewAccess access)
        {
            IntPtr baseAddress = NTKernel.MapViewOfFile(handle, (uint)access, (uint)(offset >> 32), (uint)offset, new UIntPtr((uint)size));
            if (baseAddress == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return new MemoryMappedFileView(baseAddress);
        }
    }

    /// <summary>
    /// A view of a file mapping, mapped at a base address.
    /// </summary>
    public class MemoryMappedFileView
    {
        public enum ViewAccess
        {
            ReadWrite = 2,
            Read = 4
        }

        private IntPtr baseAddress;

        internal MemoryMappedFileView(IntPtr baseAddress)
        {
            this.baseAddress = baseAddress;
        }

        /// <summary>
        /// Copies the bytes at the start of the view into the whole of data.
        /// </summary>
        public void ReadBytes(byte[] data)
        {
            Marshal.Copy(baseAddress, data, 0, data.Length);
        }
    }
}
