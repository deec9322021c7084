/*
 * Wraps the cuBLAS rank-one update routines geru, gerc and syr as serializable F# closures of type
 * FSharpFunc<Unit, Unit>. Each closure captures a Blas object plus the call's dimensions, device
 * pointers, strides and leading dimension, so the call runs later when Invoke is applied to unit.
 * Pointer invokers take alpha as a device pointer and pass it straight through. The buffered and
 * ref-alpha closures instead hold alpha in an FSharpRef cell and read its contents only at Invoke
 * time. Buffered complex invokers copy that value into a slot of the Blas object's host scalar
 * buffer and pass a pointer to that slot, while the real ref-alpha closures pass the address of a
 * stack local. Each Invoke here sets the pointer mode on the handle before calling, because that
 * mode is state kept on the handle between calls.
 */
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;
using System;
namespace Licensing
{
    internal static partial class BlasClosures
    {
        /// <summary>
        /// Single-precision complex geru that takes alpha by value through an FSharpRef and stages
        /// it in the Blas object's complex-float scalar buffer instead of requiring the caller to
        /// supply alpha's memory.
        /// </summary>
        [Serializable]
        internal class CgeruBufferedInvoker : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Supplies the cuBLAS handle, the pointer mode setting and the scalar buffer at Invoke
            /// time. Closures built on the same Blas share all three, so a mode or buffer slot set
            /// by one can be changed by another.
            /// </summary>
            public Blas @this;

            /// <summary>
            /// Row count m of the matrix and element count used from VectorX. cuBLAS reports an
            /// error status for a negative value and does no work when it is zero.
            /// </summary>
            public int Rows;

            /// <summary>
            /// Column count n of the matrix and element count used from VectorY.
            /// </summary>
            public int Columns;

            public deviceptr<float2> VectorX;

            /// <summary>
            /// Stride between used elements of VectorX: with incx = 2, element i is read from
            /// VectorX[2*i], so the vector must hold at least 1 + (Rows-1)*2 entries.
            /// </summary>
            public int incx;

            public deviceptr<float2> VectorY;

            public int incy;

            /// <summary>
            /// Column-major matrix updated in place as A = alpha * x * transpose(y) + A. Element
            /// (i, j) sits at Matrix[i + j*LeadingDim].
            /// </summary>
            public deviceptr<float2> Matrix;

            /// <summary>
            /// Leading dimension, which cuBLAS requires to be at least max(1, Rows). For a densely
            /// stored 3x2 matrix it is 3, so column 1 starts at Matrix[3].
            /// </summary>
            public int LeadingDim;

            /// <summary>
            /// Read only inside Invoke, so a value stored into the ref cell after construction and
            /// before Invoke is the alpha that gets used.
            /// </summary>
            public FSharpRef<float2> alpha;

            /// <summary>
            /// Only stores the arguments. No cuBLAS work or argument checking happens until Invoke.
            /// </summary>
            internal CgeruBufferedInvoker(Blas blas, int rows, int columns, deviceptr<float2> vectorX, int incx, deviceptr<float2> vectorY, int incy, deviceptr<float2> matrix, int leadingDim, FSharpRef<float2> alpha)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            /// <summary>
            /// Runs the unconjugated update. Example: Rows 2, Columns 2, x = (1, 2), y = (3, 4) and
            /// alpha = 1 add x[i]*y[j] to each entry, so A(1,0) grows by 2*3 = 6 and A(1,1) by 8.
            /// </summary>
            public override unsafe Unit Invoke(Unit unitArg)
            {
                // The native routine reads alpha from the buffer slot, so this write must come
                // before the call. The slot index here and the offset read below must name
                // the same element, or the routine reads a stale value.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44172)] = this.alpha.contents;
                // The mode value comes from EmbeddedData rather than from a field. It is applied
                // on every call rather than assumed from an earlier call on the same handle.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44176));
                nint handle = this.@this.handle;
                int rows = this.Rows;
                int columns = this.Columns;
                // The pointer is taken from the same buffer written above. It is only valid
                // while that buffer stays alive and is not overwritten by another call on this
                // Blas object.
                deviceptr<float2> alphaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44180));
                // All pointers are cast to raw float2 pointers, and the status cuBLAS returns is
                // handed to cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasCgeru(handle, rows, columns, (float2*)alphaPtr.handle, (float2*)this.VectorX.handle, this.incx, (float2*)this.VectorY.handle, this.incy, (float2*)this.Matrix.handle, this.LeadingDim));
                // F# represents unit as null, so returning null is the unit result of the closure.
                return null;
            }
        }

        /// <summary>
        /// Single-precision complex gerc with alpha already in memory. It writes nothing to the
        /// Blas scalar buffer, so the caller must keep alpha's memory valid until the library has
        /// read it.
        /// </summary>
        [Serializable]
        internal class CgercPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            /// <summary>
            /// Address of alpha, passed unchanged to cuBLAS. It must lie in the memory space
            /// selected by the pointer mode that Invoke sets, or the library reads the wrong
            /// location.
            /// </summary>
            public deviceptr<float2> alpha;

            public deviceptr<float2> VectorX;

            public int incx;

            public deviceptr<float2> VectorY;

            public int incy;

            /// <summary>
            /// Updated in place as A = alpha * x * conjugate-transpose(y) + A, column-major with
            /// LeadingDim between column starts.
            /// </summary>
            public deviceptr<float2> Matrix;

            public int LeadingDim;

            internal CgercPointerInvoker(Blas blas, int rows, int columns, deviceptr<float2> alpha, deviceptr<float2> vectorX, int incx, deviceptr<float2> vectorY, int incy, deviceptr<float2> matrix, int leadingDim)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            /// <summary>
            /// The conjugation applies to y only. If y[j] = 1 + 2i, column j receives alpha * x[i]
            /// * (1 - 2i) for each row i.
            /// </summary>
            public override unsafe Unit Invoke(Unit unitArg)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44184));
                // Issued on the shared handle, with the status checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasCgerc(this.@this.handle, this.Rows, this.Columns, (float2*)this.alpha.handle, (float2*)this.VectorX.handle, this.incx, (float2*)this.VectorY.handle, this.incy, (float2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Conjugated counterpart of CgeruBufferedInvoker: alpha comes by value through an
        /// FSharpRef and is staged in the complex-float scalar buffer.
        /// </summary>
        [Serializable]
        internal class CgercBufferedInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            public deviceptr<float2> VectorX;

            public int incx;

            public deviceptr<float2> VectorY;

            public int incy;

            public deviceptr<float2> Matrix;

            public int LeadingDim;

            /// <summary>
            /// Ref cell whose contents are copied into the scalar buffer on each Invoke, so
            /// repeated invocations pick up its latest value.
            /// </summary>
            public FSharpRef<float2> alpha;

            internal CgercBufferedInvoker(Blas blas, int rows, int columns, deviceptr<float2> vectorX, int incx, deviceptr<float2> vectorY, int incy, deviceptr<float2> matrix, int leadingDim, FSharpRef<float2> alpha)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // Writes into a buffer owned by the Blas object rather than by this closure.
                // Another closure writing the same slot before the library reads it would change
                // the alpha used here.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44188)] = this.alpha.contents;
                // The mode value comes from EmbeddedData and has to agree with where the buffer
                // pointer taken below lives.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44192));
                nint handle = this.@this.handle;
                int rows = this.Rows;
                int columns = this.Columns;
                // This offset must select the same slot written above.
                deviceptr<float2> alphaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44196));
                // Same argument order as the pointer variant, differing only in where alpha comes
                // from.
                Interop.cublasSafeCall(Interop.cublasCgerc(handle, rows, columns, (float2*)alphaPtr.handle, (float2*)this.VectorX.handle, this.incx, (float2*)this.VectorY.handle, this.incy, (float2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex geru taking alpha as a device pointer. Each double2 holds a
        /// real and an imaginary part as two doubles.
        /// </summary>
        [Serializable]
        internal class ZgeruPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            /// <summary>
            /// Address passed unchanged. It must suit the pointer mode set in Invoke and stay valid
            /// until cuBLAS has read it.
            /// </summary>
            public deviceptr<double2> alpha;

            public deviceptr<double2> VectorX;

            public int incx;

            public deviceptr<double2> VectorY;

            public int incy;

            public deviceptr<double2> Matrix;

            public int LeadingDim;

            internal ZgeruPointerInvoker(Blas blas, int rows, int columns, deviceptr<double2> alpha, deviceptr<double2> vectorX, int incx, deviceptr<double2> vectorY, int incy, deviceptr<double2> matrix, int leadingDim)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            /// <summary>
            /// Performs A = alpha * x * transpose(y) + A on double2 data with no conjugation of
            /// either vector.
            /// </summary>
            public override unsafe Unit Invoke(Unit unitArg)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44200));
                // Status is checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasZgeru(this.@this.handle, this.Rows, this.Columns, (double2*)this.alpha.handle, (double2*)this.VectorX.handle, this.incx, (double2*)this.VectorY.handle, this.incy, (double2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex geru with alpha held in an FSharpRef. It stages alpha in
        /// hostScalarBufferComplexD, a separate buffer from the float2 one used by the
        /// single-precision closures.
        /// </summary>
        [Serializable]
        internal class ZgeruBufferedInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            public deviceptr<double2> VectorX;

            public int incx;

            public deviceptr<double2> VectorY;

            public int incy;

            public deviceptr<double2> Matrix;

            public int LeadingDim;

            /// <summary>
            /// Contents read at Invoke time, not at construction.
            /// </summary>
            public FSharpRef<double2> alpha;

            internal ZgeruBufferedInvoker(Blas blas, int rows, int columns, deviceptr<double2> vectorX, int incx, deviceptr<double2> vectorY, int incy, deviceptr<double2> matrix, int leadingDim, FSharpRef<double2> alpha)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // Must precede the call; the native routine reads alpha only through the buffer
                // pointer taken below.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44204)] = this.alpha.contents;
                // The mode value comes from EmbeddedData, and the buffer pointer passed below is
                // interpreted according to it.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44208));
                nint handle = this.@this.handle;
                int rows = this.Rows;
                int columns = this.Columns;
                // Same slot as written above. The value is only good until the next staged call on this
                // Blas object overwrites it.
                deviceptr<double2> alphaPtr = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44212));
                // Status is checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasZgeru(handle, rows, columns, (double2*)alphaPtr.handle, (double2*)this.VectorX.handle, this.incx, (double2*)this.VectorY.handle, this.incy, (double2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex gerc with alpha as a device pointer; y is conjugated and x is
        /// not.
        /// </summary>
        [Serializable]
        internal class ZgercPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            public deviceptr<double2> alpha;

            public deviceptr<double2> VectorX;

            public int incx;

            public deviceptr<double2> VectorY;

            public int incy;

            public deviceptr<double2> Matrix;

            public int LeadingDim;

            internal ZgercPointerInvoker(Blas blas, int rows, int columns, deviceptr<double2> alpha, deviceptr<double2> vectorX, int incx, deviceptr<double2> vectorY, int incy, deviceptr<double2> matrix, int leadingDim)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            /// <summary>
            /// Example: Rows 1, Columns 1, x = (2), y = (i) and alpha = 1 add 2 * (-i) = -2i to the
            /// single entry.
            /// </summary>
            public override unsafe Unit Invoke(Unit unitArg)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44216));
                Interop.cublasSafeCall(Interop.cublasZgerc(this.@this.handle, this.Rows, this.Columns, (double2*)this.alpha.handle, (double2*)this.VectorX.handle, this.incx, (double2*)this.VectorY.handle, this.incy, (double2*)this.Matrix.handle, this.LeadingDim));
                // Status is checked by cublasSafeCall.
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex gerc with alpha held in an FSharpRef and staged in
        /// hostScalarBufferComplexD.
        /// </summary>
        [Serializable]
        internal class ZgercBufferedInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public int Rows;

            public int Columns;

            public deviceptr<double2> VectorX;

            public int incx;

            public deviceptr<double2> VectorY;

            public int incy;

            public deviceptr<double2> Matrix;

            public int LeadingDim;

            public FSharpRef<double2> alpha;

            internal ZgercBufferedInvoker(Blas blas, int rows, int columns, deviceptr<double2> vectorX, int incx, deviceptr<double2> vectorY, int incy, deviceptr<double2> matrix, int leadingDim, FSharpRef<double2> alpha)
            {
                this.@this = blas;
                this.Rows = rows;
                this.Columns = columns;
                this.VectorX = vectorX;
                this.incx = incx;
                this.VectorY = vectorY;
                this.incy = incy;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // Stage alpha first; the pointer taken below must refer to this same slot.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44220)] = this.alpha.contents;
                // The mode value comes from EmbeddedData and must agree with where the staged slot
                // lives.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44224));
                nint handle = this.@this.handle;
                int rows = this.Rows;
                int columns = this.Columns;
                // Offset read separately from the one used for the write above, so the two
                // embedded values must select the same element.
                deviceptr<double2> alphaPtr = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44228));
                // Status is checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasZgerc(handle, rows, columns, (double2*)alphaPtr.handle, (double2*)this.VectorX.handle, this.incx, (double2*)this.VectorY.handle, this.incy, (double2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Real single-precision symmetric update A = alpha * x * transpose(x) + A on an Order x
        /// Order matrix, with alpha given as a pointer. Only the triangle named by uplo is read and
        /// written.
        /// </summary>
        [Serializable]
        internal class SsyrPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            /// <summary>
            /// Chooses the triangle. With Order 2 and lower fill, entries (0,0), (1,0) and (1,1)
            /// change, while (0,1) keeps its old value.
            /// </summary>
            public FillMode uplo;

            /// <summary>
            /// Matrix size n and number of elements used from VectorX. LeadingDim must be at least
            /// max(1, Order).
            /// </summary>
            public int Order;

            public deviceptr<float> alpha;

            public deviceptr<float> VectorX;

            public int incx;

            public deviceptr<float> Matrix;

            public int LeadingDim;

            internal SsyrPointerInvoker(Blas blas, FillMode uplo, int order, deviceptr<float> alpha, deviceptr<float> vectorX, int incx, deviceptr<float> matrix, int leadingDim)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.Order = order;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // The mode value comes from EmbeddedData and decides whether alpha is read as a
                // host or a device address.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44232));
                // Status is checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasSsyr(this.@this.handle, this.uplo, this.Order, (float*)this.alpha.handle, (float*)this.VectorX.handle, this.incx, (float*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Real single-precision syr taking alpha by value through an FSharpRef. It uses no Blas
        /// scalar buffer.
        /// </summary>
        [Serializable]
        internal class SsyrRefAlphaClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int Order;

            public deviceptr<float> VectorX;

            public int incx;

            public deviceptr<float> Matrix;

            public int LeadingDim;

            public FSharpRef<float> alpha;

            internal SsyrRefAlphaClosure(Blas blas, FillMode uplo, int order, deviceptr<float> vectorX, int incx, deviceptr<float> matrix, int leadingDim, FSharpRef<float> alpha)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.Order = order;
                this.VectorX = vectorX;
                this.incx = incx;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The address of this stack local is what gets passed, so it is valid only during
                // this Invoke. Host pointer mode permits that, because cuBLAS has read host
                // scalars by the time it returns.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Status is checked by cublasSafeCall.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsyr(this.@this.handle, this.uplo, this.Order, &alphaValue, (float*)this.VectorX.handle, this.incx, (float*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Double-precision counterpart of SsyrPointerInvoker, with the same triangle rule set by
        /// uplo.
        /// </summary>
        [Serializable]
        internal class DsyrPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int Order;

            public deviceptr<double> alpha;

            public deviceptr<double> VectorX;

            public int incx;

            public deviceptr<double> Matrix;

            public int LeadingDim;

            internal DsyrPointerInvoker(Blas blas, FillMode uplo, int order, deviceptr<double> alpha, deviceptr<double> vectorX, int incx, deviceptr<double> matrix, int leadingDim)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.Order = order;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // The mode value comes from EmbeddedData and must match the memory space that
                // alpha points into.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44240));
                Interop.cublasSafeCall(Interop.cublasDsyr(this.@this.handle, this.uplo, this.Order, (double*)this.alpha.handle, (double*)this.VectorX.handle, this.incx, (double*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Double-precision syr taking alpha by value through an FSharpRef and passing it from a
        /// stack local.
        /// </summary>
        [Serializable]
        internal class DsyrRefAlphaClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int Order;

            public deviceptr<double> VectorX;

            public int incx;

            public deviceptr<double> Matrix;

            public int LeadingDim;

            public FSharpRef<double> alpha;

            internal DsyrRefAlphaClosure(Blas blas, FillMode uplo, int order, deviceptr<double> vectorX, int incx, deviceptr<double> matrix, int leadingDim, FSharpRef<double> alpha)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.Order = order;
                this.VectorX = vectorX;
                this.incx = incx;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Copied at Invoke time, so later changes to the ref cell affect only later
                // invocations.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Status is checked by cublasSafeCall.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsyr(this.@this.handle, this.uplo, this.Order, &alphaValue, (double*)this.VectorX.handle, this.incx, (double*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        /// <summary>
        /// Complex single-precision symmetric update using x * transpose(x) with no conjugation, so
        /// A stays symmetric rather than Hermitian. Only the uplo triangle is touched.
        /// </summary>
        [Serializable]
        internal class CsyrPointerInvoker : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int Order;

            public deviceptr<float2> alpha;

            public deviceptr<float2> VectorX;

            public int incx;

            public deviceptr<float2> Matrix;

            public int LeadingDim;

            internal CsyrPointerInvoker(Blas blas, FillMode uplo, int order, deviceptr<float2> alpha, deviceptr<float2> vectorX, int incx, deviceptr<float2> matrix, int leadingDim)
            {
                this.@this = blas;
                this.uplo = uplo;
                this.Order = order;
                this.alpha = alpha;
                this.VectorX = vectorX;
                this.incx = incx;
                this.Matrix = matrix;
                this.LeadingDim = leadingDim;
            }

            public override unsafe Unit Invoke(Unit unitArg)
            {
                // The mode value comes from EmbeddedData and decides how the alpha pointer is
                // read.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44248));
                // Status is checked by cublasSafeCall.
                Interop.cublasSafeCall(Interop.cublasCsyr(this.@this.handle, this.uplo, this.Order, (float2*)this.alpha.handle, (float2*)this.VectorX.handle, this.incx, (float2*)this.Matrix.handle, this.LeadingDim));
                return null;
            }
        }

        [Serializable]
        internal partial class CsyrHostScalarClosure : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Captured state for a complex single-precision syr whose alpha is held by value. It
            /// has the same fields as SsyrRefAlphaClosure, with float2 values.
            /// </summary>
            public Blas @this;

            /// <summary>
            /// Triangle of Matrix that the update reads and writes. The other triangle is left
            /// unchanged.
            /// </summary>
            public FillMode uplo;

            /// <summary>
            /// Matrix size n. LeadingDim must be at least max(1, Order).
            /// </summary>
            public int Order;

            public deviceptr<float2> VectorX;

            /// <summary>
            /// Stride between used elements of VectorX. With incx = 3, element i is read from
            /// VectorX[3*i].
            /// </summary>
            public int incx;

            public deviceptr<float2> Matrix;

            public int LeadingDim;

            /// <summary>
            /// Ref cell holding alpha by value, following the same pattern as the other
            /// FSharpRef-based closures in this class.
            /// </summary>
            public FSharpRef<float2> alpha;
        }
    }
}
