using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// How the elements of a memory block lie: in one run (1D), in rows of width elements a pitch
    /// of bytes apart (2D), or by extent and pitch per dimension (ND).
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class MemoryLayout
    {
        internal static readonly MemoryLayout Layout1DInstance = new _Layout1D();

        internal MemoryLayout()
        {
        }

        public static MemoryLayout Layout1D => Layout1DInstance;

        public static MemoryLayout NewLayout2D(nint height, nint width, nint pitch) => new Layout2D(height, width, pitch);

        public static MemoryLayout NewLayoutND(nint[] extent, nint[] pitch) => new LayoutND(extent, pitch);

        public int Tag => this is Layout2D ? 1 : this is LayoutND ? 2 : 0;

        [Serializable]
        internal class _Layout1D : MemoryLayout
        {
            public override string ToString() => "Layout1D";
        }

        [Serializable]
        public class Layout2D : MemoryLayout
        {
            internal readonly nint _height;
            internal readonly nint _width;
            internal readonly nint _pitch;

            internal Layout2D(nint height, nint width, nint pitch)
            {
                _height = height;
                _width = width;
                _pitch = pitch;
            }




            public override string ToString() => string.Format("Layout2D({0}, {1}, {2})", _height, _width, _pitch);
        }

        [Serializable]
        public class LayoutND : MemoryLayout
        {
            internal readonly nint[] _extent;
            internal readonly nint[] _pitch;

            internal LayoutND(nint[] extent, nint[] pitch)
            {
                _extent = extent;
                _pitch = pitch;
            }



            public override string ToString() => string.Format("LayoutND([{0}], [{1}])", string.Join("; ", _extent), string.Join("; ", _pitch));
        }
    }
}
