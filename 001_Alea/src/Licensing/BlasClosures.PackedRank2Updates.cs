/*
 * Wraps cuBLAS level-2 and level-3 calls as F# unit-to-unit closures: packed symmetric and
 * Hermitian rank-2 updates (spr2, hpr2), a Hermitian rank-2 update on a full matrix (her2), and
 * general matrix multiply (gemm). Each constructor only stores its arguments. The work happens in
 * Invoke, which first sets the pointer mode on the shared Blas instance and then passes that
 * instance's handle and the stored arguments to the native routine, handing the returned status to
 * cublasSafeCall. Closures without the Ref suffix take alpha and beta as device pointers. Ref
 * closures read the scalar from an F# ref cell at call time and pass cuBLAS either a local's
 * address or a slot in the Blas host scalar buffer.
 */
namespace Licensing {
    
    
    internal static partial class BlasClosures
    {
        
        internal partial class Zher2ScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            /// <summary>
            /// Stores the arguments of a complex double-precision her2 call whose alpha is an F#
            /// ref cell. The cell is only read later, in Invoke, so a value written to it after
            /// construction is the one the update uses.
            /// </summary>
            internal Zher2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.double2> x, int incx, Alea.deviceptr<Alea.double2> y, int incy, Alea.deviceptr<Alea.double2> matrixA, int lda, Microsoft.FSharp.Core.FSharpRef<Alea.double2> alpha) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.alpha = alpha;
            }
            
            /// <summary>
            /// Runs the Hermitian rank-2 update A := alpha*x*y^H + conj(alpha)*y*x^H + A on the
            /// full n-by-n matrix stored at MatrixA with leading dimension lda. Only the triangle
            /// chosen by uplo is read and written.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Copies the current alpha into a slot of the Blas instance's complex-double host
                // scalar buffer. The slot index comes from EmbeddedData. The write has to come
                // before the native call, because the pointer built below points at this same
                // slot.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44396)] = this.alpha.contents;
                // Sets the pointer mode from a value read from EmbeddedData. cuBLAS interprets the
                // scalar pointer passed below according to this mode, so the mode must be set
                // before the call.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44400));
                nint handle = this.@this.handle;
                Alea.cuBLAS.FillMode fillMode = this.uplo;
                int count = this.n;
                Alea.deviceptr<Alea.double2> scalarPtr;
                // Takes the buffer's base pointer and then the element at the offset read from
                // EmbeddedData. This should be the slot alpha was stored in above; if the two
                // indices differ, cuBLAS reads a stale scalar.
                Alea.deviceptr<Alea.double2> bufferPtr = this.@this.hostScalarBufferComplexD.Value.Ptr;
                scalarPtr = bufferPtr.Ptr(EmbeddedData.ReadInt32(44404));
                // x and y each hold n elements spaced incx and incy apart. With n = 3 and incx =
                // 2, the routine reads x[0], x[2] and x[4].
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZher2(handle, fillMode, count, ((Alea.double2*)scalarPtr.handle), ((Alea.double2*)this.x.handle), this.incx, ((Alea.double2*)this.y.handle), this.incy, ((Alea.double2*)this.MatrixA.handle), this.lda));
                // F# represents the Unit value as null, so returning null is the unit result of
                // the closure.
                return null;
            }
        }
        
        /// <summary>
        /// Holds the arguments of a single-precision packed symmetric rank-2 update whose alpha is
        /// already a device pointer, so no host copy is made when the closure runs.
        /// </summary>
        [System.Serializable()]
        internal class Sspr2Closure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            /// <summary>
            /// alpha is passed straight through to cuBLAS, so it must refer to memory that fits the
            /// pointer mode set in Invoke.
            /// </summary>
            public Alea.deviceptr<float> alpha;
            
            public Alea.deviceptr<float> x;
            
            public int incx;
            
            public Alea.deviceptr<float> y;
            
            public int incy;
            
            /// <summary>
            /// Packed storage keeps one triangle of the n-by-n matrix column by column in n(n+1)/2
            /// elements. With n = 4 that is 10 floats.
            /// </summary>
            public Alea.deviceptr<float> PackedA;
            
            internal Sspr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float> alpha, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> packedA) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
            }
            
            /// <summary>
            /// Performs A := alpha*x*y^T + alpha*y*x^T + A on the packed triangle named by uplo.
            /// The pointer mode is set on each run because the shared Blas instance may have been
            /// switched by another closure in between.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // The mode value is read from EmbeddedData rather than named. It has to match
                // where the alpha pointer lives, because cuBLAS dereferences alpha according to
                // the current mode.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44408));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSspr2(this.@this.handle, this.uplo, this.n, ((float*)this.alpha.handle), ((float*)this.x.handle), this.incx, ((float*)this.y.handle), this.incy, ((float*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision packed symmetric rank-2 update whose alpha lives in an F# ref cell.
        /// Invoke reads the cell, so updates made after construction are used.
        /// </summary>
        [System.Serializable()]
        internal class Sspr2RefClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            public Alea.deviceptr<float> x;
            
            public int incx;
            
            public Alea.deviceptr<float> y;
            
            public int incy;
            
            public Alea.deviceptr<float> PackedA;
            
            /// <summary>
            /// The cell is dereferenced only inside Invoke. Each run therefore uses the cell's
            /// value at that moment, not its value when the closure was built.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;
            
            internal Sspr2RefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> packedA, Microsoft.FSharp.Core.FSharpRef<float> alpha) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Copying into a local gives cuBLAS a fixed address to read for the duration of
                // the call. In host pointer mode the scalar is consumed before the routine
                // returns, so a stack value suffices.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Same packed update as Sspr2Closure. The only difference is that alpha is the
                // address of the local above instead of a device pointer.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSspr2(this.@this.handle, this.uplo, this.n, &alphaValue, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, (float*)this.PackedA.handle));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision counterpart of Sspr2Closure. It takes alpha as a device pointer and
        /// updates a packed triangle of n(n+1)/2 doubles.
        /// </summary>
        [System.Serializable()]
        internal class Dspr2Closure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            /// <summary>
            /// Passed unchanged to cuBLAS and read under the pointer mode Invoke sets, so its
            /// memory location must match that mode.
            /// </summary>
            public Alea.deviceptr<double> alpha;
            
            public Alea.deviceptr<double> x;
            
            public int incx;
            
            public Alea.deviceptr<double> y;
            
            public int incy;
            
            public Alea.deviceptr<double> PackedA;
            
            internal Dspr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> alpha, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> packedA) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
            }
            
            /// <summary>
            /// Computes A := alpha*x*y^T + alpha*y*x^T + A on the packed triangle selected by uplo.
            /// The pointer mode is set again on every run because it is state of the shared Blas
            /// instance.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // The mode comes from EmbeddedData and decides how cuBLAS reads the alpha pointer.
                // It is set right before the call so that a mode left by an earlier closure cannot
                // apply.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44416));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDspr2(this.@this.handle, this.uplo, this.n, ((double*)this.alpha.handle), ((double*)this.x.handle), this.incx, ((double*)this.y.handle), this.incy, ((double*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision packed symmetric rank-2 update with alpha held in an F# ref cell.
        /// Invoke reads the cell, not the constructor.
        /// </summary>
        [System.Serializable()]
        internal class Dspr2RefClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            public Alea.deviceptr<double> x;
            
            public int incx;
            
            public Alea.deviceptr<double> y;
            
            public int incy;
            
            public Alea.deviceptr<double> PackedA;
            
            public Microsoft.FSharp.Core.FSharpRef<double> alpha;
            
            internal Dspr2RefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> packedA, Microsoft.FSharp.Core.FSharpRef<double> alpha) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Takes a snapshot of the ref cell at invoke time. The local provides the address
                // handed to cuBLAS under host pointer mode.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Passes the local's address as alpha. x and y each supply n doubles at strides
                // incx and incy, and PackedA receives the packed update.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDspr2(this.@this.handle, this.uplo, this.n, &alphaValue, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, (double*)this.PackedA.handle));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision complex (float2) packed Hermitian rank-2 update with alpha supplied as
        /// a device pointer.
        /// </summary>
        [System.Serializable()]
        internal class Chpr2Closure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            /// <summary>
            /// A complex scalar. The update applies alpha to x*y^H and conj(alpha) to y*x^H, which
            /// keeps the packed matrix Hermitian.
            /// </summary>
            public Alea.deviceptr<Alea.float2> alpha;
            
            public Alea.deviceptr<Alea.float2> x;
            
            public int incx;
            
            public Alea.deviceptr<Alea.float2> y;
            
            public int incy;
            
            public Alea.deviceptr<Alea.float2> PackedA;
            
            internal Chpr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.float2> alpha, Alea.deviceptr<Alea.float2> x, int incx, Alea.deviceptr<Alea.float2> y, int incy, Alea.deviceptr<Alea.float2> packedA) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
            }
            
            /// <summary>
            /// Applies A := alpha*x*y^H + conj(alpha)*y*x^H + A to the packed triangle named by
            /// uplo, which holds n(n+1)/2 float2 elements.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // The pointer mode, read from EmbeddedData, must agree with where alpha points,
                // because cuBLAS reads alpha through it during the call.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44424));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasChpr2(this.@this.handle, this.uplo, this.n, ((Alea.float2*)this.alpha.handle), ((Alea.float2*)this.x.handle), this.incx, ((Alea.float2*)this.y.handle), this.incy, ((Alea.float2*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Complex single-precision packed Hermitian rank-2 update whose alpha is an F# ref cell.
        /// Instead of a stack local, it stages alpha through the Blas instance's complex-float host
        /// buffer.
        /// </summary>
        [System.Serializable()]
        internal class Chpr2RefClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            public Alea.deviceptr<Alea.float2> x;
            
            public int incx;
            
            public Alea.deviceptr<Alea.float2> y;
            
            public int incy;
            
            public Alea.deviceptr<Alea.float2> PackedA;
            
            /// <summary>
            /// Read only when Invoke runs, so later writes to the cell take effect on the next
            /// invocation.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<Alea.float2> alpha;
            
            internal Chpr2RefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.float2> x, int incx, Alea.deviceptr<Alea.float2> y, int incy, Alea.deviceptr<Alea.float2> packedA, Microsoft.FSharp.Core.FSharpRef<Alea.float2> alpha) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
                this.alpha = alpha;
            }
            
            /// <summary>
            /// Follows the same staging order as the her2 closure above: write alpha into the
            /// buffer, set the pointer mode, build a pointer to the slot, then call cuBLAS.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Stores alpha in the complex-float host scalar buffer at an index read from
                // EmbeddedData. This buffer and slot live on the shared Blas instance and are
                // overwritten on every run.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44428)] = this.alpha.contents;
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44432));
                nint handle = this.@this.handle;
                Alea.cuBLAS.FillMode fillMode = this.uplo;
                int count = this.n;
                Alea.deviceptr<Alea.float2> scalarPtr;
                Alea.deviceptr<Alea.float2> bufferPtr = this.@this.hostScalarBufferComplexF.Value.Ptr;
                // Offsets the buffer's base pointer by a value read from EmbeddedData. It must
                // name the slot written above, or cuBLAS would see a value other than the current
                // alpha.
                scalarPtr = bufferPtr.Ptr(EmbeddedData.ReadInt32(44436));
                // Hands cuBLAS the staged slot as alpha, along with the float2 vectors and the
                // packed matrix, which is updated in place.
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasChpr2(handle, fillMode, count, ((Alea.float2*)scalarPtr.handle), ((Alea.float2*)this.x.handle), this.incx, ((Alea.float2*)this.y.handle), this.incy, ((Alea.float2*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision complex (double2) packed Hermitian rank-2 update with alpha as a device
        /// pointer.
        /// </summary>
        [System.Serializable()]
        internal class Zhpr2Closure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            public Alea.deviceptr<Alea.double2> alpha;
            
            public Alea.deviceptr<Alea.double2> x;
            
            public int incx;
            
            public Alea.deviceptr<Alea.double2> y;
            
            public int incy;
            
            public Alea.deviceptr<Alea.double2> PackedA;
            
            internal Zhpr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.double2> alpha, Alea.deviceptr<Alea.double2> x, int incx, Alea.deviceptr<Alea.double2> y, int incy, Alea.deviceptr<Alea.double2> packedA) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
            }
            
            /// <summary>
            /// Runs A := alpha*x*y^H + conj(alpha)*y*x^H + A on the packed triangle. With n = 3,
            /// PackedA holds 6 double2 values.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // The mode value from EmbeddedData governs how cuBLAS reads the alpha pointer, so
                // it is applied to the shared handle immediately before the call.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44440));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZhpr2(this.@this.handle, this.uplo, this.n, ((Alea.double2*)this.alpha.handle), ((Alea.double2*)this.x.handle), this.incx, ((Alea.double2*)this.y.handle), this.incy, ((Alea.double2*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Complex double-precision packed Hermitian rank-2 update whose alpha is an F# ref cell,
        /// staged through the complex-double host scalar buffer.
        /// </summary>
        [System.Serializable()]
        internal class Zhpr2RefClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.FillMode uplo;
            
            public int n;
            
            public Alea.deviceptr<Alea.double2> x;
            
            public int incx;
            
            public Alea.deviceptr<Alea.double2> y;
            
            public int incy;
            
            public Alea.deviceptr<Alea.double2> PackedA;
            
            public Microsoft.FSharp.Core.FSharpRef<Alea.double2> alpha;
            
            internal Zhpr2RefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.double2> x, int incx, Alea.deviceptr<Alea.double2> y, int incy, Alea.deviceptr<Alea.double2> packedA, Microsoft.FSharp.Core.FSharpRef<Alea.double2> alpha) : 
                    base()
            {
                this.@this = blas;
                this.uplo = uplo;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.PackedA = packedA;
                this.alpha = alpha;
            }
            
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // Writes the current alpha into the complex-double buffer at an index read from
                // EmbeddedData. This is the same buffer the her2 closure uses, so the last closure
                // to run decides its contents.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44444)] = this.alpha.contents;
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44448));
                nint handle = this.@this.handle;
                Alea.cuBLAS.FillMode fillMode = this.uplo;
                int count = this.n;
                Alea.deviceptr<Alea.double2> scalarPtr;
                Alea.deviceptr<Alea.double2> bufferPtr = this.@this.hostScalarBufferComplexD.Value.Ptr;
                // Builds the pointer passed as alpha from the buffer base plus an offset read from
                // EmbeddedData. It must match the slot written above.
                scalarPtr = bufferPtr.Ptr(EmbeddedData.ReadInt32(44452));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZhpr2(handle, fillMode, count, ((Alea.double2*)scalarPtr.handle), ((Alea.double2*)this.x.handle), this.incx, ((Alea.double2*)this.y.handle), this.incy, ((Alea.double2*)this.PackedA.handle)));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision general matrix multiply with alpha and beta supplied as device
        /// pointers.
        /// </summary>
        [System.Serializable()]
        internal class SgemmClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.Operation transa;
            
            public Alea.cuBLAS.Operation transb;
            
            /// <summary>
            /// m and n give the size of C, and k is the inner dimension shared by op(A) and op(B).
            /// </summary>
            public int m;
            
            public int n;
            
            public int k;
            
            /// <summary>
            /// alpha scales op(A)*op(B). Both it and beta are passed as pointers, so their location
            /// must fit the pointer mode Invoke sets.
            /// </summary>
            public Alea.deviceptr<float> alpha;
            
            public Alea.deviceptr<float> MatrixA;
            
            /// <summary>
            /// Column stride of A. When transa selects no transpose, A is m-by-k and lda must be at
            /// least max(1, m).
            /// </summary>
            public int lda;
            
            public Alea.deviceptr<float> MatrixB;
            
            public int ldb;
            
            public Alea.deviceptr<float> beta;
            
            public Alea.deviceptr<float> MatrixC;
            
            public int ldc;
            
            /// <summary>
            /// Stores the fourteen gemm arguments unchanged. No dimensions are checked here, so bad
            /// sizes surface only when cuBLAS is called.
            /// </summary>
            internal SgemmClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.Operation transa, Alea.cuBLAS.Operation transb, int m, int n, int k, Alea.deviceptr<float> alpha, Alea.deviceptr<float> matrixA, int lda, Alea.deviceptr<float> matrixB, int ldb, Alea.deviceptr<float> beta, Alea.deviceptr<float> matrixC, int ldc) : 
                    base()
            {
                this.@this = blas;
                this.transa = transa;
                this.transb = transb;
                this.m = m;
                this.n = n;
                this.k = k;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.MatrixB = matrixB;
                this.ldb = ldb;
                this.beta = beta;
                this.MatrixC = matrixC;
                this.ldc = ldc;
            }
            
            /// <summary>
            /// Computes C := alpha*op(A)*op(B) + beta*C, where op is chosen by transa and transb.
            /// For m = 2, n = 3, k = 4 with no transposes, A is 2x4, B is 4x3, and C is 2x3.
            /// </summary>
            public unsafe override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
            {
                // The pointer mode, read from EmbeddedData, determines how cuBLAS reads both the
                // alpha and beta pointers, so one call covers both scalars.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44456));
                Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSgemm(this.@this.handle, this.transa, this.transb, this.m, this.n, this.k, ((float*)this.alpha.handle), ((float*)this.MatrixA.handle), this.lda, ((float*)this.MatrixB.handle), this.ldb, ((float*)this.beta.handle), ((float*)this.MatrixC.handle), this.ldc));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision gemm whose alpha and beta are F# ref cells. Both are read when Invoke
        /// runs.
        /// </summary>
        [System.Serializable()]
        internal class SgemmRefClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.Operation transa;
            
            public Alea.cuBLAS.Operation transb;
            
            public int m;
            
            public int n;
            
            public int k;
            
            public Alea.deviceptr<float> MatrixA;
            
            public int lda;
            
            public Alea.deviceptr<float> MatrixB;
            
            public int ldb;
            
            public Alea.deviceptr<float> MatrixC;
            
            public int ldc;
            
            /// <summary>
            /// Dereferenced in Invoke together with beta. Changing either cell between runs changes
            /// the scaling used by the next multiply.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;
            
            public Microsoft.FSharp.Core.FSharpRef<float> beta;
            
            internal SgemmRefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.Operation transa, Alea.cuBLAS.Operation transb, int m, int n, int k, Alea.deviceptr<float> matrixA, int lda, Alea.deviceptr<float> matrixB, int ldb, Alea.deviceptr<float> matrixC, int ldc, Microsoft.FSharp.Core.FSharpRef<float> alpha, Microsoft.FSharp.Core.FSharpRef<float> beta) : 
                    base()
            {
                this.@this = blas;
                this.transa = transa;
                this.transb = transb;
                this.m = m;
                this.n = n;
                this.k = k;
                this.MatrixA = matrixA;
                this.lda = lda;
                this.MatrixB = matrixB;
                this.ldb = ldb;
                this.MatrixC = matrixC;
                this.ldc = ldc;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Both scalars are copied to locals so that each has an address to pass while
                // cuBLAS runs in host pointer mode.
                float alphaValue = this.alpha.contents;
                float betaValue = this.beta.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // A beta of zero makes cuBLAS ignore C's prior contents. Any other value blends
                // the product into the existing C.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSgemm(this.@this.handle, this.transa, this.transb, this.m, this.n, this.k, &alphaValue, (float*)this.MatrixA.handle, this.lda, (float*)this.MatrixB.handle, this.ldb, &betaValue, (float*)this.MatrixC.handle, this.ldc));
                return null;
            }
        }
        
        [System.Serializable()]
        internal partial class DgemmClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            
            public Alea.cuBLAS.Blas @this;
            
            public Alea.cuBLAS.Operation transa;
            
            public Alea.cuBLAS.Operation transb;
            
            /// <summary>
            /// The constructor stores m, n and k under these names: Rows, Cols and Depth.
            /// </summary>
            public int Rows;
            
            public int Cols;
            
            public int Depth;
            
            public Alea.deviceptr<double> alpha;
            
            public Alea.deviceptr<double> MatrixA;
            
            /// <summary>
            /// LeadA, LeadB and LeadC take lda, ldb and ldc, the column strides of the three
            /// matrices.
            /// </summary>
            public int LeadA;
            
            public Alea.deviceptr<double> MatrixB;
            
            public int LeadB;
            
            public Alea.deviceptr<double> beta;
            
            public Alea.deviceptr<double> MatrixC;
            
            public int LeadC;
            
            /// <summary>
            /// Double-precision gemm closure that captures alpha and beta as device pointers. The
            /// constructor only copies its parameters into the renamed fields.
            /// </summary>
            internal DgemmClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.Operation transa, Alea.cuBLAS.Operation transb, int m, int n, int k, Alea.deviceptr<double> alpha, Alea.deviceptr<double> matrixA, int lda, Alea.deviceptr<double> matrixB, int ldb, Alea.deviceptr<double> beta, Alea.deviceptr<double> matrixC, int ldc) : 
                    base()
            {
                this.@this = blas;
                this.transa = transa;
                this.transb = transb;
                this.Rows = m;
                this.Cols = n;
                this.Depth = k;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadA = lda;
                this.MatrixB = matrixB;
                this.LeadB = ldb;
                this.beta = beta;
                this.MatrixC = matrixC;
                this.LeadC = ldc;
            }
        }
    }
}
