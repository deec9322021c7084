namespace Alea.cuBLAS
{
    // The enumerations of cuBLAS, with the values of the public cublas_api.h.

    public enum Status
    {
        SUCCESS = 0,
        NOT_INITIALIZED = 1,
        ALLOC_FAILED = 3,
        INVALID_VALUE = 7,
        ARCH_MISMATCH = 8,
        MAPPING_ERROR = 11,
        EXECUTION_FAILED = 13,
        INTERNAL_ERROR = 14,
        NOT_SUPPORTED = 15,
        LICENSE_ERROR = 16
    }

    public enum FillMode
    {
        LOWER = 0,
        UPPER = 1
    }

    public enum DiagType
    {
        NON_UNIT = 0,
        UNIT = 1
    }

    public enum SideMode
    {
        LEFT = 0,
        RIGHT = 1
    }

    public enum Operation
    {
        N = 0,
        T = 1,
        C = 2
    }

    public enum PointerMode
    {
        HOST = 0,
        DEVICE = 1
    }

    public enum AtomicsMode
    {
        NOT_ALLOWED = 0,
        ALLOWED = 1
    }

    public enum DataType
    {
        FLOAT = 0,
        DOUBLE = 1,
        HALF = 2,
        INT8 = 3
    }
}
