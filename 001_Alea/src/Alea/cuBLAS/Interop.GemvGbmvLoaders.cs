/*
 * Builds typed delegates for native cuBLAS entry points, with one loader class per routine. Each
 * loader is an F# function from unit. Its Invoke ignores the unit argument and reads the shared
 * InteropUtil.Instance. It passes readCUBLASDllMethod a symbol name, the Status return type and an
 * ordered array of parameter types, then returns the delegate that call yields. The Func type
 * arguments repeat that array with Status last. Loaders in one family (the gemv four, the gbmv
 * four, the trmv pair, the rotmg pair) share one delegate shape and differ only in the symbol
 * string, and each Invoke calls readCUBLASDllMethod afresh without storing what it returns.
 */
namespace Alea.cuBLAS
{
    using System;
    using Microsoft.FSharp.Core;
    using Alea;
    using Alea.Interop;
    using Microsoft.FSharp.Core;

    public static partial class Interop
    {
        internal partial class DrotmLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// Takes seven inputs that alternate IntPtr and int, starting and ending with IntPtr.
            /// The unit argument carries no data; calling Invoke is what triggers the lookup.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // Every loader in this class goes through this same shared instance, fetched anew
                // on each Invoke call.
                var util = InteropUtil.Instance;
                // The loader binds by this text alone. The compiler checks nothing about it, so a
                // misspelled or copied name still builds.
                var name = "cublasDrotm_v2";
                // This Status is kept identical to the last Func type argument; one names the
                // native return type and the other the delegate's result.
                var returnType = typeof(Status);
                // Seven entries, in the same order as the Func inputs: IntPtr, int, IntPtr, int,
                // IntPtr, int, IntPtr. Reordering either list without the other leaves the array
                // and the delegate type disagreeing.
                var parameterTypes = new[] { typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr) };
                // The generic argument fixes the returned delegate's type, and this method hands
                // back the result of readCUBLASDllMethod unchanged.
                return util.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class SrotmgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// Internal and empty. The class declares no fields, so all of its work happens inside
            /// Invoke.
            /// </summary>
            internal SrotmgLoader()
            {
            }

            /// <summary>
            /// Six inputs, all IntPtr, returning Status. DrotmgLoader reuses exactly this Func
            /// type.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cublasSrotmg_v2";
                var returnType = typeof(Status);
                // Six IntPtr entries match the six Func inputs one for one.
                var parameterTypes = new[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class DrotmgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal DrotmgLoader()
            {
            }

            /// <summary>
            /// This has the same shape as SrotmgLoader. Only the symbol name tells the
            /// two apart, so copying one into the other without changing the name binds the same
            /// routine twice.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cublasDrotmg_v2";
                var returnType = typeof(Status);
                var parameterTypes = new[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class SgemvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal SgemvLoader()
            {
            }

            /// <summary>
            /// Thirteen type arguments make up the Func. The twelve inputs are IntPtr, Operation,
            /// int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, and Status is the
            /// result. DgemvLoader, CgemvLoader and ZgemvLoader use this same Func type.
            /// </summary>
            public override Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cublasSgemv_v2";
                var returnType = typeof(Status);
                // The array spans two lines but is one list of twelve types. The six here and the
                // six on the next line line up, in order, with the twelve Func inputs.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr)
                                           , typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                // The generic argument is the same in all four gemv loaders, so only the symbol
                // string above tells them apart.
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class DgemvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DgemvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same shape as SgemvLoader; this string is the only change.
                var name = "cublasDgemv_v2";
                var returnType = typeof(Status);
                // Twelve entries, identical to SgemvLoader's array.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr)
                                           , typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) }; 
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class CgemvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CgemvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same shape as SgemvLoader; only this string differs.
                var name = "cublasCgemv_v2";
                var returnType = typeof(Status);
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr)
                                           , typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class ZgemvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZgemvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same shape as SgemvLoader; only this string differs.
                var name = "cublasZgemv_v2";
                var returnType = typeof(Status);
                // Twelve entries again, split six and six across two lines.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr)
                                           , typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) }; 
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class SgbmvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal SgbmvLoader()
            {
            }

            /// <summary>
            /// Fourteen inputs: handle, Operation, four ints, then pointer and int groups. The
            /// loaders below reuse this one delegate type.
            /// </summary>
            public override Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cublasSgbmv_v2";
                var returnType = typeof(Status);
                // Fourteen entries: six on this line (IntPtr, Operation and four ints) and eight
                // on the next, matching the fourteen Func inputs in order.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(int), typeof(int)
                                           , typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                // Fifteen type arguments: the fourteen inputs plus Status as the result.
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class DgbmvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DgbmvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same delegate shape as SgbmvLoader; the symbol string is the only difference.
                var name = "cublasDgbmv_v2";
                var returnType = typeof(Status);
                // The same fourteen entries as SgbmvLoader, in the same order.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(int), typeof(int)
                                           , typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class CgbmvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CgbmvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same delegate shape as SgbmvLoader; only this string changes.
                var name = "cublasCgbmv_v2";
                var returnType = typeof(Status);
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(int), typeof(int)
                                           , typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class ZgbmvLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZgbmvLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Same delegate shape as SgbmvLoader; only this string changes.
                var name = "cublasZgbmv_v2";
                var returnType = typeof(Status);
                // Adding or dropping an entry here without changing the Func type leaves fourteen
                // inputs described by a different count.
                var parameterTypes = new[] { typeof(IntPtr), typeof(Operation), typeof(int), typeof(int), typeof(int), typeof(int)
                                           , typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
                return util.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class StrmvLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal StrmvLoader()
            {
            }

            /// <summary>
            /// Nine inputs: IntPtr, then FillMode, Operation and DiagType in that order, then int,
            /// IntPtr, int, IntPtr, int. The three enum types sit in positions two to four, and
            /// swapping any two in the Func without the array makes the lists disagree.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cublasStrmv_v2";
                var returnType = typeof(Status);
                // Five entries on this line and four on the next give the nine inputs, ordered as
                // in the Func.
                var parameterTypes = new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int)
                                           , typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
                // DtrmvLoader below derives from FSharpFunc with this same Func type, so any
                // delegate it produces has this nine-input shape.
                return util.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal partial class DtrmvLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The base class shares the Func shape of StrmvLoader. It is partial, so
            /// its Invoke override and symbol name are supplied elsewhere in this class.
            /// </summary>
            internal DtrmvLoader()
            {
            }
        }
    }
}
