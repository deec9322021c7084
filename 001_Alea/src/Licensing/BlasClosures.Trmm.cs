/*
 * Wraps cuBLAS triangular matrix operations as deferred closures. Each class is an
 * FSharpFunc<Unit,Unit> whose constructor captures a Blas object, the side, fill, transpose and
 * diagonal flags, the dimensions, device matrix pointers with their leading dimensions, and an
 * alpha. Each Invoke shown sets the Blas object's pointer mode and then makes exactly one native
 * call whose status goes through cublasSafeCall. The Trsm pair targets cublasZtrsm, which solves
 * in place in B; the Trmm classes with an Invoke target cublasStrmm, cublasDtrmm, cublasCtrmm or
 * cublasZtrmm, which write the product into a separate C. "Ptr" variants take alpha already behind
 * a deviceptr, while "Scalar" variants hold it in an FSharpRef and read it only when invoked, so
 * pointer mode, shared state on the Blas object, is set right before every call.
 */
using System;
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;
namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class ComplexDoubleTrsmPtr : FSharpFunc<Unit,Unit>
        {
            /// <summary>
            /// Only stores its arguments; nothing is checked or sent to the device until Invoke.
            /// Rows and Columns are the m and n of B, and A is square with order Rows when side is
            /// left and Columns when side is right. For example, Rows 4, Columns 3 and side left
            /// make A 4x4 and B 4x3 in column-major order, so both leading dimensions must be at
            /// least 4.
            /// </summary>
            internal ComplexDoubleTrsmPtr(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<double2> alpha,Alea.deviceptr<double2> matrixA,int leadingDimA,Alea.deviceptr<double2> matrixB,int leadingDimB)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
            }

            /// <summary>
            /// The pointer mode is read from EmbeddedData and set before the solve, because cuBLAS
            /// interprets alpha.handle according to the handle's current mode. The solve then
            /// overwrites B with the solution X, so the caller's B holds the result once Invoke
            /// returns.
            /// </summary>
            public unsafe override Unit Invoke(Unit unitArg)
            {
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44752));
                Interop.cublasSafeCall(Interop.cublasZtrsm(this.@this.handle,this.side,this.uplo,this.trans,this.diag,this.Rows,this.Columns,(double2*)this.alpha.handle,(double2*)this.MatrixA.handle,this.LeadingDimA,(double2*)this.MatrixB.handle,this.LeadingDimB));
                // Null is how the F# Unit value is represented in .NET, so this is the ordinary
                // unit result of the closure.
                return null;
            }
        }

        /// <summary>
        /// This is the complex double triangular solve whose alpha is a host-side value held in an
        /// FSharpRef instead of a device pointer. Invoke stages that value in the Blas object's
        /// complex double scalar buffer and passes a pointer into that buffer to cublasZtrsm.
        /// </summary>
        [Serializable]
        internal class ComplexDoubleTrsmScalar : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<double2> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<double2> MatrixB;
            public int LeadingDimB;
            /// <summary>
            /// Because this is a reference cell, Invoke reads its contents at call time. A value
            /// written to the cell after construction but before invocation is the one used.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<double2> alpha;

            internal ComplexDoubleTrsmScalar(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<double2> matrixA,int leadingDimA,Alea.deviceptr<double2> matrixB,int leadingDimB,Microsoft.FSharp.Core.FSharpRef<double2> alpha)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.alpha = alpha;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // The current alpha is copied into the shared buffer on the Blas object at the
                // index read from EmbeddedData. The buffer belongs to the Blas object rather than
                // to this closure, so the copy, the mode change and the call run back to back in
                // one Invoke; another closure writing the same slot in between would change the
                // alpha used here.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44756)] = this.alpha.contents;
                // The mode is set after the buffer write and before the call, so the solve sees a
                // matching mode whatever an earlier closure on the same Blas left behind.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44760));
                // Alpha is passed as the address of a buffer element, taken through Ptr at an
                // index read from EmbeddedData. A and B are the captured device pointers, and B is
                // overwritten with the solution as in the Ptr variant.
                Interop.cublasSafeCall(
                    Interop.cublasZtrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns,
                                        (double2*)this.@this.hostScalarBufferComplexD.Value.Ptr
                                                 .Ptr(EmbeddedData.ReadInt32(44764)).handle, (double2*)this.MatrixA.handle, this.LeadingDimA,
                                        (double2*)this.MatrixB.handle, this.LeadingDimB));
                return null;
            }
        }

        /// <summary>
        /// Single precision triangular multiply whose alpha already lives behind a deviceptr. With
        /// side left it computes C = alpha * op(A) * B, and with side right C = alpha * B * op(A),
        /// where op is chosen by trans and only the triangle named by uplo is read.
        /// </summary>
        [Serializable]
        internal class SingleTrmmPtr : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<float> alpha;
            public Alea.deviceptr<float> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<float> MatrixB;
            public int LeadingDimB;
            /// <summary>
            /// This is the output matrix, with Rows x Columns entries and leading dimension
            /// LeadingDimC. B is only read in this out-of-place form, so the result lands here and
            /// not in B.
            /// </summary>
            public Alea.deviceptr<float> MatrixC;
            public int LeadingDimC;

            internal SingleTrmmPtr(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<float> alpha,Alea.deviceptr<float> matrixA,int leadingDimA,Alea.deviceptr<float> matrixB,int leadingDimB,Alea.deviceptr<float> matrixC,int leadingDimC)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // The mode is set from EmbeddedData immediately before the multiply, because the
                // Blas object is shared and another closure may have changed its mode since this
                // one was built.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44768));
                // For example, Rows 2, Columns 5 and side right make A 5x5 with LeadingDimA at
                // least 5, while B and C are 2x5 with leading dimensions at least 2.
                Interop.cublasSafeCall(Interop.cublasStrmm(this.@this.handle,this.side,this.uplo,this.trans,this.diag,this.Rows,this.Columns,(float*)this.alpha.handle,(float*)this.MatrixA.handle,this.LeadingDimA,(float*)this.MatrixB.handle,this.LeadingDimB,(float*)this.MatrixC.handle,this.LeadingDimC));
                return null;
            }
        }

        [Serializable]
        internal class SingleTrmmScalar : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<float> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<float> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<float> MatrixC;
            public int LeadingDimC;
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;

            internal SingleTrmmScalar(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<float> matrixA,int leadingDimA,Alea.deviceptr<float> matrixB,int leadingDimB,Alea.deviceptr<float> matrixC,int leadingDimC,Microsoft.FSharp.Core.FSharpRef<float> alpha)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The cell's value is copied to a local so that &alphaValue gives a fixed host
                // address for the call. That address is only valid during this Invoke, which is
                // fine because the library reads a host-mode scalar during the call itself.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Matrix pointers are passed through unchanged from the captured deviceptr
                // handles. C receives alpha times the triangular product as in the Ptr variant.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasStrmm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, &alphaValue, (float*)this.MatrixA.handle, this.LeadingDimA, (float*)this.MatrixB.handle, this.LeadingDimB, (float*)this.MatrixC.handle, this.LeadingDimC));
                return null;
            }
        }

        /// <summary>
        /// Double precision counterpart of SingleTrmmPtr, with the same dimension and
        /// leading-dimension rules and alpha read from device memory through its deviceptr.
        /// </summary>
        [Serializable]
        internal class DoubleTrmmPtr : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<double> alpha;
            public Alea.deviceptr<double> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<double> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<double> MatrixC;
            public int LeadingDimC;

            internal DoubleTrmmPtr(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<double> alpha,Alea.deviceptr<double> matrixA,int leadingDimA,Alea.deviceptr<double> matrixB,int leadingDimB,Alea.deviceptr<double> matrixC,int leadingDimC)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // As in the single-precision version, the mode is set from EmbeddedData just
                // before the call because the Blas object's mode is shared mutable state.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44776));
                Interop.cublasSafeCall(Interop.cublasDtrmm(this.@this.handle,this.side,this.uplo,this.trans,this.diag,this.Rows,this.Columns,(double*)this.alpha.handle,(double*)this.MatrixA.handle,this.LeadingDimA,(double*)this.MatrixB.handle,this.LeadingDimB,(double*)this.MatrixC.handle,this.LeadingDimC));
                return null;
            }
        }

        /// <summary>
        /// Double precision multiply with alpha held in an FSharpRef. Invoke passes the address of
        /// a stack copy rather than staging the value in a buffer on the Blas object.
        /// </summary>
        [Serializable]
        internal class DoubleTrmmScalar : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<double> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<double> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<double> MatrixC;
            public int LeadingDimC;
            public Microsoft.FSharp.Core.FSharpRef<double> alpha;

            internal DoubleTrmmScalar(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<double> matrixA,int leadingDimA,Alea.deviceptr<double> matrixB,int leadingDimB,Alea.deviceptr<double> matrixC,int leadingDimC,Microsoft.FSharp.Core.FSharpRef<double> alpha)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The cell is read at invocation, so updates made after construction take effect.
                // Taking the address of this local is what requires the host pointer mode
                // described in the summary.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDtrmm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, &alphaValue, (double*)this.MatrixA.handle, this.LeadingDimA, (double*)this.MatrixB.handle, this.LeadingDimB, (double*)this.MatrixC.handle, this.LeadingDimC));
                return null;
            }
        }

        /// <summary>
        /// Single-precision complex triangular multiply, where each element is a float2 holding the
        /// real part in x and the imaginary part in y. Alpha is a complex value read through its
        /// deviceptr.
        /// </summary>
        [Serializable]
        internal class ComplexSingleTrmmPtr : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<float2> alpha;
            public Alea.deviceptr<float2> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<float2> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<float2> MatrixC;
            public int LeadingDimC;

            internal ComplexSingleTrmmPtr(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<float2> alpha,Alea.deviceptr<float2> matrixA,int leadingDimA,Alea.deviceptr<float2> matrixB,int leadingDimB,Alea.deviceptr<float2> matrixC,int leadingDimC)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // The mode is set from EmbeddedData before cublasCtrmm so that the alpha pointer
                // is interpreted under a mode this closure chose and not one left by an earlier
                // call.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44784));
                Interop.cublasSafeCall(Interop.cublasCtrmm(this.@this.handle,this.side,this.uplo,this.trans,this.diag,this.Rows,this.Columns,(float2*)this.alpha.handle,(float2*)this.MatrixA.handle,this.LeadingDimA,(float2*)this.MatrixB.handle,this.LeadingDimB,(float2*)this.MatrixC.handle,this.LeadingDimC));
                return null;
            }
        }

        /// <summary>
        /// Single-precision complex multiply with alpha in an FSharpRef. Like the complex Trsm
        /// scalar variant, it stages alpha in a buffer owned by the Blas object instead of using a
        /// local, so the write and the call must stay together in one Invoke.
        /// </summary>
        [Serializable]
        internal class ComplexSingleTrmmScalar : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<float2> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<float2> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<float2> MatrixC;
            public int LeadingDimC;
            public Microsoft.FSharp.Core.FSharpRef<float2> alpha;

            internal ComplexSingleTrmmScalar(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<float2> matrixA,int leadingDimA,Alea.deviceptr<float2> matrixB,int leadingDimB,Alea.deviceptr<float2> matrixC,int leadingDimC,Microsoft.FSharp.Core.FSharpRef<float2> alpha)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
                this.alpha = alpha;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // The current cell value is written into the Blas object's complex single scalar
                // buffer at an index read from EmbeddedData. The write comes first because the
                // call below reads alpha from that buffer.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44788)] = this.alpha.contents;
                // The mode is set between the buffer write and the native call so the library
                // interprets the buffer address under the mode chosen here.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44792));
                // Alpha is the address of a buffer element at an index read from EmbeddedData. A
                // and B are inputs, and C receives the product with Rows x Columns entries and
                // leading dimension LeadingDimC.
                Interop.cublasSafeCall(
                    Interop.cublasCtrmm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns,
                                        (float2*)this.@this.hostScalarBufferComplexF.Value.Ptr
                                                 .Ptr(EmbeddedData.ReadInt32(44796)).handle, (float2*)this.MatrixA.handle, this.LeadingDimA,
                                        (float2*)this.MatrixB.handle, this.LeadingDimB,(float2*)this.MatrixC.handle,this.LeadingDimC));

                return null;
            }
        }

        /// <summary>
        /// Double-precision complex triangular multiply whose elements are double2 pairs, with
        /// alpha supplied behind a deviceptr. It follows the same side and leading-dimension rules
        /// as the other Trmm closures.
        /// </summary>
        [Serializable]
        internal class ComplexDoubleTrmmPtr : FSharpFunc<Unit,Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<double2> alpha;
            public Alea.deviceptr<double2> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<double2> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<double2> MatrixC;
            public int LeadingDimC;

            internal ComplexDoubleTrmmPtr(Alea.cuBLAS.Blas blas,Alea.cuBLAS.SideMode side,Alea.cuBLAS.FillMode uplo,Alea.cuBLAS.Operation trans,Alea.cuBLAS.DiagType diag,int rows,int columns,Alea.deviceptr<double2> alpha,Alea.deviceptr<double2> matrixA,int leadingDimA,Alea.deviceptr<double2> matrixB,int leadingDimB,Alea.deviceptr<double2> matrixC,int leadingDimC)
            {
                this.@this = blas;
                this.side = side;
                this.uplo = uplo;
                this.trans = trans;
                this.diag = diag;
                this.Rows = rows;
                this.Columns = columns;
                this.alpha = alpha;
                this.MatrixA = matrixA;
                this.LeadingDimA = leadingDimA;
                this.MatrixB = matrixB;
                this.LeadingDimB = leadingDimB;
                this.MatrixC = matrixC;
                this.LeadingDimC = leadingDimC;
            }

            public unsafe override Unit Invoke(Unit unitArg)
            {
                // The mode is set immediately before cublasZtrmm because it is state on the shared
                // Blas object. The call itself passes every captured pointer through unchanged.
                this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44800));
                Interop.cublasSafeCall(Interop.cublasZtrmm(this.@this.handle,this.side,this.uplo,this.trans,this.diag,this.Rows,this.Columns,(double2*)this.alpha.handle,(double2*)this.MatrixA.handle,this.LeadingDimA,(double2*)this.MatrixB.handle,this.LeadingDimB,(double2*)this.MatrixC.handle,this.LeadingDimC));
                return null;
            }
        }

        [Serializable]
        internal partial class ComplexDoubleTrmmScalar : FSharpFunc<Unit,Unit>
        {
            /// <summary>
            /// These fields mirror the other Trmm scalar closures for double2 elements: the Blas
            /// object, the operation flags, the Rows x Columns shape of B and C, and the three
            /// device matrices with their leading dimensions.
            /// </summary>
            public Alea.cuBLAS.Blas @this;
            public Alea.cuBLAS.SideMode side;
            public Alea.cuBLAS.FillMode uplo;
            public Alea.cuBLAS.Operation trans;
            public Alea.cuBLAS.DiagType diag;
            public int Rows;
            public int Columns;
            public Alea.deviceptr<double2> MatrixA;
            public int LeadingDimA;
            public Alea.deviceptr<double2> MatrixB;
            public int LeadingDimB;
            public Alea.deviceptr<double2> MatrixC;
            public int LeadingDimC;
            /// <summary>
            /// Alpha is kept as a reference cell, so whoever invokes the closure gets the value
            /// held in the cell at that moment rather than the value at construction.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<double2> alpha;
        }
    }
}
