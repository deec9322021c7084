/*
 * Exposes the level-2 symmetric and Hermitian rank-1 and rank-2 update routines as overloads of
 * Blas, split by element type and by where alpha lives. No method does the work itself: every
 * overload packs its arguments into a routine-specific closure object from BlasClosures and passes
 * it to Invoke, the shared entry point of this class. Overloads come in pairs: one takes alpha as
 * a device pointer and forwards it unchanged, and the other takes alpha by value, wraps it in a
 * fresh FSharpRef and builds a different closure type. The full-storage routines carry a leading
 * dimension lda for A, while the packed routines (Spr, Hpr, Spr2, Hpr2) carry only _AP.
 */
using Licensing;

using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        // --------------------------------------------------------------------------------
        // Level 2 Symmetric Rank 1 BLAS functions

        [GpuManagedHostAccess(false, false)]
        public void Syr(FillMode uplo, int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> _A, int lda)
        {
            // Host-scalar overloads box alpha in an FSharpRef so the closure can hand cuBLAS a
            // reference to a host value instead of a device pointer; the closure, not this method,
            // owns that box for the duration of Invoke.
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            // The host-alpha closure takes alphaRef as its last constructor argument, after lda,
            // whereas device-alpha closures take alpha right after n; keep these two argument
            // orders in mind when switching an overload between families.
            this.Invoke<Unit>(new BlasClosures.DsyrRefAlphaClosure(this, uplo, n, x, incx, _A, lda, alphaRef));
        }

        /// <summary>
        /// Device-alpha overloads pass the pointer straight through with no boxing: alpha must
        /// already be resident in device memory when Invoke executes, and its element type matches the
        /// matrix element type here.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Syr(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> _A, int lda)
        {
            // Every overload funnels through Invoke with a closure that carries its own copy of the
            // arguments; the Unit type argument means no value is returned, so results appear only
            // in A or AP on the device.
            this.Invoke<Unit>(new BlasClosures.CsyrPointerInvoker(this, uplo, n, alpha, x, incx, _A, lda));
        }

        /// <summary>
        /// Here alpha is complex (float2), the same type as x and A, unlike Her and Hpr below,
        /// where alpha is real while the vectors are complex.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Syr(FillMode uplo, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> _A, int lda)
        {
            // Because float2 is passed by value, the box holds this call's own copy of alpha, and
            // each call allocates a new box, so separate calls never share an alpha cell.
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            // CsyrHostScalarClosure is the host-alpha partner of CsyrPointerInvoker above: both
            // receive uplo, n, x, incx, _A and lda in the same order, and only the position of
            // alpha differs.
            this.Invoke<Unit>(new BlasClosures.CsyrHostScalarClosure(this, uplo, n, x, incx, _A, lda, alphaRef));
        }

        /// <summary>
        /// alpha is a deviceptr&lt;double2&gt;, so the complex scale is supplied in device memory,
        /// and this method never reads it on the host.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Syr(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.ZsyrDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr(FillMode uplo, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> _A, int lda)
        {
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZsyrHostScalarClosure(this, uplo, n, x, incx, _A, lda, alphaRef));
        }

        /// <summary>
        /// Her pairs a real alpha (deviceptr&lt;float&gt;) with complex float2 x and A. In the BLAS
        /// Hermitian rank-1 update A := alpha*x*x^H + A, only a real alpha keeps A Hermitian, which
        /// is why the alpha type differs from the Syr overloads.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Her(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float2> x, int incx, deviceptr<float2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.CherDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Her(FillMode uplo, int n, float alpha, deviceptr<float2> x, int incx, deviceptr<float2> _A, int lda)
        {
            // The box is FSharpRef<float>, not float2, which matches the real alpha of the
            // device-pointer overload above.
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.CherHostScalarClosure(this, uplo, n, x, incx, _A, lda, alphaRef));
        }

        /// <summary>
        /// This is the double-precision Hermitian pair: a real double alpha with double2 x and A,
        /// mirroring the float/float2 split above.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Her(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double2> x, int incx, deviceptr<double2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.ZherDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Her(FillMode uplo, int n, double alpha, deviceptr<double2> x, int incx, deviceptr<double2> _A, int lda)
        {
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZherHostScalarClosure(this, uplo, n, x, incx, _A, lda, alphaRef));
        }

        /// <summary>
        /// Packed symmetric rank-1 update: _AP holds only the triangle chosen by uplo, packed
        /// column by column into n*(n+1)/2 elements, so no lda is taken. For example, n = 4 needs
        /// 4*5/2 = 10 floats.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Spr(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> _AP)
        {
            // The device-alpha packed closure receives _AP as its last argument, directly after
            // incx, with no leading dimension.
            this.Invoke<Unit>(new BlasClosures.SsprDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr(FillMode uplo, int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> _AP)
        {
            // The host-alpha packed closure appends alphaRef after _AP, following the same
            // last-position rule as the full-storage host closures.
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.SsprHostScalarClosure(this, uplo, n, x, incx, _AP, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> _AP)
        {
            // This is the double-precision counterpart of the float Spr above, with the same
            // packed size rule counted in doubles.
            this.Invoke<Unit>(new BlasClosures.DsprDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr(FillMode uplo, int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> _AP)
        {
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.DsprHostScalarClosure(this, uplo, n, x, incx, _AP, alphaRef));
        }

        /// <summary>
        /// Packed Hermitian rank-1 update with a real float alpha. The packed size rule still holds
        /// but is counted in float2 elements, so n = 3 needs 3*4/2 = 6 complex values in _AP.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hpr(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float2> x, int incx, deviceptr<float2> _AP)
        {
            this.Invoke<Unit>(new BlasClosures.ChprDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr(FillMode uplo, int n, float alpha, deviceptr<float2> x, int incx, deviceptr<float2> _AP)
        {
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            // Only the box type (float) signals the real alpha here; x and _AP stay complex
            // float2.
            this.Invoke<Unit>(new BlasClosures.ChprHostScalarClosure(this, uplo, n, x, incx, _AP, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double2> x, int incx, deviceptr<double2> _AP)
        {
            // The double Hermitian packed variant uses the same real-alpha and complex-vector
            // split as Her's double overload.
            this.Invoke<Unit>(new BlasClosures.ZhprDeviceAlphaClosure(this, uplo, n, alpha, x, incx, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr(FillMode uplo, int n, double alpha, deviceptr<double2> x, int incx, deviceptr<double2> _AP)
        {
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZhprHostScalarClosure(this, uplo, n, x, incx, _AP, alphaRef));
        }

        // --------------------------------------------------------------------------------
        // Level 2 Symmetric Rank 2 BLAS functions

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _A, int lda)
        {
            // The rank-2 variants add a second vector y with its own stride incy, passed between
            // incx and _A. Under BLAS striding, element i is read at i*inc for positive strides,
            // so a vector needs 1+(n-1)*|inc| elements. For example, n = 5 with incy = 2 needs 9
            // elements, while incx = 1 needs only 5.
            this.Invoke<Unit>(new BlasClosures.Ssyr2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _A, int lda)
        {
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            // Ssyr2ScalarClosure is the host-alpha partner of Ssyr2Closure. The two share the
            // argument order except that alphaRef is appended after lda instead of alpha following
            // n.
            this.Invoke<Unit>(new BlasClosures.Ssyr2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _A, int lda)
        {
            // This is the double-precision device-alpha Syr2, so the caller must supply alpha as
            // one double in device memory.
            this.Invoke<Unit>(new BlasClosures.Dsyr2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _A, int lda)
        {
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.Dsyr2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        /// <summary>
        /// Complex symmetric rank-2 update: alpha, x, y and A all share the float2 type.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.Csyr2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            // The host float2 alpha is copied into its own box per call, exactly as in the complex
            // Syr overload.
            this.Invoke<Unit>(new BlasClosures.Csyr2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.Zsyr2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syr2(FillMode uplo, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.Zsyr2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        /// <summary>
        /// Her2 keeps a complex alpha, unlike Her. In the BLAS update A := alpha*x*y^H +
        /// conj(alpha)*y*x^H + A, the two added terms are conjugate transposes of each other, so A
        /// stays Hermitian for any complex alpha.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Her2(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            this.Invoke<Unit>(new BlasClosures.Cher2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Her2(FillMode uplo, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            // Cher2ScalarClosure receives y and incy before _A and lda, with alphaRef last,
            // matching the other host-alpha rank-2 closures.
            this.Invoke<Unit>(new BlasClosures.Cher2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Her2(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            // This is the double-precision complex device-alpha Her2, so alpha points to a double2
            // in device memory.
            this.Invoke<Unit>(new BlasClosures.Zher2Closure(this, uplo, n, alpha, x, incx, y, incy, _A, lda));
        }

        [GpuManagedHostAccess(false, false)]
        public void Her2(FillMode uplo, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            // This complex-double host-alpha Her2 overload builds a Zher2ScalarClosure, while the
            // device-pointer overload above builds Zher2Closure; the two closure types are not
            // interchangeable, so keep the pairing when editing either overload.
            this.Invoke<Unit>(new BlasClosures.Zher2ScalarClosure(this, uplo, n, x, incx, y, incy, _A, lda, alphaRef));
        }

        /// <summary>
        /// Packed rank-2 update: like Spr, it takes no lda, and the closure receives x, incx, y,
        /// incy and finally _AP.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Spr2(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _AP)
        {
            this.Invoke<Unit>(new BlasClosures.Sspr2Closure(this, uplo, n, alpha, x, incx, y, incy, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr2(FillMode uplo, int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _AP)
        {
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            // The host-alpha packed rank-2 overloads use closures named with Ref rather than
            // Scalar. They follow the same pattern, with alphaRef appended after _AP.
            this.Invoke<Unit>(new BlasClosures.Sspr2RefClosure(this, uplo, n, x, incx, y, incy, _AP, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr2(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _AP)
        {
            this.Invoke<Unit>(new BlasClosures.Dspr2Closure(this, uplo, n, alpha, x, incx, y, incy, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Spr2(FillMode uplo, int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _AP)
        {
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            // This is the double counterpart of the float Spr2 host overload, with _AP sized
            // n*(n+1)/2 doubles.
            this.Invoke<Unit>(new BlasClosures.Dspr2RefClosure(this, uplo, n, x, incx, y, incy, _AP, alphaRef));
        }

        /// <summary>
        /// Packed Hermitian rank-2 update: like Her2, alpha here is complex float2, not real as in
        /// Hpr.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hpr2(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _AP)
        {
            this.Invoke<Unit>(new BlasClosures.Chpr2Closure(this, uplo, n, alpha, x, incx, y, incy, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr2(FillMode uplo, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _AP)
        {
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            // The complex host alpha is boxed as FSharpRef<float2>, matching the device overload's
            // deviceptr<float2> alpha.
            this.Invoke<Unit>(new BlasClosures.Chpr2RefClosure(this, uplo, n, x, incx, y, incy, _AP, alphaRef));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr2(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _AP)
        {
            // This is the double-precision complex packed variant, so alpha, x, y and _AP are all
            // double2 in device memory.
            this.Invoke<Unit>(new BlasClosures.Zhpr2Closure(this, uplo, n, alpha, x, incx, y, incy, _AP));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hpr2(FillMode uplo, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _AP)
        {
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            // Zhpr2RefClosure closes the host-alpha family; like the other packed host closures,
            // it takes alphaRef after _AP.
            this.Invoke<Unit>(new BlasClosures.Zhpr2RefClosure(this, uplo, n, x, incx, y, incy, _AP, alphaRef));
        }
    }
}
