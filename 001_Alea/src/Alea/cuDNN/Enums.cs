namespace Alea.cuDNN
{
    // The enumerations of cuDNN, with the values of the public cudnn.h.

    public enum Status
    {
        Success = 0,
        NotInitialized = 1,
        AllocFailed = 2,
        BadParam = 3,
        InternalError = 4,
        InvalidValue = 5,
        ArchMismatch = 6,
        MappingError = 7,
        ExecutionFailed = 8,
        NotSupported = 9,
        LicenseError = 10
    }

    public enum DataType
    {
        FLOAT = 0,
        DOUBLE = 1,
        HALF = 2
    }

    public enum TensorFormat
    {
        NCHW = 0,
        NHWC = 1
    }

    public enum OpTensorOp
    {
        ADD = 0,
        MUL = 1,
        MIN = 2,
        MAX = 3
    }

    public enum ConvolutionMode
    {
        CONVOLUTION = 0,
        CROSS_CORRELATION = 1
    }

    public enum ConvolutionFwdPreference
    {
        NO_WORKSPACE = 0,
        PREFER_FASTEST = 1,
        SPECIFY_WORKSPACE_LIMIT = 2
    }

    public enum ConvolutionFwdAlgo
    {
        IMPLICIT_GEMM = 0,
        IMPLICIT_PRECOMP_GEMM = 1,
        GEMM = 2,
        DIRECT = 3,
        FFT = 4,
        FFT_TILING = 5,
        WINOGRAD = 6,
        WINOGRAD_NONFUSED = 7
    }

    public enum ConvolutionBwdFilterPreference
    {
        NO_WORKSPACE = 0,
        PREFER_FASTEST = 1,
        SPECIFY_WORKSPACE_LIMIT = 2
    }

    public enum ConvolutionBwdFilterAlgo
    {
        ALGO_0 = 0,
        ALGO_1 = 1,
        FFT = 2,
        ALGO_3 = 3,
        WINOGRAD_NONFUSED = 4
    }

    public enum ConvolutionBwdDataPreference
    {
        NO_WORKSPACE = 0,
        PREFER_FASTEST = 1,
        SPECIFY_WORKSPACE_LIMIT = 2
    }

    public enum ConvolutionBwdDataAlgo
    {
        ALGO_0 = 0,
        ALGO_1 = 1,
        FFT = 2,
        FFT_TILING = 3,
        WINOGRAD = 4,
        WINOGRAD_NONFUSED = 5
    }

    public enum SoftmaxAlgorithm
    {
        FAST = 0,
        ACCURATE = 1,
        LOG = 2
    }

    public enum SoftmaxMode
    {
        INSTANCE = 0,
        CHANNEL = 1
    }

    public enum PoolingMode
    {
        MAX = 0,
        AVERAGE_COUNT_INCLUDE_PADDING = 1,
        AVERAGE_COUNT_EXCLUDE_PADDING = 2
    }

    public enum NanPropagation
    {
        NOT_PROPAGATE_NAN = 0,
        PROPAGATE_NAN = 1
    }

    public enum ActivationMode
    {
        SIGMOID = 0,
        RELU = 1,
        TANH = 2,
        CLIPPED_RELU = 3
    }

    public enum LRNMode
    {
        CROSS_CHANNEL_DIM1 = 0
    }

    public enum DivNormMode
    {
        PRECOMPUTED_MEANS = 0
    }

    public enum BatchNormMode
    {
        PER_ACTIVATION = 0,
        SPATIAL = 1
    }

    public enum SamplerType
    {
        BILINEAR = 0
    }

    public enum RNNMode
    {
        RNN_RELU = 0,
        RNN_TANH = 1,
        LSTM = 2,
        GRU = 3
    }

    public enum DirectionMode
    {
        UNIDIRECTIONAL = 0,
        BIDIRECTIONAL = 1
    }

    public enum RNNInputMode
    {
        LINEAR_INPUT = 0,
        SKIP_INPUT = 1
    }
}
