/*
 * Supplies loader objects, each an F# function value from Unit to a typed .NET delegate, that
 * obtain a callable through InteropUtil.Instance.readCUBLASDllMethod. Every Invoke ignores its
 * Unit argument and passes three things: a name read from Licensing.StringPool by a numeric key, a
 * return type, and a Type array that repeats the delegate's parameter types in order. The loaders
 * declare no fields and store nothing, so each Invoke issues a fresh lookup. Keeping the returned
 * delegate, and deciding when to call Invoke, is left to whatever code holds the loader.
 */
using System;
using System.Security;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class GetMatrixAsyncLoader : FSharpFunc<Unit, System.Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The Unit argument carries no data and is never read. The requested shape has eight
            /// parameters, three ints first, then IntPtr and int pairs, ending with IntPtr, and it
            /// yields a Status.
            /// </summary>
            public override System.Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The Type array lists the same eight types as the Func generic arguments, in the
                // same order, and typeof(Status) matches the last generic argument. The generic
                // arguments and the array are written out separately, so a change to one has to be
                // copied into the other by hand.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35298), typeof(Status),
                        new System.Type[]
                    {
                        typeof(int),
                        typeof(int),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        /// <summary>
        /// Serializable lets formatters that check this attribute accept instances; the class
        /// declares no fields of its own, so an instance holds no data beyond its type.
        /// </summary>
        [Serializable]
        internal class XerblaLoader : FSharpFunc<Unit, Action<string, int>>
        {
            /// <summary>
            /// The constructor is empty and internal, so only code with internal access can create
            /// a loader, and every instance of this class behaves the same.
            /// </summary>
            internal XerblaLoader()
            {
            }

            /// <summary>
            /// Action&lt;string, int&gt; returns nothing, unlike the delegates of every other
            /// loader here, whose last generic argument is Status.
            /// </summary>
            public override Action<string, int> Invoke(Unit _arg1)
            {
                // Where the other loaders pass typeof(Status) as the return type, this one passes
                // typeof(Unit), the F# type for no value. The parameter list is string then int,
                // matching the Action's two generic arguments in order.
                return InteropUtil.Instance.readCUBLASDllMethod<Action<string, int>>(global::Licensing.StringPool.ReadString(35339), typeof(Unit),
                    new System.Type[]
                {
                    typeof(string),
                    typeof(int)
                });
            }
        }

        /// <summary>
        /// First of four loaders (Snrm2, Dnrm2, Scnrm2, Dznrm2) that share one delegate shape:
        /// IntPtr, int, IntPtr, int, IntPtr, returning Status. Only the StringPool key differs
        /// between them.
        /// </summary>
        [Serializable]
        internal class Snrm2Loader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// Empty constructor: all configuration lives in the base type's generic arguments and
            /// in the call inside Invoke.
            /// </summary>
            internal Snrm2Loader()
            {
            }

            /// <summary>
            /// Nothing here stores the delegate it returns, so calling Invoke twice performs the
            /// lookup twice. A caller that wants one shared delegate must keep the result itself.
            /// </summary>
            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // Key 35364 picks the name passed to the lookup. If two loaders with the same
                // delegate shape used the same key, they would send identical requests and could
                // not be told apart.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35364), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class Dnrm2Loader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal Dnrm2Loader()
            {
            }

            /// <summary>
            /// The signature is identical to Snrm2Loader's, so the compiler cannot catch a loader
            /// being handed to code that expects the other one.
            /// </summary>
            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The type list is the same as in the loader above; key 35393 is the only thing
                // that separates the two requests.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35393), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class Scnrm2Loader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal Scnrm2Loader()
            {
            }

            /// <summary>
            /// The shape is again the five-parameter one shared across this group, even though the
            /// class sits in a different place in the list.
            /// </summary>
            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // Because the parameter types match those above exactly, nothing in the types
                // distinguishes this lookup. A wrong key here would still compile and pass every
                // type check, so key 35422 has to be checked by reading it.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35422), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class Dznrm2Loader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal Dznrm2Loader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // This is the last of the four five-parameter loaders, and key 35453 is its only
                // distinguishing input.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35453), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        /// <summary>
        /// Starts the dot group: six loaders, Sdot through Zdotc, share a seven-parameter shape. It
        /// is the five-parameter shape above with one more int and IntPtr pair before the final
        /// IntPtr, and it still returns Status.
        /// </summary>
        [Serializable]
        internal class SdotLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal SdotLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The array has seven entries to match the seven Func inputs. System.Func has
                // overloads for up to sixteen parameters, so both this shape and the
                // eight-parameter one fit a single generic Func.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35484), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class DdotLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal DdotLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The request is identical to SdotLoader's apart from key 35511.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35511), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class CdotuLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal CdotuLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // CdotuLoader and CdotcLoader request identically typed delegates, so keys 35538
                // and 35567 are their sole difference.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35538), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class CdotcLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal CdotcLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The same seven-entry array as CdotuLoader; key 35567 is the only change.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35567), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class ZdotuLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal ZdotuLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // ZdotuLoader uses key 35596 with the shared seven-parameter dot shape.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35596), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        [Serializable]
        internal class ZdotcLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal ZdotcLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // ZdotcLoader closes the dot group with key 35625. All six dot loaders use
                // distinct keys, which is what keeps their requests separate.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(
                    global::Licensing.StringPool.ReadString(35625), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr)
                    });
            }
        }

        /// <summary>
        /// Starts the scal group: six loaders (Sscal, Dscal, Cscal, Csscal, Zscal, Zdscal) share
        /// the five-parameter shape IntPtr, int, IntPtr, IntPtr, int, returning Status. Unlike the
        /// nrm2 shape, it has two IntPtrs in a row and ends with int instead of IntPtr.
        /// </summary>
        [Serializable]
        internal class SscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal SscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The nrm2 and scal delegates both take five parameters, but their generic
                // arguments differ, so the compiler rejects mixing them. The Type array, by
                // contrast, is runtime data the compiler never compares with those arguments.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35654), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal class DscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // DscalLoader differs from SscalLoader only in key 35683.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35683), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal class CscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // CscalLoader and CsscalLoader request the same delegate type, so their keys 35712
                // and 35741 alone decide which name each one asks for.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35712), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal class CsscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CsscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Key 35741; the Type array is the same scal list in the same order.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35741), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal class ZscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // ZscalLoader uses key 35772 with the shared scal shape.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35772), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal class ZdscalLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZdscalLoader()
            {
            }

            public override System.Func<IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // ZdscalLoader uses key 35801, the last of the eighteen distinct keys in these
                // loaders. Its Type array must stay in step with the generic arguments on the
                // class line, just like the others.
                return InteropUtil.Instance.readCUBLASDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    global::Licensing.StringPool.ReadString(35801), typeof(Status),
                    new System.Type[]
                    {
                        typeof(IntPtr),
                        typeof(int),
                        typeof(IntPtr),
                        typeof(IntPtr),
                        typeof(int)
                    });
            }
        }

        [Serializable]
        internal partial class SaxpyLoader : FSharpFunc<Unit, System.Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The base type of SaxpyLoader fixes a seven-parameter delegate, IntPtr, int, IntPtr,
            /// IntPtr, int, IntPtr, int, returning Status. Its order differs from the dot shape, so
            /// the two cannot be interchanged. The constructor is empty and internal, like the
            /// others.
            /// </summary>
            internal SaxpyLoader()
            {
            }
        }
    }
}
