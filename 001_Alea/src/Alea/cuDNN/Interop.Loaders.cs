// cuDNN loaders of the DnnClosures table (positions 104-113) and the Invoke of GetRNNTrainingReserveSizeLoader:
// each binds the cudnn.h entry point that stands at its place in the header's order and has its
// delegate's shape.
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuDNN
{
    public static partial class Interop
    {
        internal partial class GetRNNTrainingReserveSizeLoader
        {
            public override Func<IntPtr, IntPtr, int, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>("cudnnGetRNNTrainingReserveSize", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class GetRNNParamsSizeLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, DataType, Status>>
        {
            internal GetRNNParamsSizeLoader()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, DataType, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, DataType, Status>>("cudnnGetRNNParamsSize", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(DataType)
                });
            }
        }

        [Serializable]
        internal class GetRNNLinLayerMatrixParamsLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>
        {
            internal GetRNNLinLayerMatrixParamsLoader()
            {
            }

            public override Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>("cudnnGetRNNLinLayerMatrixParams", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class GetRNNLinLayerBiasParamsLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>
        {
            internal GetRNNLinLayerBiasParamsLoader()
            {
            }

            public override Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>>("cudnnGetRNNLinLayerBiasParams", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class RNNForwardInferenceLoader : FSharpFunc<Unit, FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal RNNForwardInferenceLoader()
            {
            }

            public override FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnRNNForwardInference", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class RNNForwardTrainingLoader : FSharpFunc<Unit, FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal RNNForwardTrainingLoader()
            {
            }

            public override FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnRNNForwardTraining", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class RNNBackwardDataLoader : FSharpFunc<Unit, FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal RNNBackwardDataLoader()
            {
            }

            public override FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<FuncEx<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnRNNBackwardData", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class RNNBackwardWeightsLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal RNNBackwardWeightsLoader()
            {
            }

            public override Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnRNNBackwardWeights", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }

        [Serializable]
        internal class NativeFuncLoaderDataTypeFourInts : FSharpFunc<Unit, Func<IntPtr, DataType, int, int, int, int, Status>>
        {
            internal NativeFuncLoaderDataTypeFourInts()
            {
            }

            public override Func<IntPtr, DataType, int, int, int, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, DataType, int, int, int, int, Status>>("cudnnSetFilter4dDescriptor_v3", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(DataType),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(int)
                });
            }
        }

        [Serializable]
        internal class NativeFuncLoaderTensorFormatFourInts : FSharpFunc<Unit, Func<IntPtr, DataType, TensorFormat, int, int, int, int, Status>>
        {
            internal NativeFuncLoaderTensorFormatFourInts()
            {
            }

            public override Func<IntPtr, DataType, TensorFormat, int, int, int, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, DataType, TensorFormat, int, int, int, int, Status>>("cudnnSetFilter4dDescriptor_v4", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(DataType),
                    typeof(TensorFormat),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(int)
                });
            }
        }

        [Serializable]
        internal class NativeFuncLoader6Pointers : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal NativeFuncLoader6Pointers()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnGetFilter4dDescriptor_v3", typeof(Status), new Type[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                });
            }
        }
    }
}
