/*
 * Supplies delegates as F# unit-taking function values: each nested class derives from
 * FSharpFunc<Unit, Func<...>>, and its Invoke asks InteropUtil.Instance.readCUDADllMethod for a
 * delegate of the class's own Func type. Each class passes three things: a name read from
 * Licensing.StringPool.ReadString at a fixed integer index, typeof(cudaError_enum) as the return
 * type, and a Type array that repeats the Func's parameter types in order. Several classes share a
 * delegate shape and differ only in that index, so the index alone decides which entry is
 * requested. No class keeps state, and every Invoke repeats both the string read and the lookup,
 * so any caching of the returned delegate is up to the caller.
 */
namespace Alea
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using Microsoft.FSharp.Core;

    public static partial class CUDAInterop
    {
        internal partial class JitInputWithNameFactory : FSharpFunc<Unit, Func<IntPtr, CUjitInputType_enum, IntPtr, IntPtr, string, uint, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// Ignores its unit argument, so the null that F# uses at runtime for unit is fine
            /// here. It returns the delegate for pool index 91823, built from an eight-parameter
            /// description.
            /// </summary>
            public override Func<IntPtr, CUjitInputType_enum, IntPtr, IntPtr, string, uint, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The generic argument and the Type array spell out the same signature twice:
                // IntPtr, CUjitInputType_enum, IntPtr, IntPtr, string, uint, IntPtr, IntPtr, then
                // cudaError_enum. If a parameter is added, dropped or reordered, both must change
                // together or the description no longer matches the delegate type.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUjitInputType_enum, IntPtr, IntPtr, string, uint, IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91823), typeof(cudaError_enum),
                                                                                                                                                                  new[]
                                                                                                                                                                      {
                                                                                                                                                                          typeof(IntPtr), typeof(CUjitInputType_enum),
                                                                                                                                                                          typeof(IntPtr), typeof(IntPtr), typeof(string), typeof(uint),
                                                                                                                                                                          typeof(IntPtr), typeof(IntPtr)
                                                                                                                                                                      });
            }
        }

        /// <summary>
        /// Same shape as JitInputWithNameFactory, minus the two IntPtr parameters that follow the
        /// input type, which leaves six parameters. [Serializable] lets the function value pass
        /// through .NET serialization, and the class declares no fields of its own.
        /// </summary>
        [Serializable]
        internal class JitInputFactory : FSharpFunc<Unit, Func<IntPtr, CUjitInputType_enum, string, uint, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// Internal and empty, so instances can only be created inside this assembly and carry
            /// no configuration; all behavior sits in Invoke.
            /// </summary>
            internal JitInputFactory()
            {
            }

            /// <summary>
            /// Requests pool index 91856. The array lists IntPtr, CUjitInputType_enum, string,
            /// uint, IntPtr, IntPtr in the Func's order, with cudaError_enum passed separately as
            /// the return type.
            /// </summary>
            public override Func<IntPtr, CUjitInputType_enum, string, uint, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUjitInputType_enum, string, uint, IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91856), typeof(cudaError_enum),
                                                                                                                                                       new[]
                                                                                                                                                           {
                                                                                                                                                               typeof(IntPtr), typeof(CUjitInputType_enum),
                                                                                                                                                               typeof(string), typeof(uint), typeof(IntPtr),
                                                                                                                                                               typeof(IntPtr)
                                                                                                                                                           });
            }
        }

        /// <summary>
        /// Builds a three-IntPtr delegate. HandleTripleAltFactory has the identical type and
        /// differs only in its pool index, 92065 instead of 91889.
        /// </summary>
        [Serializable]
        internal class HandleTripleFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandleTripleFactory()
            {
            }

            /// <summary>
            /// The unit argument is unused. Each call reads the name at index 91889 again and
            /// performs a fresh lookup, so repeated invocation returns a new result each time
            /// rather than a stored one.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91889), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Builds a single-IntPtr delegate. The same Func&lt;IntPtr, cudaError_enum&gt; shape is
        /// also produced by SingleHandleAltFactory (92040), SingleHandleBetaFactory (92147) and
        /// HandleAltBetaFactory (92564), so only the index tells these four apart.
        /// </summary>
        [Serializable]
        internal class HandleFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal HandleFactory()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The one-element Type array mirrors the single IntPtr type argument;
                // cudaError_enum goes in the separate return-type slot, not in the array.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91918), typeof(cudaError_enum), new[] { typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Builds a two-IntPtr delegate from index 91945. The alt, beta, gamma, delta and epsilon
        /// pair factories return exactly the same Func type, each with its own index.
        /// </summary>
        [Serializable]
        internal class HandlePairFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91945), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Identical to HandlePairFactory except for index 91976. Because the delegate types match,
        /// swapping the two indices would swap which entries the classes return without any compile
        /// error, so edit the indices with care.
        /// </summary>
        [Serializable]
        internal class HandlePairAltFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairAltFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(91976), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// The widest handle-only shape in the file. It takes four IntPtr values followed by a
        /// uint, and the uint stays unsigned in both the Func and the Type array.
        /// </summary>
        [Serializable]
        internal class HandleQuadUintFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal HandleQuadUintFactory()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Requests index 92003. The array order IntPtr, IntPtr, IntPtr, IntPtr, uint must
                // track the Func's type arguments position by position.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92003), typeof(cudaError_enum),
                                                                                                                                new[]
                                                                                                                                    {
                                                                                                                                        typeof(IntPtr), typeof(IntPtr), typeof(IntPtr),
                                                                                                                                        typeof(IntPtr), typeof(uint)
                                                                                                                                    });
            }
        }

        /// <summary>
        /// Another single-IntPtr delegate, distinguished from HandleFactory only by index 92040.
        /// </summary>
        [Serializable]
        internal class SingleHandleAltFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal SingleHandleAltFactory()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92040), typeof(cudaError_enum), new[] { typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Same three-IntPtr shape as HandleTripleFactory, requested under index 92065.
        /// </summary>
        [Serializable]
        internal class HandleTripleAltFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandleTripleAltFactory()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92065), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Two-IntPtr delegate under index 92112. It matches the other pair factories in type, so
        /// callers choosing among them depend on picking the right class.
        /// </summary>
        [Serializable]
        internal class HandlePairBetaFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairBetaFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92112), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Single-IntPtr delegate, requested under index 92147.
        /// </summary>
        [Serializable]
        internal class SingleHandleBetaFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal SingleHandleBetaFactory()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The call is split across two lines but has the same three arguments as in the
                // other factories: a pool-read name, the return type and a one-element parameter
                // array.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92147), typeof(cudaError_enum),
                                                                                                   new[] { typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Builds a delegate taking two IntPtr values and a uint, from index 92174.
        /// HandlePairSizeAltFactory (92203), HandlePairSizeBetaFactory (92295) and
        /// HandlePairSizeGammaFactory (92603) share this exact type.
        /// </summary>
        [Serializable]
        internal class HandlePairSizeFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal HandlePairSizeFactory()
            {
            }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92174), typeof(cudaError_enum),
                                                                                                                  new[] { typeof(IntPtr), typeof(IntPtr), typeof(uint) });
            }
        }

        /// <summary>
        /// Same two-IntPtr-plus-uint shape as HandlePairSizeFactory, distinguished only by index
        /// 92203.
        /// </summary>
        [Serializable]
        internal class HandlePairSizeAltFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal HandlePairSizeAltFactory()
            {
            }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92203), typeof(cudaError_enum),
                                                                                                                  new[] { typeof(IntPtr), typeof(IntPtr), typeof(uint) });
            }
        }

        /// <summary>
        /// Two-IntPtr delegate under index 92260, identical in type to the other pair factories.
        /// </summary>
        [Serializable]
        internal class HandlePairGammaFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairGammaFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92260), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Two IntPtr values and a uint, requested under index 92295.
        /// </summary>
        [Serializable]
        internal class HandlePairSizeBetaFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal HandlePairSizeBetaFactory()
            {
            }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92295), typeof(cudaError_enum),
                                                                                                                  new[] { typeof(IntPtr), typeof(IntPtr), typeof(uint) });
            }
        }

        /// <summary>
        /// The only factory whose second parameter is a string. The description passes
        /// typeof(string) in that position, alongside a leading IntPtr, under index 92330.
        /// </summary>
        [Serializable]
        internal class HandleStringFactory : FSharpFunc<Unit, Func<IntPtr, string, cudaError_enum>>
        {
            internal HandleStringFactory()
            {
            }

            public override Func<IntPtr, string, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, string, cudaError_enum>>(Licensing.StringPool.ReadString(92330), typeof(cudaError_enum),
                                                                                                            new[] { typeof(IntPtr), typeof(string) });
            }
        }

        /// <summary>
        /// The only factory whose first parameter is a StringBuilder rather than an IntPtr, and the
        /// only one using signed int parameters. Both ints are described as typeof(int), not uint,
        /// and must stay in step with the Func's int arguments.
        /// </summary>
        [Serializable]
        internal class BuilderSizeFactory : FSharpFunc<Unit, Func<StringBuilder, int, int, cudaError_enum>>
        {
            internal BuilderSizeFactory()
            {
            }

            public override Func<StringBuilder, int, int, cudaError_enum> Invoke(Unit _arg1)
            {
                // Requests index 92373 with StringBuilder, int, int. If either int is changed to
                // uint in the Func, this array has to change to match.
                return InteropUtil.Instance.readCUDADllMethod<Func<StringBuilder, int, int, cudaError_enum>>(Licensing.StringPool.ReadString(92373), typeof(cudaError_enum),
                                                                                                                      new[] { typeof(StringBuilder), typeof(int), typeof(int) });
            }
        }

        /// <summary>
        /// Two-IntPtr delegate under index 92412.
        /// </summary>
        [Serializable]
        internal class HandlePairDeltaFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairDeltaFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92412), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Takes an IntPtr and a CUipcEventHandle_st value. The Func has no ref or out parameter,
        /// so the second argument is passed by value as declared.
        /// </summary>
        [Serializable]
        internal class IpcEventHandleFactory : FSharpFunc<Unit, Func<IntPtr, CUipcEventHandle_st, cudaError_enum>>
        {
            internal IpcEventHandleFactory()
            {
            }

            public override Func<IntPtr, CUipcEventHandle_st, cudaError_enum> Invoke(Unit _arg1)
            {
                // Requests index 92451; the array names CUipcEventHandle_st directly, in the same
                // second position as the Func's type argument.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUipcEventHandle_st, cudaError_enum>>(Licensing.StringPool.ReadString(92451), typeof(cudaError_enum),
                                                                                                                        new[] { typeof(IntPtr), typeof(CUipcEventHandle_st) });
            }
        }

        /// <summary>
        /// Two-IntPtr delegate under index 92492, the last of the same-typed pair factories.
        /// </summary>
        [Serializable]
        internal class HandlePairEpsilonFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal HandlePairEpsilonFactory()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92492), typeof(cudaError_enum), new[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Takes an IntPtr, a CUipcMemHandle_st and a uint, under index 92527. The handle type sits
        /// in the middle, so the array order must keep the uint last.
        /// </summary>
        [Serializable]
        internal class IpcMemHandleFactory : FSharpFunc<Unit, Func<IntPtr, CUipcMemHandle_st, uint, cudaError_enum>>
        {
            internal IpcMemHandleFactory()
            {
            }

            public override Func<IntPtr, CUipcMemHandle_st, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUipcMemHandle_st, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92527), typeof(cudaError_enum),
                                                                                                                            new[] { typeof(IntPtr), typeof(CUipcMemHandle_st), typeof(uint) });
            }
        }

        /// <summary>
        /// Single-IntPtr delegate under index 92564, the fourth factory with this exact type.
        /// </summary>
        [Serializable]
        internal class HandleAltBetaFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal HandleAltBetaFactory()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(Licensing.StringPool.ReadString(92564), typeof(cudaError_enum), new[] { typeof(IntPtr) });
            }
        }

        /// <summary>
        /// Two IntPtr values and a uint, requested under index 92603, the highest index in the
        /// file. It otherwise matches the other pair-size factories exactly.
        /// </summary>
        [Serializable]
        internal class HandlePairSizeGammaFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal HandlePairSizeGammaFactory()
            {
            }

            /// <summary>
            /// As in every factory here, the unit argument is ignored and the result comes straight
            /// from readCUDADllMethod, with nothing stored on the instance.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(Licensing.StringPool.ReadString(92603), typeof(cudaError_enum),
                                                                                                                  new[] { typeof(IntPtr), typeof(IntPtr), typeof(uint) });
            }
        }
    }
}
