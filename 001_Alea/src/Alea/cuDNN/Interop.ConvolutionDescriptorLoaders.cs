/*
 * Each nested class is an F# function object from Unit to a typed delegate, and invoking it binds
 * one named cuDNN entry point through the shared InteropUtil.Instance. Every Invoke follows the
 * same three steps: pick the exported symbol name, state Status as the native return type, and
 * list the argument types in call order. It then passes all three to readCUDNNDllMethod, whose
 * generic argument fixes the delegate type handed back. The loaders keep no fields, so every
 * instance of a class yields an equivalent delegate.
 */
using System;

namespace Alea.cuDNN
{
    public static partial class Interop
    {
        internal partial class SevenHandleLoaderFirst : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// The unit argument is ignored. The result calls cudnnGetFilter4dDescriptor, which
            /// takes a descriptor handle first and six addresses after it that the native side
            /// writes through, so each of those six must point to writable memory.
            /// </summary>
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // Every loader in this class group goes through this one shared instance, so
                // symbol lookup depends on whichever cuDNN library it resolves.
                var util = InteropUtil.Instance;
                var name = "cudnnGetFilter4dDescriptor";
                var ret = typeof(Status);
                // Keep this array the same length and order as the Func type arguments before
                // Status, here seven IntPtr entries, so the declared native signature and the
                // returned delegate agree.
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                // The generic argument decides the delegate type callers receive, and ret must
                // stay equal to its last type argument, Status.
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnSetFilterNdDescriptor; the int gives how many entries the final pointer's int
        /// array holds, so a four-dimensional filter passes 4 and the address of four ints.
        /// </summary>
        [System.Serializable]
        internal class SetFilterNdDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is internal and empty, so instances come only from this assembly and
            /// carry no state.
            /// </summary>
            internal SetFilterNdDescriptorLoader()
            { }
            public override System.Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // This loader binds cudnnSetFilterNdDescriptor. The class name does not decide the
                // entry point; this string does.
                var name = "cudnnSetFilterNdDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(DataType), typeof(TensorFormat), typeof(int), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnGetFilterNdDescriptor; the int is the capacity the caller offers for the
        /// array at the last pointer, and the three IntPtr values before that pointer are addresses
        /// the native side fills.
        /// </summary>
        [System.Serializable]
        internal class IntHandlesLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal IntHandlesLoader()
            { }
            public override System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnGetFilterNdDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Wraps cudnnDestroyFilterDescriptor; the single IntPtr is the descriptor handle itself,
        /// not an address to one.
        /// </summary>
        [System.Serializable]
        internal class DestroyFilterDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, Status>>
        {
            internal DestroyFilterDescriptorLoader()
            { }
            public override System.Func<IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The delegate type here is identical to the one from
                // CreateConvolutionDescriptorLoader and DestroyConvolutionDescriptorLoader, so the
                // compiler cannot catch a swapped loader; only this string tells them apart.
                var name = "cudnnDestroyFilterDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Unlike the destroy loaders, the IntPtr given to this delegate is the address where the
        /// native side stores the new descriptor handle, so callers must pass a pointer to a
        /// handle-sized slot.
        /// </summary>
        [System.Serializable]
        internal class CreateConvolutionDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, Status>>
        {
            internal CreateConvolutionDescriptorLoader()
            { }
            public override System.Func<IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // This has the same shape as DestroyFilterDescriptorLoader but a different symbol. The two
                // loaders differ only in this string.
                var name = "cudnnCreateConvolutionDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds the two-dimensional setter: descriptor handle, six int geometry values in native
        /// order, then the mode; the values travel by value, so nothing is written back.
        /// </summary>
        [System.Serializable]
        internal class SetConvolution2dDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, Status>>
        {
            internal SetConvolution2dDescriptorLoader()
            { }
            public override System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnSetConvolution2dDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(ConvolutionMode) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds the _v5 setter, whose delegate type has one more parameter than
        /// SetConvolution2dDescriptorLoader's, so the two are not interchangeable at a call site.
        /// </summary>
        [System.Serializable]
        internal class ConvolutionDescriptorTypedLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, DataType, Status>>
        {
            internal ConvolutionDescriptorTypedLoader()
            { }
            public override System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, DataType, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The suffixed symbol is a separate export, and binding fails or succeeds
                // independently of the unsuffixed one.
                var name = "cudnnSetConvolution2dDescriptor_v5";
                var ret = typeof(Status);
                // This is the same as SetConvolution2dDescriptorLoader's list plus a final DataType.
                // Keep that entry last to match the Func type.
                var args = new System.Type[] { typeof(IntPtr), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(ConvolutionMode), typeof(DataType) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, DataType, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnGetConvolution2dDescriptor: the first IntPtr is the descriptor and the other
        /// seven are out addresses mirroring the six ints and mode that
        /// SetConvolution2dDescriptorLoader sends.
        /// </summary>
        [System.Serializable]
        internal class EightHandleLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal EightHandleLoader()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The class name counts handles, not purpose; this string is what selects the
                // getter.
                var name = "cudnnGetConvolution2dDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds the _v5 getter, which takes one out address more than EightHandleLoader's symbol,
        /// matching the extra DataType that ConvolutionDescriptorTypedLoader sets.
        /// </summary>
        [System.Serializable]
        internal class NineHandleLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal NineHandleLoader()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnGetConvolution2dDescriptor_v5";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnGetConvolution2dForwardOutputDim: three descriptor handles come first and
        /// four out addresses follow. Its delegate type equals SevenHandleLoaderFirst's, so a
        /// mix-up between the two still compiles.
        /// </summary>
        [System.Serializable]
        internal class SevenHandleLoaderSecond : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal SevenHandleLoaderSecond()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Only this name separates this loader from SevenHandleLoaderFirst, since args and
                // ret are the same.
                var name = "cudnnGetConvolution2dForwardOutputDim";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnSetConvolutionNdDescriptor; the int is the length of each of the three int
        /// arrays that follow, so two spatial dimensions means 2 and three arrays of two ints each.
        /// </summary>
        [System.Serializable]
        internal class SetConvolutionNdDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, ConvolutionMode, DataType, Status>>
        {
            internal SetConvolutionNdDescriptorLoader()
            { }
            public override System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, ConvolutionMode, DataType, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnSetConvolutionNdDescriptor";
                var ret = typeof(Status);
                // Mode and DataType close the list here, while the two-dimensional setters put
                // individual ints before the mode.
                var args = new System.Type[] { typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(ConvolutionMode), typeof(DataType) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, ConvolutionMode, DataType, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnGetConvolutionNdDescriptor; the int is the array capacity the caller
        /// supplies, and the six IntPtr values after it are out addresses, some of them arrays
        /// sized by that int.
        /// </summary>
        [System.Serializable]
        internal class IntHandleSixLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal IntHandleSixLoader()
            { }
            public override System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnGetConvolutionNdDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnGetConvolutionNdForwardOutputDim; the int sits between the three descriptor
        /// handles and the final pointer and gives how many ints that pointer's array can take.
        /// </summary>
        [System.Serializable]
        internal class GetConvolutionNdForwardOutputDimLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            internal GetConvolutionNdForwardOutputDimLoader()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, int, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnGetConvolutionNdForwardOutputDim";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, int, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Shares the single-IntPtr delegate type with DestroyFilterDescriptorLoader, so passing a
        /// filter descriptor here would compile; the handle kinds must be kept apart by the caller.
        /// </summary>
        [System.Serializable]
        internal class DestroyConvolutionDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, Status>>
        {
            internal DestroyConvolutionDescriptorLoader()
            { }
            public override System.Func<IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnDestroyConvolutionDescriptor";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnFindConvolutionForwardAlgorithm: handles and descriptors come before the int,
        /// which is the requested result count; the two pointers after it receive the returned
        /// count and the result array, sized for at least that many entries.
        /// </summary>
        [System.Serializable]
        internal class HandleIntTailLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>
        {
            internal HandleIntTailLoader()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Handle counts alone do not show which descriptor goes where; the order of args
                // follows the native signature of this symbol.
                var name = "cudnnFindConvolutionForwardAlgorithm";
                var ret = typeof(Status);
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        /// <summary>
        /// Binds cudnnFindConvolutionForwardAlgorithmEx: eight IntPtr values, then the int request
        /// count, then four more IntPtr values, thirteen parameters in all.
        /// </summary>
        [System.Serializable]
        internal class LargeHandleLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal LargeHandleLoader()
            { }
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = "cudnnFindConvolutionForwardAlgorithmEx";
                var ret = typeof(Status);
                // With this many identical IntPtr entries, a shifted position would go unnoticed
                // by the compiler, so the int must stay ninth to match the Func type.
                var args = new System.Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
                return util.readCUDNNDllMethod<System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(name, ret, args);
            }
        }
        [System.Serializable]
        internal partial class GetConvolutionForwardAlgorithmLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionFwdPreference, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// The class's delegate type puts ConvolutionFwdPreference sixth, after five IntPtr
            /// values, and ends with two IntPtr values before Status.
            /// </summary>
            internal GetConvolutionForwardAlgorithmLoader()
            { }
        }
    }
}
