/*
 * Three serializable F# function objects each resolve a native cuBLAS entry point when invoked
 * with unit and return it as a delegate taking IntPtr, FillMode, int, IntPtr, int and IntPtr and
 * returning Status. Each Invoke reads the export name from Licensing.StringPool and builds a
 * parameter-type array whose length and slot positions come from Licensing.EmbeddedData. It then
 * passes name, return type and parameter types to InteropUtil.Instance.readCUBLASDllMethod. The
 * classes differ only in the offsets they read, and none keeps state, so every Invoke repeats the
 * whole lookup.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Has no fields; all work happens in Invoke, which ignores its unit argument.
        /// </summary>
        [Serializable]
        internal class DtrttpLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>
        {
            internal DtrttpLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil util = InteropUtil.Instance;
                // The export name is read from the string pool at this offset rather than written
                // as a literal.
                string name = Licensing.StringPool.ReadString(41637);
                Type returnType = typeof(Status);
                // The array length and every slot index below come from embedded data; the types
                // placed in the slots follow the Func's parameter order IntPtr, FillMode, int,
                // IntPtr, int, IntPtr.
                Type[] argTypes = new Type[Licensing.EmbeddedData.ReadInt32(43172)];
                argTypes[Licensing.EmbeddedData.ReadInt32(43176)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43180)] = typeof(FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(43184)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43188)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43192)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43196)] = typeof(IntPtr);
                // The generic argument fixes the delegate type handed back, while returnType and
                // argTypes describe the same signature to the lookup.
                return util.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same steps as DtrttpLoader, reading the name and slot indices at its own offsets.
        /// </summary>
        [Serializable]
        internal class CtrttpLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>
        {
            internal CtrttpLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil util = InteropUtil.Instance;
                string name = Licensing.StringPool.ReadString(41662);
                Type returnType = typeof(Status);
                Type[] argTypes = new Type[Licensing.EmbeddedData.ReadInt32(43200)];
                argTypes[Licensing.EmbeddedData.ReadInt32(43204)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43208)] = typeof(FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(43212)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43216)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43220)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43224)] = typeof(IntPtr);
                return util.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same steps again with a third set of offsets; the delegate signature is identical to the
        /// other two loaders.
        /// </summary>
        [Serializable]
        internal class ZtrttpLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>
        {
            internal ZtrttpLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil util = InteropUtil.Instance;
                string name = Licensing.StringPool.ReadString(41687);
                Type returnType = typeof(Status);
                Type[] argTypes = new Type[Licensing.EmbeddedData.ReadInt32(43228)];
                argTypes[Licensing.EmbeddedData.ReadInt32(43232)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43236)] = typeof(FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(43240)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43244)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(43248)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(43252)] = typeof(IntPtr);
                return util.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>>(name, returnType, argTypes);
            }
        }
    }
}
