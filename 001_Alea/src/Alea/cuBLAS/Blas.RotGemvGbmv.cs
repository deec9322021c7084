using System.Threading;

using Microsoft.FSharp.Core;

using Licensing;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        ///<summary>
        /// \brief Apply Givens rotation
        ///
        /// <pre>
        /// Applies a Givens rotation matrix to the x and y vectors:
        ///      ( x_i ) = ( c s )  ( x_i )
        ///      ( y_i )   ( -s c ) ( y_i )
        /// </pre>
        ///</summary>
        /// <param name="n">number of elements in the x and y vectors</param>
        /// <param name="x">vector with n elements</param>
        /// <param name="incx">stride between consecutive elements of x</param>
        /// <param name="y">vector with n elements</param>
        /// <param name="incy">stride between consecutive elements of y</param>
        /// <param name="c">cosine element of the rotation matrix</param>
        /// <param name="s">sine element of the rotation matrix</param>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, float c, float s)
        {
            // Volatile.Read makes sure the latest value of initState2 written by any thread is
            // seen here. If the state is below the threshold read from embedded data, FailInit is
            // called before any GPU work is queued.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18200)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            // The host scalars are wrapped in FSharpRef cells because the capture closure takes
            // references, not plain values. Each call creates its own cells, so concurrent calls
            // never share scalar storage.
            var c0 = new FSharpRef<float>(c);
            var s0 = new FSharpRef<float>(s);
            // Invoke runs the closure and returns Unit. This overload passes nothing back to the
            // caller; x and y are updated on the device.
            this.Invoke<Unit>(new BlasClosures.SrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,float,float)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> c, deviceptr<double> s)
        {
            // c and s here are device pointers, so the rotation scalars are read from GPU memory.
            // The caller must keep that memory valid until the operation has used it.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18204)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            // The pointers are handed to the invocation closure as they are, with no host copy.
            this.Invoke<Unit>(new BlasClosures.DrotInvocation(this,n,x,incx,y,incy,c,s));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, double c, double s)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18208)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            // Same pattern as the single-precision host-scalar overload: box c and s, then hand
            // the cells to the capture closure.
            var c0 = new FSharpRef<double>(c);
            var s0 = new FSharpRef<double>(s);
            this.Invoke<Unit>(new BlasClosures.DrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float> c, deviceptr<float2> s)
        {
            // In this complex overload, c is a real device pointer and s is a complex device
            // pointer, matching the real-cosine, complex-sine form of the rotation.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18212)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CrotInvocation(this,n,x,incx,y,incy,c,s));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,float,float)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, float c, float2 s)
        {
            // For complex vectors with a host scalar, c stays real (float) while s is complex
            // (float2).
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18216)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var c0 = new FSharpRef<float>(c);
            var s0 = new FSharpRef<float2>(s);
            this.Invoke<Unit>(new BlasClosures.CrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float> c, deviceptr<float> s)
        {
            // In this variant both c and s are real device pointers, applied to complex x and y.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18220)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CsrotInvocation(this,n,x,incx,y,incy,c,s));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,float,float)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, float c, float s)
        {
            // This is the host-scalar form of the real-c, real-s rotation on complex vectors. It
            // is kept separate from the overload with a complex s, and overload resolution picks
            // it when s is a float.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18224)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var c0 = new FSharpRef<float>(c);
            var s0 = new FSharpRef<float>(s);
            this.Invoke<Unit>(new BlasClosures.CsrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double> c, deviceptr<double2> s)
        {
            // Double-complex vectors take a real double c and a complex double2 s, both read from
            // device memory.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18228)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZrotInvocation(this,n,x,incx,y,incy,c,s));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,float,float)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, double c, double2 s)
        {
            // Host-scalar double-complex rotation: c is real and s is complex, and both are boxed
            // before capture.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18232)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var c0 = new FSharpRef<double>(c);
            var s0 = new FSharpRef<double2>(s);
            this.Invoke<Unit>(new BlasClosures.ZrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double> c, deviceptr<double> s)
        {
            // Double-complex vectors with both c and s real, read from device memory.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18236)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZdrotInvocation(this,n,x,incx,y,incy,c,s));
        }

        ///<summary>
        /// \copydoc Rot(int,deviceptr<float>,int,deviceptr<float>,int,float,float)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rot(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, double c, double s)
        {
            // Host form of the real-c, real-s rotation on double-complex vectors.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18240)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var c0 = new FSharpRef<double>(c);
            var s0 = new FSharpRef<double>(s);
            this.Invoke<Unit>(new BlasClosures.ZdrotCapture(this,n,x,incx,y,incy,c0,s0));
        }

        ///<summary>
        /// \brief Generate Givens rotation elements
        ///
        /// <pre>
        ///        [ r ] = [ sa sb  ][ a ]
        ///        [ z ]   [ sc ss  ][ b ]
        ///</pre>
        ///</summary>
        /// <param name="a">input x value, output r value</param>
        /// <param name="b">input y value, output z value</param>
        /// <param name="c">sa element</param>
        /// <param name="s">sc element</param>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(deviceptr<float> a, deviceptr<float> b, deviceptr<float> c, deviceptr<float> s)
        {
            // Every argument is a device pointer, so a, b, c and s are read and written in GPU
            // memory. Nothing is copied back to the host by this method.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18244)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SrotgInvocation(this,a,b,c,s));
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(ref float a, ref float b, out float c, out float s)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18248)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            // Each host scalar is boxed in an FSharpRef cell so the closure works on a mutable
            // heap location instead of a copy of the C# ref argument. The results are read back
            // from these cells afterwards.
            var a0 = new FSharpRef<float>(a);
            var b0 = new FSharpRef<float>(b);
            // The initial c value is read from embedded data rather than written as a literal. The
            // C# out parameter c is assigned from this cell only after Invoke returns.
            var c0 = new FSharpRef<float>(EmbeddedData.ReadSingle(18252));
            var s0 = new FSharpRef<float>(EmbeddedData.ReadSingle(18256));
            this.Invoke<Unit>(new BlasClosures.SrotgCapture(this,a0,b0,c0,s0));
            // Copy back only after Invoke returns, because the closure writes r, z, c and s into
            // these cells. Copying earlier would return the input values unchanged. a and b are
            // ref parameters, so the caller's a and b are overwritten with r and z.
            a = a0.contents;
            b = b0.contents;
            // c and s are out parameters, so every normal return path must assign them. These two
            // assignments meet that rule whatever the cells started with.
            c = c0.contents;
            s = s0.contents;
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(deviceptr<double> a, deviceptr<double> b, deviceptr<double> c, deviceptr<double> s)
        {
            // Device-pointer form in double precision. The results stay in device memory.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18260)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DrotgInvocation(this,a,b,c,s));
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(ref double a, ref double b, out double c, out double s)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18264)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var a0 = new FSharpRef<double>(a);
            var b0 = new FSharpRef<double>(b);
            // The starting value of c is read from embedded data. It is replaced by whatever the
            // closure stores before being copied out.
            var c0 = new FSharpRef<double>(EmbeddedData.ReadDouble(18268));
            var s0 = new FSharpRef<double>(EmbeddedData.ReadDouble(18276));
            this.Invoke<Unit>(new BlasClosures.DrotgCapture(this,a0,b0,c0,s0));
            // The order is the same as the single-precision overload: Invoke first, then copy all
            // four cells back, so the caller sees the generated rotation and not the inputs.
            a = a0.contents;
            b = b0.contents;
            c = c0.contents;
            s = s0.contents;
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(deviceptr<float2> a, deviceptr<float2> b, deviceptr<float> c, deviceptr<float2> s)
        {
            // Complex device form: c is a real device pointer, while a, b and s are complex.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18284)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CrotgDeviceBuffers(this,a,b,c,s));
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(ref float2 a, ref float2 b, out float c, out float2 s)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18288)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var a0 = new FSharpRef<float2>(a);
            var b0 = new FSharpRef<float2>(b);
            var c0 = new FSharpRef<float>(EmbeddedData.ReadSingle(18292));
            // s is complex, so it starts at default(float2), with both parts zero. Only c takes
            // its starting value from embedded data.
            var s0 = new FSharpRef<float2>(default(float2));
            this.Invoke<Unit>(new BlasClosures.CrotgScalarRefs(this,a0,b0,c0,s0));
            // The results are copied back after the call. Complex a and b are overwritten in place
            // with r and z, and c comes back real while s comes back complex.
            a = a0.contents;
            b = b0.contents;
            c = c0.contents;
            s = s0.contents;
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(deviceptr<double2> a, deviceptr<double2> b, deviceptr<double> c, deviceptr<double2> s)
        {
            // Double-complex device form: c is a real double pointer, and the rest are double2.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18296)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZrotgDeviceBuffers(this,a,b,c,s));
        }

        ///<summary>
        /// \copydoc Rotg(deviceptr<float>,deviceptr<float>,deviceptr<float>,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotg(ref double2 a, ref double2 b, out double c, out double2 s)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18300)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var a0 = new FSharpRef<double2>(a);
            var b0 = new FSharpRef<double2>(b);
            var c0 = new FSharpRef<double>(EmbeddedData.ReadDouble(18304));
            // s starts at default(double2), with both parts zero. The closure is expected to fill
            // it before the copy-back below.
            var s0 = new FSharpRef<double2>(default(double2));
            this.Invoke<Unit>(new BlasClosures.ZrotgScalarRefs(this,a0,b0,c0,s0));
            // The results are read from the cells only after Invoke completes. a and b are ref,
            // so the caller's values are replaced.
            a = a0.contents;
            b = b0.contents;
            c = c0.contents;
            s = s0.contents;
        }


        ///<summary>
        /// \brief Apply modified Givens rotation
        ///
        /// <pre>
        /// Applies a modified Givens rotation matrix to the x and y vectors:
        /// </pre>
        ///</summary>
        /// <param name="n">number of elements in the x and y vectors</param>
        /// <param name="x">vector with n elements</param>
        /// <param name="incx">stride between consecutive elements of x</param>
        /// <param name="y">vector with n elements</param>
        /// <param name="incy">stride between consecutive elements of y</param>
        /// <param name="param">
        ///      param[0] = flag = -1.0f, 0.0f, or 1.0f,
        ///      param[1] = H00 (only used when flag = 0.0f or 1.0f)
        ///      param[2] = H10 (only used when flag = 0.0f or 1.0f)
        ///      param[3] = H01 (only used when flag = 0.0f or 1.0f)
        ///      param[4] = H11 (only used when flag = 0.0f or 1.0f)
        /// </param>
        [GpuManagedHostAccess(false, false)]
        public void Rotm(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> param)
        {
            // param points to device memory holding five values. Entries 1 to 4 are used only when
            // the flag in param[0] is 0 or 1.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18312)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SrotmDeviceBuffers(this,n,x,incx,y,incy,param));
        }

        ///<summary>
        /// \copydoc Rotm(int,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Rotm(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> param)
        {
            // Double-precision modified rotation. param has the same five-element layout in device
            // memory.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18316)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DrotmDeviceBuffers(this,n,x,incx,y,incy,param));
        }


        ///<summary>
        /// \brief Matrix-vector multiplication
        ///
        /// <pre>y = \alpha op(A) x + \beta y,</pre>
        /// where \f$ A \f$ is a m-by-n matrix stored in column-major format
        /// and \f$ x \f$ and \f$ y \f$ are vectors.
        /// Indexing assumes a Fortran-style one-based memory space for
        /// matrices, vectors and pointer arrays if any.
        ///</summary>
        /// <param name="trans">trans operation op(A).
        ///                      transpose if \p trans == CUBLAS_OP_T.
        ///                      conj-transpose if \p trans == CUBLAS_OP_C.
        /// Please see notes on \c cublasGemmEx and \c gemmExOperation_t
        /// for details on types of operation supported.
        /// </param>
        /// <param name="m">number of rows in matrix A</param>
        /// <param name="n">number of columns in matrix A</param>
        /// <param name="alpha">scalar used for multiplication</param>
        /// <param name="_A">
        /// pointer to a m-by-n matrix stored in column-major format
        /// </param>
        /// <param name="lda">
        /// leading dimension (i.e. stride of consecutive elements in a row)
        /// of matrix A.
        /// </param>
        /// <param name="x">vector with n elements</param>
        /// <param name="incx">stride between consecutive elements of x</param>
        /// <param name="beta">scalar used for multiplication</param>
        /// <param name="y">vector with m elements</param>
        /// <param name="incy">stride between consecutive elements of y</param>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy)
        {
            // alpha and beta are device pointers here, so the scaling factors must already be in
            // GPU memory when the product runs.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18320)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SgemvDeviceBuffers(this,trans,m,n,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, float beta, deviceptr<float> y, int incy)
        {
            // The host alpha and beta are boxed in cells. The closure receives them after the
            // vector arguments, which is a different argument order from the device-pointer
            // overload.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18324)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            // If beta is zero, y is still passed and is described as having m elements. The
            // description does not say whether y is read in that case.
            var alpha0 = new FSharpRef<float>(alpha);
            var beta0 = new FSharpRef<float>(beta);
            this.Invoke<Unit>(new BlasClosures.SgemvScalarRefs(this,trans,m,n,_A,lda,x,incx,y,incy,alpha0,beta0));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
        {
            // Double-precision device-scalar form. Its argument order matches the single-precision
            // device form.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18328)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DgemvDeviceBuffers(this,trans,m,n,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, double beta, deviceptr<double> y, int incy)
        {
            // Double-precision host-scalar form, with alpha and beta boxed before capture.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18332)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var alpha0 = new FSharpRef<double>(alpha);
            var beta0 = new FSharpRef<double>(beta);
            this.Invoke<Unit>(new BlasClosures.DgemvScalarRefs(this,trans,m,n,_A,lda,x,incx,y,incy,alpha0,beta0));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            // Complex single-precision form with device scalars. alpha and beta are float2, the
            // same type as the matrix elements.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18336)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CgemvDeviceBuffers(this,trans,m,n,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            // Complex host scalars are boxed as float2 cells.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18340)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var alpha0 = new FSharpRef<float2>(alpha);
            var beta0 = new FSharpRef<float2>(beta);
            this.Invoke<Unit>(new BlasClosures.CgemvScalarRefs(this,trans,m,n,_A,lda,x,incx,y,incy,alpha0,beta0));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            // Double-complex form with device scalars.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18344)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZgemvDeviceBuffers(this,trans,m,n,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gemv(Operation,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemv(Operation trans, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            // Double-complex host scalars are boxed as double2 cells and passed last to the
            // closure.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18348)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var alpha0 = new FSharpRef<double2>(alpha);
            var beta0 = new FSharpRef<double2>(beta);
            this.Invoke<Unit>(new BlasClosures.ZgemvDoubleComplexDeviceScalars(this,trans,m,n,_A,lda,x,incx,y,incy,alpha0,beta0));
        }

        ///<summary>
        /// \brief Matrix-vector multiplication
        ///
        /// <pre>y = \alpha op(A) x + \beta y,</pre>
        /// where \f$ A \f$ is a m-by-n banded matrix with ku superdiagonals
        /// and kl subdiagonals stored in column-major format with leading
        /// dimension lda. Indexing assumes a Fortran-style one-based memory
        /// space for matrices, vectors and pointer arrays if any.
        ///</summary>
        /// <param name="trans">trans operation op(A).
        ///                      transpose if \p trans == CUBLAS_OP_T.
        ///                      conj-transpose if \p trans == CUBLAS_OP_C.
        /// Please see notes on \c cublasGemmEx and \c gemmExOperation_t
        /// for details on types of operation supported.
        /// </param>
        /// <param name="m">number of rows in matrix A</param>
        /// <param name="n">number of columns in matrix A</param>
        /// <param name="kl">number of subdiagonals in matrix A</param>
        /// <param name="ku">number of superdiagonals in matrix A</param>
        /// <param name="alpha">scalar used for multiplication</param>
        /// <param name="_A">
        /// pointer to a banded m-by-n matrix stored in column-major format
        /// with format such that the element <c> a_{i,j}</c> is defined as
        /// <code>a_{k+i-j,j} = A[i+lda*j]</code> for <c>max(0,j-ku)&lt;=i&lt;=min(m-1,j+kl)</c>.
        /// </param>
        /// <param name="lda">
        /// leading dimension (i.e. stride of consecutive elements in a row)
        /// of matrix A.
        ///</param>
        /// <param name="x">vector with n elements</param>
        /// <param name="incx">stride between consecutive elements of x</param>
        /// <param name="beta">scalar used for multiplication</param>
        /// <param name="y">vector with m elements</param>
        /// <param name="incy">stride between consecutive elements of y</param>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy)
        {
            // Banded product with device scalars. kl and ku give the band width, and lda must be
            // large enough to hold kl + ku + 1 stored diagonals per column. For example, kl = 1
            // and ku = 2 need lda of at least 4.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18352)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SgbmvSingle(this,trans,m,n,kl,ku,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gbmv(Operation,int,int,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, float alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, float beta, deviceptr<float> y, int incy)
        {
            // Host-scalar banded form. alpha and beta are boxed and placed after the vector
            // arguments, as in the Gemv host overloads.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18356)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var alpha0 = new FSharpRef<float>(alpha);
            var beta0 = new FSharpRef<float>(beta);
            this.Invoke<Unit>(new BlasClosures.SgbmvSingleArgs(this,trans,m,n,kl,ku,_A,lda,x,incx,y,incy,alpha0,beta0));
        }

        ///<summary>
        /// \copydoc Gbmv(Operation,int,int,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
        {
            // Double-precision banded form with device scalars.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18360)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DgbmvDouble(this,trans,m,n,kl,ku,alpha,_A,lda,x,incx,beta,y,incy));
        }

        ///<summary>
        /// \copydoc Gbmv(Operation,int,int,int,int,deviceptr<float>,deviceptr<float>,int,deviceptr<float>,int,deviceptr<float>,deviceptr<float>,int)
        ///</summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, double alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, double beta, deviceptr<double> y, int incy)
        {
            // Double-precision banded form with host scalars boxed in FSharpRef cells.
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18364)) LanguagePrimitives.IntrinsicFunctions.FailInit();
            var alpha0 = new FSharpRef<double>(alpha);
            var beta0 = new FSharpRef<double>(beta);
            this.Invoke<Unit>(new BlasClosures.DgbmvDoubleArgs(this,trans,m,n,kl,ku,_A,lda,x,incx,y,incy,alpha0,beta0));
        }
    }

}
