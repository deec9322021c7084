/*
 * Builds typed delegates for native entry points, one loader class per entry. Each loader is an F#
 * function from Unit to a Func delegate. Calling Invoke with unit does three things: it reads the
 * entry name from Licensing.StringPool, states the Status return type and lists the parameter
 * types, then hands all three to InteropUtil.Instance.readCUBLASDllMethod and returns its result
 * as is. The loaders hold no fields, so nothing is kept between calls, and every Invoke calls
 * readCUBLASDllMethod again. The loaders fall into four signature groups: eleven parameters with
 * FillMode second, twelve with an extra int, ten with FillMode, and ten starting with two ints.
 */
namespace Alea.cuBLAS
{
    using System;
    using Microsoft.FSharp.Core;

    public static partial class Interop
    {
        internal partial class ZsymvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// The Unit argument is ignored, so the result depends only on the pool id and the
            /// signature written below.
            /// </summary>
            public override Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                // Fetched through the shared Instance property on every call rather than stored in
                // the loader.
                var util = InteropUtil.Instance;
                // The id picks the entry name, and each loader here passes its own id. A loader
                // copied without changing the id would bind the same native entry under a new
                // class name.
                var entryName = Licensing.StringPool.ReadString(37965);
                // This must equal the last type argument of the Func, which is Status for every
                // loader here.
                var returnType = typeof(Status);
                // Eleven types in the same order as the Func type arguments before Status. The
                // array and the generic argument are kept in step by hand, so editing one without
                // the other leaves them describing different signatures.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                // The delegate comes back unchecked, so whatever readCUBLASDllMethod yields for an
                // entry it cannot find reaches the caller unchanged.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Same eleven-parameter signature as ZsymvLoader; only the pool id differs.
        /// </summary>
        [Serializable]
        internal class ChemvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// The constructor takes and stores nothing, so any two instances behave the same.
            /// </summary>
            internal ChemvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // A distinct id from the other loaders; the signature below is unchanged.
                var entryName = Licensing.StringPool.ReadString(37994);
                var returnType = typeof(Status);
                // This array is identical to the one in ZsymvLoader and must stay identical to
                // this class's own Func type arguments.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Another member of the eleven-parameter group, differing only in its pool id.
        /// </summary>
        [Serializable]
        internal class ZhemvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal ZhemvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own pool id; everything else copies ChemvLoader.
                var entryName = Licensing.StringPool.ReadString(38023);
                var returnType = typeof(Status);
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Starts the twelve-parameter group, which has a second int right after the first.
        /// </summary>
        [Serializable]
        internal class SsbmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal SsbmvLoader()
            {
            }
            public override Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own pool id, with the twelve-parameter signature below.
                var entryName = Licensing.StringPool.ReadString(38052);
                var returnType = typeof(Status);
                // Worked check: index 3 is the added int. From index 4 on, the types match the
                // eleven-parameter array from index 3 on: nint, nint, int, nint, int, nint, nint,
                // int.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Same twelve-parameter signature as SsbmvLoader, with a different pool id.
        /// </summary>
        [Serializable]
        internal class DsbmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal DsbmvLoader()
            {
            }
            public override Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var entryName = Licensing.StringPool.ReadString(38081);
                var returnType = typeof(Status);
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Twelve-parameter group again; only the id changes.
        /// </summary>
        [Serializable]
        internal class ChbmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal ChbmvLoader()
            {
            }
            public override Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var entryName = Licensing.StringPool.ReadString(38110);
                var returnType = typeof(Status);
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Last of the twelve-parameter group.
        /// </summary>
        [Serializable]
        internal class ZhbmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal ZhbmvLoader()
            {
            }
            public override Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own pool id; the array below must keep twelve entries to match the Func.
                var entryName = Licensing.StringPool.ReadString(38139);
                var returnType = typeof(Status);
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Starts the ten-parameter group that still takes FillMode second.
        /// </summary>
        [Serializable]
        internal class SspmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>
        {
            internal SspmvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own pool id, paired with the ten-parameter signature below.
                var entryName = Licensing.StringPool.ReadString(38168);
                var returnType = typeof(Status);
                // Worked check: this is the eleven-parameter array with the int at index 5
                // removed. nint, FillMode, int, nint, nint, then nint, int, nint, nint, int.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Same ten-parameter signature as SspmvLoader.
        /// </summary>
        [Serializable]
        internal class DspmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>
        {
            internal DspmvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var entryName = Licensing.StringPool.ReadString(38197);
                var returnType = typeof(Status);
                // Identical to SspmvLoader's array; the two must change together only if their
                // Func types do.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Ten-parameter group; only the pool id differs.
        /// </summary>
        [Serializable]
        internal class ChpmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>
        {
            internal ChpmvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var entryName = Licensing.StringPool.ReadString(38226);
                var returnType = typeof(Status);
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// Last of the ten-parameter FillMode group.
        /// </summary>
        [Serializable]
        internal class ZhpmvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>
        {
            internal ZhpmvLoader()
            {
            }
            public override Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var entryName = Licensing.StringPool.ReadString(38255);
                var returnType = typeof(Status);
                // Ten entries matching the Func type arguments before Status.
                var argumentTypes = new Type[] { typeof(nint), typeof(FillMode), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        /// <summary>
        /// The only group with no FillMode: the second and third parameters are both int, ten
        /// parameters in all.
        /// </summary>
        [Serializable]
        internal class SgerLoader : FSharpFunc<Unit, Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>>
        {
            internal SgerLoader()
            {
            }
            public override Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own pool id, paired with the two-int signature below.
                var entryName = Licensing.StringPool.ReadString(38284);
                var returnType = typeof(Status);
                // Worked count: nint, int, int, nint, nint, int, nint, int, nint, int gives ten
                // entries, the same as the Func arguments before Status.
                var argumentTypes = new Type[] { typeof(nint), typeof(int), typeof(int), typeof(nint), typeof(nint), typeof(int), typeof(nint), typeof(int), typeof(nint), typeof(int) };
                return util.readCUBLASDllMethod<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>>(entryName, returnType, argumentTypes);
            }
        }
        [Serializable]
        internal partial class DgerLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The type arguments are spelled with IntPtr instead of nint. Since C# nint is IntPtr,
            /// this is the same delegate type as SgerLoader's, so code that accepts one accepts the
            /// other.
            /// </summary>
            internal DgerLoader()
            {
            }
        }
    }
}
