/*
 * Wraps single cuBLAS level-2 calls as F# unit-to-unit closures, so a caller can build the work
 * first and run it later by invoking it. Each closure class copies its arguments into public
 * fields when constructed. Invoke reads those fields back, casts the typed device pointers to raw
 * element pointers and passes everything to the matching native routine, handing the returned
 * status to cublasSafeCall. The triangular multiply, banded, packed and solve closures update x in
 * place and take no scaling factors. The complex banded general multiply also stages alpha and
 * beta in a host scalar buffer owned by the Blas object and changes the handle's pointer mode
 * before calling, so it depends on state shared with that Blas instance.
 */
namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class ComplexDoubleBandedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Computes y := alpha*op(A)*x + beta*y for a complex double band matrix of m rows and
            /// n columns with kl sub-diagonals and ku super-diagonals, overwriting y. The scalars
            /// reach the library through the Blas object's host buffer rather than as locals, so
            /// the buffer writes and the pointer-mode change must happen before the native call,
            /// which reads both.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // Stores the current contents of alpha in the shared scalar buffer at the slot
                    // given by the embedded index. The alpha pointer built below reads from its
                    // own embedded index, so the two indices must name the same slot.
                    this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43892)] = alpha.contents;
                    // Beta goes into another slot of the same buffer, and the beta pointer below
                    // must use the matching index. Both writes have to come first because the
                    // library dereferences these pointers while it runs.
                    this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43896)] = beta.contents;
                    // The handle's pointer mode tells cuBLAS how to interpret the alpha and beta
                    // pointers. It is set on the Blas object, so it stays in effect for later
                    // calls on the same handle until something changes it.
                    this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(43900));
                    var handle = this.@this.handle;
                    // trans selects op(A): A itself, its transpose or its conjugate transpose. It
                    // also decides whether x is read over n entries and y written over m, or the
                    // other way round.
                    Alea.cuBLAS.Operation operation = trans;
                    var rows = m;
                    var cols = n;
                    // kl and ku count the sub- and super-diagonals kept in band storage. lda must
                    // be at least kl+ku+1, so kl=1 and ku=2 need an lda of at least 4.
                    var lowerBands = kl;
                    var upperBands = ku;
                    // Ptr on the buffer value gives a typed pointer to its first element.
                    // Offsetting it by an embedded index gives the address of one scalar slot.
                    var scalars = this.@this.hostScalarBufferComplexD.Value.Ptr;
                    Alea.deviceptr<Alea.double2> alphaPtr = scalars.Ptr(EmbeddedData.ReadInt32(43904));
                    // The native call takes raw addresses, so the typed pointer is reduced to its
                    // handle here and cast to double2* in the call.
                    var alphaHandle = alphaPtr.handle;
                    var matrixHandle = this._A.handle;
                    var leadingDim = lda;
                    var xHandle = x.handle;
                    var strideX = incx;
                    // The buffer pointer is fetched again for beta instead of being reused. Both
                    // fetches read the same Value, so the two slots lie in one allocation.
                    var betaScalars = this.@this.hostScalarBufferComplexD.Value.Ptr;
                    Alea.deviceptr<Alea.double2> betaPtr = betaScalars.Ptr(EmbeddedData.ReadInt32(43908));
                    // The arguments follow the native routine's order, and y is both read (scaled
                    // by beta) and overwritten. incx and incy are the steps between used vector
                    // elements: with incx=2, n=3 and no transpose, x is read at offsets 0, 2 and
                    // 4.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZgbmv(handle, operation, rows, cols, lowerBands, upperBands, (Alea.double2*)alphaHandle, (Alea.double2*)matrixHandle, leadingDim, (Alea.double2*)xHandle, strideX, (Alea.double2*)betaPtr.handle, (Alea.double2*)y.handle, incy));
                }

                // F# represents the unit value as null, so returning null is how this closure
                // yields unit.
                return null;
            }
        }

        /// <summary>
        /// Deferred single-precision triangular multiply x := op(A)*x. The constructor only
        /// captures arguments and nothing touches the device until Invoke runs, so the pointers
        /// must still be valid at that point.
        /// </summary>
        [System.Serializable]
        internal class FloatTriangularMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The Blas wrapper whose handle performs the call. The handle is read when Invoke
            /// runs, not when the closure is built.
            /// </summary>
            public Alea.cuBLAS.Blas @this;
            /// <summary>
            /// uplo says which triangle of A is referenced; entries of the other triangle are never
            /// read.
            /// </summary>
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            /// <summary>
            /// With a unit diagonal, the diagonal entries of A are taken as one and are not read.
            /// </summary>
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public Alea.deviceptr<float> _A;
            /// <summary>
            /// Leading dimension of A in column-major storage. It must be at least max(1, n), so a
            /// 3×3 triangle stored inside a 5-row allocation uses lda=5.
            /// </summary>
            public int lda;
            public Alea.deviceptr<float> x;
            /// <summary>
            /// Stride between used entries of x, which must not be zero. A negative value walks x
            /// from its far end, so n=3 with incx=-1 starts at offset 2.
            /// </summary>
            public int incx;

            internal FloatTriangularMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<float> a, int lda, Alea.deviceptr<float> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // x is overwritten with the product. There is no separate output vector, so
                    // the caller's input is gone after this call.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStrmv(this.@this.handle, uplo, trans, diag, n, (float*)this._A.handle, lda, (float*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// The same deferred in-place triangular multiply as the float closure, with double
        /// elements and cublasDtrmv.
        /// </summary>
        [System.Serializable]
        internal class DoubleTriangularMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            /// <summary>
            /// Must point to at least lda*n doubles in device memory; only the triangle chosen by
            /// uplo is read.
            /// </summary>
            public Alea.deviceptr<double> _A;
            public int lda;
            public Alea.deviceptr<double> x;
            public int incx;

            internal DoubleTriangularMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<double> a, int lda, Alea.deviceptr<double> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // Casting the handle to double* only reinterprets the address. It does not
                    // check that the memory really holds doubles.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtrmv(this.@this.handle, uplo, trans, diag, n, (double*)this._A.handle, lda, (double*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex single-precision form of the in-place triangular multiply; each float2 holds the
        /// real and imaginary parts as a pair.
        /// </summary>
        [System.Serializable]
        internal class ComplexFloatTriangularMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            /// <summary>
            /// For complex data, trans can also request the conjugate transpose, which conjugates
            /// every element of A used in the product.
            /// </summary>
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public Alea.deviceptr<Alea.float2> _A;
            public int lda;
            public Alea.deviceptr<Alea.float2> x;
            public int incx;

            internal ComplexFloatTriangularMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<Alea.float2> a, int lda, Alea.deviceptr<Alea.float2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // Calls cublasCtrmv, which reads each float2 at these raw addresses as one
                    // complex value made of two floats.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtrmv(this.@this.handle, uplo, trans, diag, n, (Alea.float2*)this._A.handle, lda, (Alea.float2*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex double-precision form ending in cublasZtrmv; otherwise it follows the same steps
        /// as the three closures above.
        /// </summary>
        [System.Serializable]
        internal class ComplexDoubleTriangularMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            /// <summary>
            /// Order of the square triangular matrix and the number of entries of x used; under
            /// BLAS rules, n=0 returns at once and leaves x unchanged.
            /// </summary>
            public int n;
            public Alea.deviceptr<Alea.double2> _A;
            public int lda;
            public Alea.deviceptr<Alea.double2> x;
            public int incx;

            internal ComplexDoubleTriangularMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<Alea.double2> a, int lda, Alea.deviceptr<Alea.double2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtrmv(this.@this.handle, uplo, trans, diag, n, (Alea.double2*)this._A.handle, lda, (Alea.double2*)this.x.handle, incx));
                }

                // As in every closure here, unit is returned as null.
                return null;
            }
        }

        /// <summary>
        /// Deferred in-place multiply x := op(A)*x, where A is triangular with only k diagonals
        /// beside the main one, held in band storage.
        /// </summary>
        [System.Serializable]
        internal class FloatTriangularBandedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            /// <summary>
            /// Number of stored super-diagonals when uplo is upper, or sub-diagonals when it is
            /// lower; k=0 makes A diagonal.
            /// </summary>
            public int k;
            public Alea.deviceptr<float> _A;
            /// <summary>
            /// In band storage, lda must be at least k+1 because each of the n columns keeps k+1
            /// entries. For example, n=4 and k=1 need an lda of at least 2 and eight stored
            /// positions.
            /// </summary>
            public int lda;
            public Alea.deviceptr<float> x;
            public int incx;

            internal FloatTriangularBandedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, int k, Alea.deviceptr<float> a, int lda, Alea.deviceptr<float> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // k sits between n and A, matching the native argument order. Swapping n and k
                    // would still compile but would describe a different matrix.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStbmv(this.@this.handle, uplo, trans, diag, n, k, (float*)this._A.handle, lda, (float*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Double-precision banded triangular multiply through cublasDtbmv, with the same storage
        /// rules as the float closure.
        /// </summary>
        [System.Serializable]
        internal class DoubleTriangularBandedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public int k;
            /// <summary>
            /// Points to an lda-by-n column-major band array, not to a full n-by-n matrix.
            /// </summary>
            public Alea.deviceptr<double> _A;
            public int lda;
            public Alea.deviceptr<double> x;
            public int incx;

            internal DoubleTriangularBandedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, int k, Alea.deviceptr<double> a, int lda, Alea.deviceptr<double> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtbmv(this.@this.handle, uplo, trans, diag, n, k, (double*)this._A.handle, lda, (double*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex single-precision banded triangular multiply; the band layout is the same, with
        /// float2 elements.
        /// </summary>
        [System.Serializable]
        internal class ComplexFloatTriangularBandedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public int k;
            public Alea.deviceptr<Alea.float2> _A;
            public int lda;
            public Alea.deviceptr<Alea.float2> x;
            public int incx;

            /// <summary>
            /// Only stores the arguments. No check of n, k or lda happens here, so bad values are
            /// first seen by the native call inside Invoke.
            /// </summary>
            internal ComplexFloatTriangularBandedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, int k, Alea.deviceptr<Alea.float2> a, int lda, Alea.deviceptr<Alea.float2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtbmv(this.@this.handle, uplo, trans, diag, n, k, (Alea.float2*)this._A.handle, lda, (Alea.float2*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex double-precision banded triangular multiply, the last of the four banded
        /// closures, calling cublasZtbmv.
        /// </summary>
        [System.Serializable]
        internal class ComplexDoubleTriangularBandedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public int k;
            public Alea.deviceptr<Alea.double2> _A;
            public int lda;
            public Alea.deviceptr<Alea.double2> x;
            public int incx;

            internal ComplexDoubleTriangularBandedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, int k, Alea.deviceptr<Alea.double2> a, int lda, Alea.deviceptr<Alea.double2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this.k = k;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // x is read and replaced in place, as in the other banded closures.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtbmv(this.@this.handle, uplo, trans, diag, n, k, (Alea.double2*)this._A.handle, lda, (Alea.double2*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Deferred in-place triangular multiply with A in packed storage. The chosen triangle is
        /// laid out column by column with no padding, so no lda is needed.
        /// </summary>
        [System.Serializable]
        internal class FloatTriangularPackedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            /// <summary>
            /// Holds n*(n+1)/2 elements. For n=4 that is 10, and the upper triangle's columns take
            /// 1, 2, 3 and 4 of them in turn.
            /// </summary>
            public Alea.deviceptr<float> _AP;
            public Alea.deviceptr<float> x;
            public int incx;

            internal FloatTriangularPackedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<float> ap, Alea.deviceptr<float> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._AP = ap;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // Packed routines take no leading dimension, so only n, the packed array, x
                    // and incx describe the data.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStpmv(this.@this.handle, uplo, trans, diag, n, (float*)this._AP.handle, (float*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Double-precision packed triangular multiply through cublasDtpmv.
        /// </summary>
        [System.Serializable]
        internal class DoubleTriangularPackedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            /// <summary>
            /// Must hold at least n*(n+1)/2 doubles, for example 6 when n=3.
            /// </summary>
            public Alea.deviceptr<double> _AP;
            public Alea.deviceptr<double> x;
            public int incx;

            internal DoubleTriangularPackedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<double> ap, Alea.deviceptr<double> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._AP = ap;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDtpmv(this.@this.handle, uplo, trans, diag, n, (double*)this._AP.handle, (double*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex single-precision packed triangular multiply through cublasCtpmv.
        /// </summary>
        [System.Serializable]
        internal class ComplexFloatTriangularPackedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public Alea.deviceptr<Alea.float2> _AP;
            public Alea.deviceptr<Alea.float2> x;
            public int incx;

            internal ComplexFloatTriangularPackedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<Alea.float2> ap, Alea.deviceptr<Alea.float2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._AP = ap;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // The packed array is cast the same way as x; both are reinterpreted as float2
                    // pointers.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCtpmv(this.@this.handle, uplo, trans, diag, n, (Alea.float2*)this._AP.handle, (Alea.float2*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Complex double-precision packed triangular multiply through cublasZtpmv.
        /// </summary>
        [System.Serializable]
        internal class ComplexDoubleTriangularPackedMvThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public Alea.deviceptr<Alea.double2> _AP;
            public Alea.deviceptr<Alea.double2> x;
            public int incx;

            internal ComplexDoubleTriangularPackedMvThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<Alea.double2> ap, Alea.deviceptr<Alea.double2> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._AP = ap;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // The whole of x is replaced by op(A)*x before the method returns unit.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZtpmv(this.@this.handle, uplo, trans, diag, n, (Alea.double2*)this._AP.handle, (Alea.double2*)this.x.handle, incx));
                }

                return null;
            }
        }

        /// <summary>
        /// Deferred solve of op(A)*x = b for a triangular A, where b is passed in x and replaced by
        /// the solution.
        /// </summary>
        [System.Serializable]
        internal class FloatTriangularSolveThunk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            /// <summary>
            /// With a non-unit diagonal, each diagonal entry is a divisor during substitution, so a
            /// zero there makes the solve break down. The routine itself does not test for
            /// singularity.
            /// </summary>
            public Alea.cuBLAS.DiagType diag;
            public int n;
            public Alea.deviceptr<float> _A;
            public int lda;
            public Alea.deviceptr<float> x;
            public int incx;

            internal FloatTriangularSolveThunk(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, Alea.cuBLAS.Operation trans, Alea.cuBLAS.DiagType diag, int n, Alea.deviceptr<float> a, int lda, Alea.deviceptr<float> x, int incx)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.n = n;
                this._A = a;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                unsafe
                {
                    // Takes the same arguments as the multiply closure, but calls cublasStrsv
                    // instead of cublasStrmv; the result overwrites x.
                    Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasStrsv(this.@this.handle, uplo, trans, diag, n, (float*)this._A.handle, lda, (float*)this.x.handle, incx));
                }

                return null;
            }
        }
    }
}
