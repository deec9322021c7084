/*
 * Wraps single cuBLAS level-2 calls as serializable F# functions from unit to unit, so a call can
 * be built now and run later. Each class holds a Blas object and every argument for one routine in
 * public fields. The constructor only stores them, and Invoke passes them to the native routine.
 * The routines are triangular solves on dense, packed and banded matrices (trsv, tpsv, tbsv) and
 * the symmetric matrix-vector product symv. Because the fields are public, a value changed between
 * construction and Invoke is the one the library sees.
 */
#pragma warning disable 1591

namespace Licensing
{
    using System;
    using Microsoft.FSharp.Core;
    using Alea;
    using Alea.cuBLAS;
    
    internal static partial class BlasClosures
    {
        
        /// <summary>
        /// Holds a double-precision triangular solve op(A)·x = b on a dense n-by-n matrix. Invoke
        /// writes the solution over x, so the right-hand side that was passed in is lost. cuBLAS
        /// runs no singularity test, so a zero on the diagonal with non-unit diag gives infinities
        /// or NaNs rather than an error status.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TrsvDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            // Fields
            public Blas @this;
            /// <summary>
            /// Selects which triangle of A is read; by the BLAS convention the other triangle is
            /// never referenced, so its memory may hold unrelated data.
            /// </summary>
            public FillMode uplo;
            /// <summary>
            /// Picks op(A): A, its transpose or its conjugate transpose. For real data the last two
            /// give the same solve.
            /// </summary>
            public Operation trans;
            /// <summary>
            /// With the unit setting the diagonal entries of A are not read and are taken as 1, so
            /// a unit-lower factor can share storage with another factor's diagonal.
            /// </summary>
            public DiagType diag;
            /// <summary>
            /// Both the order of A and the number of elements of x that are used.
            /// </summary>
            public int n;
            /// <summary>
            /// Column-major storage where element (i,j) sits at offset i + j*lda. For example, with
            /// n=3 and lda=4, A(2,1) is at 2+1*4=6, and offset 3 of each column is padding that is
            /// never read.
            /// </summary>
            public deviceptr<double> MatrixA;
            /// <summary>
            /// Must be at least max(1, n) so that columns do not overlap.
            /// </summary>
            public int lda;
            /// <summary>
            /// Holds the right-hand side b on entry and the solution on exit.
            /// </summary>
            public deviceptr<double> x;
            /// <summary>
            /// The stride between used elements of x. With n=3 and incx=2 the elements at x[0],
            /// x[2] and x[4] are used, so the buffer needs at least 1+(n-1)*incx = 5 elements.
            /// </summary>
            public int incx;
            
            // Constructors
            internal TrsvDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> matrixA, int lda, deviceptr<double> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Each deviceptr is unwrapped through its handle into a raw typed pointer for the
                // native call, and the returned status goes through cublasSafeCall rather than
                // being dropped. No pointer mode is set, because trsv takes no scalar arguments.
                // Returning null is how the F# unit value is represented.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtrsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((double*)this.MatrixA.handle), this.lda, ((double*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Same solve as TrsvDouble, but for single-precision complex data stored as float2 pairs
        /// of real and imaginary parts. Here the transpose and conjugate-transpose choices for
        /// trans give different results.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TrsvComplexFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public deviceptr<float2> MatrixA;
            public int lda;
            public deviceptr<float2> x;
            public int incx;
            
            // Constructors
            internal TrsvComplexFloat(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> matrixA, int lda, deviceptr<float2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // A float2 pointer is passed where cuBLAS expects its single complex type; the two
                // share the same two-float layout.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtrsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((float2*)this.MatrixA.handle), this.lda, ((float2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Same solve for double-precision complex data stored as double2 pairs.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TrsvComplexDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public deviceptr<double2> MatrixA;
            public int lda;
            public deviceptr<double2> x;
            public int incx;
            
            // Constructors
            internal TrsvComplexDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> matrixA, int lda, deviceptr<double2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Same call shape as the other trsv closures, but routed to the Z (double complex)
                // variant.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtrsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((double2*)this.MatrixA.handle), this.lda, ((double2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// A triangular solve like TrsvDouble, but in single precision with A stored packed. There
        /// is no lda, because packed columns follow each other with no gaps.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TpsvFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            /// <summary>
            /// Holds only the chosen triangle, column by column, in n(n+1)/2 elements. With n=3
            /// that is 6 elements. For the upper triangle, element (i,j) with i&lt;=j is at
            /// j(j+1)/2 + i, so A(2,2) is at 3+2=5. For the lower triangle, column 0 takes offsets
            /// 0 to 2, column 1 takes 3 and 4, and A(2,2) is at 5.
            /// </summary>
            public deviceptr<float> PackedMatrix;
            /// <summary>
            /// Overwritten in place with the solution, as in the dense solve.
            /// </summary>
            public deviceptr<float> x;
            public int incx;
            
            // Constructors
            internal TpsvFloat(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float> packedMatrix, deviceptr<float> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.PackedMatrix = packedMatrix;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Takes the same arguments as trsv apart from lda, so the argument list is one
                // shorter.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStpsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((float*)this.PackedMatrix.handle), ((float*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Packed triangular solve for double precision; the layout of PackedMatrix is the same as
        /// in TpsvFloat.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TpsvDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public deviceptr<double> PackedMatrix;
            public deviceptr<double> x;
            public int incx;
            
            // Constructors
            internal TpsvDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> packedMatrix, deviceptr<double> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.PackedMatrix = packedMatrix;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Routed to the D (double) variant of the packed solve.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtpsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((double*)this.PackedMatrix.handle), ((double*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Packed triangular solve for single-precision complex data in float2 pairs.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TpsvComplexFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public deviceptr<float2> PackedMatrix;
            public deviceptr<float2> x;
            public int incx;
            
            // Constructors
            internal TpsvComplexFloat(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> packedMatrix, deviceptr<float2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.PackedMatrix = packedMatrix;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtpsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((float2*)this.PackedMatrix.handle), ((float2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Packed triangular solve for double-precision complex data in double2 pairs.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TpsvComplexDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public deviceptr<double2> PackedMatrix;
            public deviceptr<double2> x;
            public int incx;
            
            // Constructors
            internal TpsvComplexDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> packedMatrix, deviceptr<double2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.PackedMatrix = packedMatrix;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtpsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, ((double2*)this.PackedMatrix.handle), ((double2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Triangular solve in single precision where A is banded with k diagonals beside the main
        /// one. Only the band is stored, one matrix column per storage column.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TbsvFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            /// <summary>
            /// Number of super-diagonals (upper) or sub-diagonals (lower); k=0 leaves only the main
            /// diagonal.
            /// </summary>
            public int k;
            /// <summary>
            /// By the BLAS band layout, element (i,j) of an upper band is at row k+i-j of storage
            /// column j, and of a lower band at row i-j. For example, with n=4 and k=1 upper, the
            /// diagonal sits in row 1 and the super-diagonal in row 0, and row 0 of column 0 is
            /// unused.
            /// </summary>
            public deviceptr<float> MatrixA;
            /// <summary>
            /// Must be at least k+1, so that each storage column holds the whole band of one matrix
            /// column.
            /// </summary>
            public int lda;
            public deviceptr<float> x;
            public int incx;
            
            // Constructors
            internal TbsvFloat(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float> matrixA, int lda, deviceptr<float> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Unlike the other solves, passes k between n and the matrix pointer.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStbsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, this.k, ((float*)this.MatrixA.handle), this.lda, ((float*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Banded triangular solve for double precision, with the same storage rules as TbsvFloat.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TbsvDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public int k;
            public deviceptr<double> MatrixA;
            public int lda;
            public deviceptr<double> x;
            public int incx;
            
            // Constructors
            internal TbsvDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double> matrixA, int lda, deviceptr<double> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtbsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, this.k, ((double*)this.MatrixA.handle), this.lda, ((double*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Banded triangular solve for single-precision complex data in float2 pairs.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TbsvComplexFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public int k;
            public deviceptr<float2> MatrixA;
            public int lda;
            public deviceptr<float2> x;
            public int incx;
            
            // Constructors
            internal TbsvComplexFloat(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float2> matrixA, int lda, deviceptr<float2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtbsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, this.k, ((float2*)this.MatrixA.handle), this.lda, ((float2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Banded triangular solve for double-precision complex data in double2 pairs.
        /// </summary>
        [System.SerializableAttribute()]
        internal class TbsvComplexDouble : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public Operation trans;
            public DiagType diag;
            public int n;
            public int k;
            public deviceptr<double2> MatrixA;
            public int lda;
            public deviceptr<double2> x;
            public int incx;
            
            // Constructors
            internal TbsvComplexDouble(Blas blas, FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double2> matrixA, int lda, deviceptr<double2> x, int incx) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtbsv(this.@this.handle, this.uplo, this.trans, this.diag, this.n, this.k, ((double2*)this.MatrixA.handle), this.lda, ((double2*)this.x.handle), this.incx));
                return null;
            }
        }
        
        /// <summary>
        /// Holds y = alpha·A·x + beta·y for a symmetric single-precision matrix. Only the uplo
        /// triangle of A is read, and the other triangle is inferred by symmetry. The scalars are
        /// given as device pointers.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SsymvFloat : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public int n;
            /// <summary>
            /// Points at one float. Whether the library reads it as a device or a host address
            /// depends on the pointer mode of the handle when Invoke runs.
            /// </summary>
            public deviceptr<float> alpha;
            public deviceptr<float> MatrixA;
            public int lda;
            public deviceptr<float> x;
            public int incx;
            /// <summary>
            /// When beta is zero, cuBLAS does not read y on input, so y need not be initialized.
            /// </summary>
            public deviceptr<float> beta;
            /// <summary>
            /// Overwritten with the result, so it must not overlap x.
            /// </summary>
            public deviceptr<float> y;
            public int incy;
            
            // Constructors
            internal SsymvFloat(Blas blas, FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> matrixA, int lda, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            
            // Methods
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Sets the pointer mode on the shared Blas before the call, using a value read
                // from EmbeddedData, because symv reads alpha and beta according to that mode. The
                // mode stays set after Invoke returns, so a later call on the same Blas that does
                // not set its own mode inherits it.
                this.@this.SetPointerMode(((PointerMode)EmbeddedData.ReadInt32(43912)));
                // Passes alpha and beta as pointers, so their values are read when the routine
                // runs, not when this closure was built.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSsymv(this.@this.handle, this.uplo, this.n, ((float*)this.alpha.handle), ((float*)this.MatrixA.handle), this.lda, ((float*)this.x.handle), this.incx, ((float*)this.beta.handle), ((float*)this.y.handle), this.incy));
                return null;
            }
        }
        
        /// <summary>
        /// The same symv as SsymvFloat, but alpha and beta come from host-side F# reference cells
        /// instead of device memory.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SsymvFloatRefs : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            public FillMode uplo;
            public int n;
            public deviceptr<float> MatrixA;
            public int lda;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            public int incy;
            /// <summary>
            /// Read when Invoke runs, not at construction, so a change made to the cell in between
            /// is used.
            /// </summary>
            public FSharpRef<float> alpha;
            public FSharpRef<float> beta;
            
            // Constructors
            internal SsymvFloatRefs(Blas blas, FillMode uplo, int n, deviceptr<float> matrixA, int lda, deviceptr<float> x, int incx, deviceptr<float> y, int incy, FSharpRef<float> alpha, FSharpRef<float> beta) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Copies the cell contents into stack locals, because the address of a local can
                // be taken directly in unsafe code. A field of a heap object could move during the
                // call, so its address cannot be taken this way.
                float alphaValue = this.alpha.contents;
                float betaValue = this.beta.contents;
                // Switches the shared handle to host mode because the scalars now live on the
                // stack. Like SsymvFloat, this setting remains on the Blas after the call.
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Passes the addresses of the two locals. These stay valid only until Invoke
                // returns, which the host pointer mode relies on.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsymv(this.@this.handle, this.uplo, this.n, &alphaValue, (float*)this.MatrixA.handle, this.lda, (float*)this.x.handle, this.incx, &betaValue, (float*)this.y.handle, this.incy));
                return null;
            }
        }
        
        [System.SerializableAttribute()]
        internal partial class DsymvDeviceClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            // Fields
            public Blas @this;
            /// <summary>
            /// Same fields as SsymvFloat in double precision: the triangle of A to read, then the
            /// order n of A.
            /// </summary>
            public FillMode uplo;
            public int n;
            /// <summary>
            /// As in SsymvFloat, alpha and beta are device pointers, so how they are read depends
            /// on the handle's pointer mode.
            /// </summary>
            public deviceptr<double> alpha;
            /// <summary>
            /// Column-major matrix with leading dimension lda, where only the uplo triangle is
            /// meaningful.
            /// </summary>
            public deviceptr<double> MatrixA;
            public int lda;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> beta;
            /// <summary>
            /// The output vector, which is scaled by beta and then accumulated into, with stride
            /// incy.
            /// </summary>
            public deviceptr<double> y;
            public int incy;
        }
    }
}
