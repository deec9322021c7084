/*
 * Wraps cuBLAS symmetric and Hermitian matrix-vector products (y = alpha·A·x + beta·y in the hemv,
 * banded sbmv/hbmv and packed spmv forms) as F# unit-to-unit functions. Each closure keeps its
 * arguments in public fields and makes the native call only when it is invoked. The closures come
 * in two forms. One form holds alpha and beta as device pointers and passes them straight through.
 * The other holds them in F# ref cells whose contents are read at Invoke time, so a caller can
 * change the scalars between invocations. Before each native call, Invoke sets the pointer mode on
 * the shared Blas handle, because that mode tells cuBLAS where the scalar pointers point.
 */
namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class ZhemvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Invoke reads alpha and beta through .contents, so the values used are whatever the
            /// ref cells hold at call time, not at construction. It copies them into the Blas
            /// object's complex-double host scalar buffer and passes addresses of those slots. The
            /// order matters: write the scalars, set the pointer mode, then call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg157)
            {
                // The slot indexes come from embedded data. The indexes used here for writing must
                // match the ones used below when taking slot addresses, or cuBLAS would read a
                // stale or unrelated scalar.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44004)] = alpha.contents;
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44008)] = beta.contents;
                // The pointer mode is a property of the shared handle, and other closures on the
                // same Blas may have changed it. It is therefore set again right before each call,
                // so cuBLAS interprets the two scalar pointers as this closure expects.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44012));
                {
                    // The arguments are gathered into locals in the exact positional order
                    // cublasZhemv expects: handle, fill mode, order, alpha, matrix, lda, x, incx,
                    // beta, y, incy. There is no band-width argument, unlike the hbmv calls
                    // further on.
                    global::System.IntPtr _arg1 = this.@this.handle;
                    global::Alea.cuBLAS.FillMode _arg2 = uplo;
                    int _arg3 = n;
                    // This takes the raw address of the alpha slot inside the host buffer. The
                    // buffer lives on the Blas object rather than the stack, so the address stays
                    // meaningful after this method stores it into an IntPtr.
                    global::System.IntPtr _arg4 = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44016)).handle;
                    global::System.IntPtr _arg5 = _A.handle;
                    int _arg6 = lda;
                    global::System.IntPtr _arg7 = x.handle;
                    int _arg8 = incx;
                    // This is the beta slot address, taken the same way as alpha's. Both pointers
                    // are cast to double2* at the call, so each slot holds one complex double
                    // (real and imaginary parts).
                    global::System.IntPtr _arg9 = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44020)).handle;
                    global::System.IntPtr _arg10 = y.handle;
                    int _arg11 = incy;
                    // cublasSafeCall receives the native status of the hemv call.
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhemv(_arg1, _arg2, _arg3, ((global::Alea.double2*)(_arg4)), ((global::Alea.double2*)(_arg5)), _arg6, ((global::Alea.double2*)(_arg7)), _arg8, ((global::Alea.double2*)(_arg9)), ((global::Alea.double2*)(_arg10)), _arg11));
                };
                // F# represents the single Unit value as null in .NET, so returning null is the
                // normal way to return unit from an FSharpFunc override.
                return null;
            }
        }

        /// <summary>
        /// This is the single-precision banded symmetric product with alpha and beta already in
        /// device memory. Nothing is read from the host at invoke time; the captured device
        /// pointers go to cublasSsbmv unchanged. It is marked serializable like the other closures
        /// here.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class SsbmvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The Blas wrapper whose native handle and pointer-mode state every Invoke uses. All
            /// closures built from the same Blas share that state.
            /// </summary>
            public global::Alea.cuBLAS.Blas @this;
            /// <summary>
            /// The fill mode tells cuBLAS which triangle of the symmetric band matrix is stored and
            /// referenced; the other triangle is never read.
            /// </summary>
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            /// <summary>
            /// alpha and beta are device pointers, so their values are read by cuBLAS on the device
            /// during the call, not copied by this class.
            /// </summary>
            public global::Alea.deviceptr<float> alpha;
            public global::Alea.deviceptr<float> _A;
            /// <summary>
            /// For banded storage, cuBLAS needs lda to be at least the number of off-diagonals plus
            /// one. For example, two off-diagonals need lda ≥ 3.
            /// </summary>
            public int lda;
            public global::Alea.deviceptr<float> x;
            /// <summary>
            /// incx and incy are element strides within x and y. A stride of 2 uses every other
            /// element.
            /// </summary>
            public int incx;
            public global::Alea.deviceptr<float> beta;
            public global::Alea.deviceptr<float> y;
            public int incy;
            /// <summary>
            /// The constructor only copies its arguments into fields. It does no validation and
            /// makes no native call, so bad sizes or strides surface only when Invoke runs.
            /// </summary>
            internal SsbmvClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<float> alpha, global::Alea.deviceptr<float> matrixA, int lda, global::Alea.deviceptr<float> x, int incx, global::Alea.deviceptr<float> beta, global::Alea.deviceptr<float> y, int incy) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this.alpha = alpha;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            /// <summary>
            /// Invoke sets the pointer mode, then issues the single-precision banded call with the
            /// stored device pointers. The argument parameter is the unit value and is ignored.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg158)
            {
                // The mode value is read from embedded data. It must agree with where alpha and
                // beta live (device pointers here), because cuBLAS dereferences them according to
                // this mode.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44024));
                {
                    // Each deviceptr handle is cast to float* without conversion. The pointers are
                    // passed in the positional order cublasSsbmv expects, with the band width
                    // between the order and alpha.
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsbmv(this.@this.handle, uplo, n, k, ((float*)(alpha.handle)), ((float*)(_A.handle)), lda, ((float*)(x.handle)), incx, ((float*)(beta.handle)), ((float*)(y.handle)), incy));
                };
                // Returns the unit value, which .NET represents as null.
                return null;
            }
        }

        /// <summary>
        /// This is the ref-cell variant of the single-precision banded product. alpha and beta are
        /// host-side F# ref cells, so their current values are taken each time the closure runs.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class SsbmvRefClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            public global::Alea.deviceptr<float> _A;
            public int lda;
            public global::Alea.deviceptr<float> x;
            public int incx;
            public global::Alea.deviceptr<float> y;
            public int incy;
            /// <summary>
            /// The ref cells are read only inside Invoke. Assigning a new value to a cell after
            /// construction changes the scalar used by the next invocation.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<float> alpha;
            public global::Microsoft.FSharp.Core.FSharpRef<float> beta;
            /// <summary>
            /// The parameter order differs from SsbmvClosure: the matrix and vector pointers come
            /// first and the two ref cells last. Callers must match this order.
            /// </summary>
            internal SsbmvRefClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<float> matrixA, int lda, global::Alea.deviceptr<float> x, int incx, global::Alea.deviceptr<float> y, int incy, global::Microsoft.FSharp.Core.FSharpRef<float> alpha, global::Microsoft.FSharp.Core.FSharpRef<float> beta) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this._A = matrixA;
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
                // Copying the cell contents into locals gives addressable stack storage for the &
                // operator below. cuBLAS reads host-mode scalars before it returns, so the locals
                // only need to live for the duration of the call.
                float alphaValue = alpha.contents;
                float betaValue = beta.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // The addresses of the two locals are passed where SsbmvClosure passes device
                // pointers. The matrix and vectors are still device pointers cast to float*.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsbmv(this.@this.handle, uplo, n, k, &alphaValue, (float*)_A.handle, lda, (float*)x.handle, incx, &betaValue, (float*)y.handle, incy));
                return null;
            }
        }

        /// <summary>
        /// This is the double-precision counterpart of SsbmvClosure. It works the same way but with
        /// double device pointers and cublasDsbmv.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class DsbmvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            /// <summary>
            /// alpha and beta are double values in device memory. They must stay allocated until
            /// the native call has consumed them.
            /// </summary>
            public global::Alea.deviceptr<double> alpha;
            public global::Alea.deviceptr<double> _A;
            public int lda;
            public global::Alea.deviceptr<double> x;
            public int incx;
            public global::Alea.deviceptr<double> beta;
            public global::Alea.deviceptr<double> y;
            public int incy;
            internal DsbmvClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<double> alpha, global::Alea.deviceptr<double> matrixA, int lda, global::Alea.deviceptr<double> x, int incx, global::Alea.deviceptr<double> beta, global::Alea.deviceptr<double> y, int incy) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this.alpha = alpha;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            /// <summary>
            /// Invoke sets the pointer mode from embedded data, then passes every stored pointer to
            /// cublasDsbmv. It keeps the same argument order as the single-precision version.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg160)
            {
                // As in the other device-pointer closures, the mode must be set before the call,
                // because the handle is shared and may have been left in another mode.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44032));
                {
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsbmv(this.@this.handle, uplo, n, k, ((double*)(alpha.handle)), ((double*)(_A.handle)), lda, ((double*)(x.handle)), incx, ((double*)(beta.handle)), ((double*)(y.handle)), incy));
                };
                return null;
            }
        }

        /// <summary>
        /// This is the double-precision ref-cell variant. It reads both scalars from F# ref cells
        /// at invoke time and passes their addresses as host pointers.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class DsbmvRefClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            public global::Alea.deviceptr<double> _A;
            public int lda;
            public global::Alea.deviceptr<double> x;
            public int incx;
            public global::Alea.deviceptr<double> y;
            public int incy;
            /// <summary>
            /// These cells hold plain doubles. Their values are copied into stack locals at each
            /// Invoke.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<double> alpha;
            public global::Microsoft.FSharp.Core.FSharpRef<double> beta;
            internal DsbmvRefClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<double> matrixA, int lda, global::Alea.deviceptr<double> x, int incx, global::Alea.deviceptr<double> y, int incy, global::Microsoft.FSharp.Core.FSharpRef<double> alpha, global::Microsoft.FSharp.Core.FSharpRef<double> beta) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this._A = matrixA;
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
                // Reading both cells before any native work means the call sees one consistent
                // pair of values, even if the cells are reassigned afterwards.
                double alphaValue = alpha.contents;
                double betaValue = beta.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Only the two scalar arguments are host addresses. Everything else is a device
                // pointer cast to double*.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsbmv(this.@this.handle, uplo, n, k, &alphaValue, (double*)_A.handle, lda, (double*)x.handle, incx, &betaValue, (double*)y.handle, incy));
                return null;
            }
        }

        /// <summary>
        /// This is the complex single-precision banded Hermitian product. alpha and beta are float2
        /// device pointers, each holding one complex value, and they go straight to cublasChbmv.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class ChbmvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            /// <summary>
            /// Each float2 holds one complex number as a real and an imaginary float. The same
            /// layout applies to the matrix and vector elements.
            /// </summary>
            public global::Alea.deviceptr<global::Alea.float2> alpha;
            public global::Alea.deviceptr<global::Alea.float2> _A;
            public int lda;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.float2> beta;
            public global::Alea.deviceptr<global::Alea.float2> y;
            public int incy;
            internal ChbmvClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<global::Alea.float2> alpha, global::Alea.deviceptr<global::Alea.float2> matrixA, int lda, global::Alea.deviceptr<global::Alea.float2> x, int incx, global::Alea.deviceptr<global::Alea.float2> beta, global::Alea.deviceptr<global::Alea.float2> y, int incy) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this.alpha = alpha;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            /// <summary>
            /// Invoke sets the pointer mode, then calls cublasChbmv with the stored device pointers
            /// cast to float2*.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg162)
            {
                // The mode comes from embedded data, and it must match the device-resident scalars
                // this closure carries.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44040));
                {
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChbmv(this.@this.handle, uplo, n, k, ((global::Alea.float2*)(alpha.handle)), ((global::Alea.float2*)(_A.handle)), lda, ((global::Alea.float2*)(x.handle)), incx, ((global::Alea.float2*)(beta.handle)), ((global::Alea.float2*)(y.handle)), incy));
                };
                return null;
            }
        }

        /// <summary>
        /// This is the complex single-precision ref-cell variant. Unlike the real ref variants, it
        /// stages alpha and beta in the Blas object's complex-float host buffer instead of in stack
        /// locals.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class ChbmvRefClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            public global::Alea.deviceptr<global::Alea.float2> _A;
            public int lda;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.float2> y;
            public int incy;
            /// <summary>
            /// The cells hold complex float2 values. Their contents at Invoke time, not at
            /// construction, are what cuBLAS uses.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha;
            public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta;
            internal ChbmvRefClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<global::Alea.float2> matrixA, int lda, global::Alea.deviceptr<global::Alea.float2> x, int incx, global::Alea.deviceptr<global::Alea.float2> y, int incy, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }
            /// <summary>
            /// Invoke writes both scalars into the shared host buffer, sets the pointer mode,
            /// collects the arguments in cublasChbmv order, and calls it. The buffer writes must
            /// happen before the slot addresses are handed to cuBLAS.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg163)
            {
                // The buffer belongs to the Blas object and is reused by every complex-float ref
                // closure built from it. The values written here hold only until the next such
                // closure writes its own.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44044)] = alpha.contents;
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44048)] = beta.contents;
                // The mode is read from embedded data and must be one under which cuBLAS treats
                // the buffer slot addresses as valid scalar pointers.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44052));
                {
                    global::System.IntPtr _arg1 = this.@this.handle;
                    global::Alea.cuBLAS.FillMode _arg2 = uplo;
                    int _arg3 = n;
                    int _arg4 = k;
                    // This is the address of the alpha slot. It must use the same embedded index
                    // as the write above, and the same pairing holds for beta two arguments later.
                    global::System.IntPtr _arg5 = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44056)).handle;
                    global::System.IntPtr _arg6 = _A.handle;
                    int _arg7 = lda;
                    global::System.IntPtr _arg8 = x.handle;
                    int _arg9 = incx;
                    global::System.IntPtr _arg10 = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44060)).handle;
                    global::System.IntPtr _arg11 = y.handle;
                    int _arg12 = incy;
                    // The two scalar arguments are the buffer slot addresses, and the rest are
                    // device pointers. All are cast to float2* in cublasChbmv's positional order.
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChbmv(_arg1, _arg2, _arg3, _arg4, ((global::Alea.float2*)(_arg5)), ((global::Alea.float2*)(_arg6)), _arg7, ((global::Alea.float2*)(_arg8)), _arg9, ((global::Alea.float2*)(_arg10)), ((global::Alea.float2*)(_arg11)), _arg12));
                };
                return null;
            }
        }

        /// <summary>
        /// This is the complex double-precision banded Hermitian product with device-resident
        /// scalars. It has the same shape as ChbmvClosure but uses double2 and cublasZhbmv.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class ZhbmvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            public global::Alea.deviceptr<global::Alea.double2> alpha;
            public global::Alea.deviceptr<global::Alea.double2> _A;
            public int lda;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> beta;
            public global::Alea.deviceptr<global::Alea.double2> y;
            public int incy;
            internal ZhbmvClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<global::Alea.double2> alpha, global::Alea.deviceptr<global::Alea.double2> matrixA, int lda, global::Alea.deviceptr<global::Alea.double2> x, int incx, global::Alea.deviceptr<global::Alea.double2> beta, global::Alea.deviceptr<global::Alea.double2> y, int incy) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this.alpha = alpha;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            /// <summary>
            /// Invoke sets the pointer mode from embedded data, then forwards the stored device
            /// pointers to cublasZhbmv. There is no host staging.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg164)
            {
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44064));
                {
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhbmv(this.@this.handle, uplo, n, k, ((global::Alea.double2*)(alpha.handle)), ((global::Alea.double2*)(_A.handle)), lda, ((global::Alea.double2*)(x.handle)), incx, ((global::Alea.double2*)(beta.handle)), ((global::Alea.double2*)(y.handle)), incy));
                };
                return null;
            }
        }

        /// <summary>
        /// This is the complex double-precision ref-cell variant. It uses the complex-double host
        /// buffer, the same buffer ZhemvClosure writes, so both share slots on one Blas object.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class ZhbmvRefClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public int k;
            public global::Alea.deviceptr<global::Alea.double2> _A;
            public int lda;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> y;
            public int incy;
            public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha;
            public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta;
            internal ZhbmvRefClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, int k, global::Alea.deviceptr<global::Alea.double2> matrixA, int lda, global::Alea.deviceptr<global::Alea.double2> x, int incx, global::Alea.deviceptr<global::Alea.double2> y, int incy, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.k = k;
                this._A = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }
            /// <summary>
            /// Invoke follows the same sequence as ChbmvRefClosure: stage both scalars, set the
            /// mode, gather the arguments, call cublasZhbmv.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg165)
            {
                // Each double2 value is copied into the buffer. The indexes here must pair with
                // the ones used later when taking slot addresses.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44068)] = alpha.contents;
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44072)] = beta.contents;
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44076));
                {
                    global::System.IntPtr _arg1 = this.@this.handle;
                    global::Alea.cuBLAS.FillMode _arg2 = uplo;
                    int _arg3 = n;
                    int _arg4 = k;
                    // The alpha slot address comes from the same buffer the value was just written
                    // into. The call receives it as double2*.
                    global::System.IntPtr _arg5 = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44080)).handle;
                    global::System.IntPtr _arg6 = _A.handle;
                    int _arg7 = lda;
                    global::System.IntPtr _arg8 = x.handle;
                    int _arg9 = incx;
                    global::System.IntPtr _arg10 = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44084)).handle;
                    global::System.IntPtr _arg11 = y.handle;
                    int _arg12 = incy;
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhbmv(_arg1, _arg2, _arg3, _arg4, ((global::Alea.double2*)(_arg5)), ((global::Alea.double2*)(_arg6)), _arg7, ((global::Alea.double2*)(_arg8)), _arg9, ((global::Alea.double2*)(_arg10)), ((global::Alea.double2*)(_arg11)), _arg12));
                };
                return null;
            }
        }

        /// <summary>
        /// This is the single-precision packed symmetric product with device-resident scalars.
        /// Packed storage keeps only one triangle, laid out contiguously, so the call takes no
        /// leading dimension.
        /// </summary>
        [global::System.SerializableAttribute]
        internal class SspmvClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<float> alpha;
            /// <summary>
            /// The packed array stores one triangle column by column. A 4-by-4 matrix therefore
            /// needs 4·5/2 = 10 floats, compared with 16 for full storage.
            /// </summary>
            public global::Alea.deviceptr<float> _AP;
            public global::Alea.deviceptr<float> x;
            public int incx;
            public global::Alea.deviceptr<float> beta;
            public global::Alea.deviceptr<float> y;
            public int incy;
            /// <summary>
            /// The constructor takes no lda and no band width, unlike the banded closures, because
            /// the packed layout fixes the stride.
            /// </summary>
            internal SspmvClosure(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.FillMode uplo, int n, global::Alea.deviceptr<float> alpha, global::Alea.deviceptr<float> packedA, global::Alea.deviceptr<float> x, int incx, global::Alea.deviceptr<float> beta, global::Alea.deviceptr<float> y, int incy) 
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this._AP = packedA;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
            /// <summary>
            /// Invoke sets the pointer mode, then calls cublasSspmv with the stored device pointers
            /// in order: handle, fill mode, order, alpha, packed matrix, x, incx, beta, y, incy.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg166)
            {
                // The mode is read from embedded data, and it must agree with alpha and beta being
                // device pointers.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44088));
                {
                    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSspmv(this.@this.handle, uplo, n, ((float*)(alpha.handle)), ((float*)(_AP.handle)), ((float*)(x.handle)), incx, ((float*)(beta.handle)), ((float*)(y.handle)), incy));
                };
                return null;
            }
        }

        [global::System.SerializableAttribute]
        internal partial class SspmvRefClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// This is the ref-cell counterpart of SspmvClosure. Its fields hold the same
            /// arguments, except that alpha and beta are F# ref cells rather than device pointers.
            /// </summary>
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<float> _AP;
            public global::Alea.deviceptr<float> x;
            public int incx;
            public global::Alea.deviceptr<float> y;
            public int incy;
            /// <summary>
            /// As in the other ref-cell closures, these cells are meant to be read when the closure
            /// runs, so changing them before an invocation changes the scalars used.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<float> alpha;
            public global::Microsoft.FSharp.Core.FSharpRef<float> beta;
        }
    }
}
