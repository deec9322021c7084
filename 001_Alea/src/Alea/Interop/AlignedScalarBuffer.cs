using System.Runtime.InteropServices;
using System;

namespace Alea.Interop
{
    /// <summary>
    /// Aligned Buffer for one scalar value
    /// </summary>
    [Serializable]
    public class AlignedScalarBuffer<T> : DisposableObject
        where T : struct
    {
        /// <summary>
        /// malloc is the block that was allocated and is the one freed; buffer is the aligned
        /// address inside it, which may differ.
        /// </summary>
        internal IntPtr malloc;
        internal IntPtr buffer;

        /// <summary>
        /// gets the <see cref="IntPtr"/> to the buffer
        /// </summary>
        public IntPtr Handle { get { return buffer; } }

        /// <summary>
        /// Sets the buffer's value.
        /// </summary>
        /// <param name="value">value</param>
        public void SetValue(T value)
        {
            // false: the old contents are not released first, which is fine for blittable scalars.
            Marshal.StructureToPtr(value, buffer, false);
        }

        /// <summary>
        /// Gets the buffer's value.
        /// </summary>
        public T GetValue()
        {
            var result = default(T);
            result = (T)Marshal.PtrToStructure(buffer, typeof(T));
            return result;
        }

        /// <summary>
        /// Dispose function
        /// </summary>
        /// <param name="disposing">disposing</param>
        public override void Dispose(Boolean disposing)
        {
            // Frees the original allocation, not the aligned pointer; freeing buffer would pass a
            // non-allocated address.
            Marshal.FreeHGlobal(malloc);
        }
    }
}
