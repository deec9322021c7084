/*
 * Turns an NVVM result code into a throwable exception that compares by code, so two exceptions
 * with the same code are equal and hash alike. The parameterless constructor leaves the code at
 * zero, NVVM_SUCCESS.
 */
namespace Alea.CUDA
{
    using System;
    using System.Collections;

    public static class NVVMInteropEx
    {
        [Serializable]
        public class NVVMException : Exception, IStructuralEquatable
        {
            internal NVVMInterop.__nvvmResult__ resultCode;

            public NVVMInterop.__nvvmResult__ Data0
            {
                get
                {
                    return this.resultCode;
                }
            }

            public NVVMException(NVVMInterop.__nvvmResult__ data0)
            {
                this.resultCode = data0;
            }

            public NVVMException()
            {
            }

            protected NVVMException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // hash starts at 0, so the shift terms add nothing and the result is -1640531527
                // plus the code; for NVVM_ERROR_COMPILATION (9) that gives -1640531518. The
                // comparer argument is not used.
                hash = -1640531527 + ((int)this.resultCode + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(StructuralComparisons.StructuralEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                NVVMException other = obj as NVVMException;
                return other != null && this.resultCode == other.resultCode;
            }

            public bool Equals(Exception obj)
            {
                NVVMException other = obj as NVVMException;
                return other != null && this.resultCode == other.resultCode;
            }

            public override bool Equals(object obj)
            {
                // Any object that is not an Exception is unequal; other exceptions go to
                // Equals(Exception), which is true only for an NVVMException with the same code.
                Exception other = obj as Exception;
                return other != null && this.Equals(other);
            }
        }
    }
}
