/*
 * Wraps cuBLAS packed symmetric and Hermitian matrix-vector products (spmv, hpmv) and rank-1
 * updates (ger, geru) in F# unit-to-unit function objects. The arguments are captured at
 * construction, and the native call runs only when Invoke is called. Each Invoke sets the pointer
 * mode on the captured Blas object, passes the stored pointers and scalars to the matching Interop
 * entry point, and hands the returned status to cublasSafeCall. Plain closures hold alpha and beta
 * as device pointers. Ref variants hold F# ref cells and read them at invocation: the real-valued
 * ones copy the values to stack locals, and the complex ones stage them in a host buffer owned by
 * the Blas object.
 */
using System;
using Microsoft.FSharp.Core;
using Alea;

namespace Licensing
{
internal static partial class BlasClosures
{
	internal partial class SspmvRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		/// <summary>
		/// Arguments are stored unchanged. n is the order of the packed matrix, so ap must hold
		/// n*(n+1)/2 floats, for example 10 floats when n is 4.
		/// </summary>
		internal SspmvRefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float> ap, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, FSharpRef<float> alpha, FSharpRef<float> beta)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this._AP = ap;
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
		    // The ref cells are read here and not in the constructor, so a value assigned to alpha
		    // or beta after the closure is built but before Invoke runs is the one used. The
		    // copies give addressable storage for the & operator, and those pointers stay valid
		    // only until Invoke returns.
		    float alphaValue = this.alpha.contents;
		    float betaValue = this.beta.contents;
		    this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
		    // Computes y = alpha*A*x + beta*y, where A is symmetric and only the triangle chosen
		    // by uplo is stored in packed column order. y is overwritten in place.
		    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSspmv(this.@this.handle, this.uplo, this.n, &alphaValue, (float*)this._AP.handle, (float*)this.x.handle, this.incx, &betaValue, (float*)this.y.handle, this.incy));
		    return null;
		}
	}

	/// <summary>
	/// Double-precision spmv whose alpha and beta stay behind captured device pointers, so nothing
	/// is dereferenced on the host before the call.
	/// </summary>
	[Serializable]
	internal class DspmvClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		/// <summary>
		/// Chooses which triangle of the symmetric matrix is packed into _AP; the other triangle
		/// follows by symmetry.
		/// </summary>
		public Alea.cuBLAS.FillMode uplo;

		public int n;

		/// <summary>
		/// Points at a single scalar that the library reads during the call, not at construction.
		/// </summary>
		public Alea.deviceptr<double> alpha;

		/// <summary>
		/// Packed triangle holding n*(n+1)/2 doubles; with the upper triangle and n of 3, the order
		/// is (0,0), (0,1), (1,1), (0,2), (1,2), (2,2).
		/// </summary>
		public Alea.deviceptr<double> _AP;

		public Alea.deviceptr<double> x;

		/// <summary>
		/// Stride between consecutive vector elements; an incx of 2 reads x[0], x[2], x[4] and so
		/// on, n elements in all.
		/// </summary>
		public int incx;

		public Alea.deviceptr<double> beta;

		public Alea.deviceptr<double> y;

		public int incy;

		internal DspmvClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> alpha, Alea.deviceptr<double> ap, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> beta, Alea.deviceptr<double> y, int incy)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this.alpha = alpha;
			this._AP = ap;
			this.x = x;
			this.incx = incx;
			this.beta = beta;
			this.y = y;
			this.incy = incy;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// The mode comes from embedded data at a fixed offset. It decides whether cuBLAS reads
			// the alpha and beta arguments below as host or device addresses. It stays set on the
			// shared handle after this call, which is why every closure here sets its own mode
			// before calling.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44096));
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDspmv(this.@this.handle, this.uplo, this.n, (double*)this.alpha.handle, (double*)this._AP.handle, (double*)this.x.handle, this.incx, (double*)this.beta.handle, (double*)this.y.handle, this.incy));
			return null;
		}
	}

	/// <summary>
	/// Double-precision twin of SspmvRefClosure: the scalars come from ref cells and are read only
	/// when Invoke runs.
	/// </summary>
	[Serializable]
	internal class DspmvRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public Alea.cuBLAS.FillMode uplo;

		public int n;

		public Alea.deviceptr<double> _AP;

		public Alea.deviceptr<double> x;

		public int incx;

		public Alea.deviceptr<double> y;

		public int incy;

		public FSharpRef<double> alpha;

		public FSharpRef<double> beta;

		internal DspmvRefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> ap, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, FSharpRef<double> alpha, FSharpRef<double> beta)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this._AP = ap;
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
		    // Reading at invocation picks up the current ref contents, and the locals give the &
		    // operator stable storage for the duration of the native call.
		    double alphaValue = this.alpha.contents;
		    double betaValue = this.beta.contents;
		    this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
		    // Result overwrites y in place; the packed matrix and x are only read.
		    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDspmv(this.@this.handle, this.uplo, this.n, &alphaValue, (double*)this._AP.handle, (double*)this.x.handle, this.incx, &betaValue, (double*)this.y.handle, this.incy));
		    return null;
		}
	}

	/// <summary>
	/// Single-precision complex Hermitian packed product. Each float2 holds one complex value, and
	/// alpha and beta are device pointers.
	/// </summary>
	[Serializable]
	internal class ChpmvClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public Alea.cuBLAS.FillMode uplo;

		public int n;

		public Alea.deviceptr<Alea.float2> alpha;

		public Alea.deviceptr<Alea.float2> _AP;

		public Alea.deviceptr<Alea.float2> x;

		public int incx;

		public Alea.deviceptr<Alea.float2> beta;

		public Alea.deviceptr<Alea.float2> y;

		public int incy;

		internal ChpmvClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.float2> alpha, Alea.deviceptr<Alea.float2> ap, Alea.deviceptr<Alea.float2> x, int incx, Alea.deviceptr<Alea.float2> beta, Alea.deviceptr<Alea.float2> y, int incy)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this.alpha = alpha;
			this._AP = ap;
			this.x = x;
			this.incx = incx;
			this.beta = beta;
			this.y = y;
			this.incy = incy;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Each closure class reads its pointer mode from its own offset in embedded data.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44104));
			// Computes y = alpha*A*x + beta*y with A Hermitian. Only one triangle is stored, and
			// the diagonal of a Hermitian matrix has no imaginary part to use.
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasChpmv(this.@this.handle, this.uplo, this.n, (Alea.float2*)this.alpha.handle, (Alea.float2*)this._AP.handle, (Alea.float2*)this.x.handle, this.incx, (Alea.float2*)this.beta.handle, (Alea.float2*)this.y.handle, this.incy));
			return null;
		}
	}

	/// <summary>
	/// Unlike the real-valued Ref variants, this closure copies the scalars into a buffer on the
	/// Blas object instead of onto the stack.
	/// </summary>
	[Serializable]
	internal class ChpmvRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public Alea.cuBLAS.FillMode uplo;

		public int n;

		public Alea.deviceptr<Alea.float2> _AP;

		public Alea.deviceptr<Alea.float2> x;

		public int incx;

		public Alea.deviceptr<Alea.float2> y;

		public int incy;

		public FSharpRef<Alea.float2> alpha;

		public FSharpRef<Alea.float2> beta;

		internal ChpmvRefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.float2> ap, Alea.deviceptr<Alea.float2> x, int incx, Alea.deviceptr<Alea.float2> y, int incy, FSharpRef<Alea.float2> alpha, FSharpRef<Alea.float2> beta)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this._AP = ap;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this.alpha = alpha;
			this.beta = beta;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Both writes must come before the native call, because the library reads these slots
			// during it. The buffer belongs to the Blas instance, so every closure sharing that
			// instance writes the same storage. The slot indices come from embedded data, and the
			// pointers passed below must address the slots written here.
			this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44108)] = this.alpha.contents;
			this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44112)] = this.beta.contents;
			// The mode is set after the buffer is filled but before the call; it decides how the
			// buffer addresses passed below are interpreted.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44116));
			// Ptr(index) yields the address of one buffer slot, whose handle becomes the alpha or
			// beta argument; the matrix and vectors are still device pointers.
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasChpmv(this.@this.handle, this.uplo, this.n, (Alea.float2*)this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44120)).handle, (Alea.float2*)this._AP.handle, (Alea.float2*)this.x.handle, this.incx, (Alea.float2*)this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44124)).handle, (Alea.float2*)this.y.handle, this.incy));
			return null;
		}
	}

	/// <summary>
	/// Double-precision complex Hermitian packed product using double2 values, with alpha and beta
	/// held as device pointers.
	/// </summary>
	[Serializable]
	internal class ZhpmvClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public Alea.cuBLAS.FillMode uplo;

		public int n;

		public Alea.deviceptr<Alea.double2> alpha;

		public Alea.deviceptr<Alea.double2> _AP;

		public Alea.deviceptr<Alea.double2> x;

		public int incx;

		public Alea.deviceptr<Alea.double2> beta;

		public Alea.deviceptr<Alea.double2> y;

		public int incy;

		internal ZhpmvClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.double2> alpha, Alea.deviceptr<Alea.double2> ap, Alea.deviceptr<Alea.double2> x, int incx, Alea.deviceptr<Alea.double2> beta, Alea.deviceptr<Alea.double2> y, int incy)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this.alpha = alpha;
			this._AP = ap;
			this.x = x;
			this.incx = incx;
			this.beta = beta;
			this.y = y;
			this.incy = incy;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// The offset is distinct from those of the other closures, so each class's mode can be
			// changed independently.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44128));
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZhpmv(this.@this.handle, this.uplo, this.n, (Alea.double2*)this.alpha.handle, (Alea.double2*)this._AP.handle, (Alea.double2*)this.x.handle, this.incx, (Alea.double2*)this.beta.handle, (Alea.double2*)this.y.handle, this.incy));
			return null;
		}
	}

	/// <summary>
	/// Double-precision complex Ref variant that stages its scalars in hostScalarBufferComplexD
	/// rather than in locals.
	/// </summary>
	[Serializable]
	internal class ZhpmvRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public Alea.cuBLAS.FillMode uplo;

		public int n;

		public Alea.deviceptr<Alea.double2> _AP;

		public Alea.deviceptr<Alea.double2> x;

		public int incx;

		public Alea.deviceptr<Alea.double2> y;

		public int incy;

		public FSharpRef<Alea.double2> alpha;

		public FSharpRef<Alea.double2> beta;

		internal ZhpmvRefClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<Alea.double2> ap, Alea.deviceptr<Alea.double2> x, int incx, Alea.deviceptr<Alea.double2> y, int incy, FSharpRef<Alea.double2> alpha, FSharpRef<Alea.double2> beta)
		{
			this.@this = blas;
			this.uplo = uplo;
			this.n = n;
			this._AP = ap;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this.alpha = alpha;
			this.beta = beta;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Same staging as ChpmvRefClosure, in the double-precision complex buffer. The values
			// are read from the ref cells now, so later changes to alpha or beta affect only later
			// invocations.
			this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44132)] = this.alpha.contents;
			this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44136)] = this.beta.contents;
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44140));
			// The alpha and beta arguments point into the buffer slots chosen by the embedded
			// indices, so those indices must match the ones written above.
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZhpmv(this.@this.handle, this.uplo, this.n, (Alea.double2*)this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44144)).handle, (Alea.double2*)this._AP.handle, (Alea.double2*)this.x.handle, this.incx, (Alea.double2*)this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44148)).handle, (Alea.double2*)this.y.handle, this.incy));
			return null;
		}
	}

	/// <summary>
	/// Single-precision rank-1 update A = alpha*x*y^T + A on an m-by-n column-major matrix.
	/// </summary>
	[Serializable]
	internal class SgerClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		/// <summary>
		/// Row count of A and the number of x elements read.
		/// </summary>
		public int m;

		public int n;

		public Alea.deviceptr<float> alpha;

		public Alea.deviceptr<float> x;

		public int incx;

		public Alea.deviceptr<float> y;

		public int incy;

		public Alea.deviceptr<float> _A;

		/// <summary>
		/// Leading dimension of A, at least m. For example, with m of 3 and lda of 4, element (i,j)
		/// sits at _A[i + 4*j], and each column carries one unused slot.
		/// </summary>
		public int lda;

		internal SgerClosure(Alea.cuBLAS.Blas blas, int m, int n, Alea.deviceptr<float> alpha, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> a, int lda)
		{
			this.@this = blas;
			this.m = m;
			this.n = n;
			this.alpha = alpha;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this._A = a;
			this.lda = lda;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Mode from embedded data; it governs how the alpha pointer is interpreted.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44152));
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSger(this.@this.handle, this.m, this.n, (float*)this.alpha.handle, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, (float*)this._A.handle, this.lda));
			return null;
		}
	}

	/// <summary>
	/// Rank-1 update with alpha taken from a ref cell. There is no beta, because the update adds
	/// into A instead of scaling it.
	/// </summary>
	[Serializable]
	internal class SgerRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public int m;

		public int n;

		public Alea.deviceptr<float> x;

		public int incx;

		public Alea.deviceptr<float> y;

		public int incy;

		public Alea.deviceptr<float> _A;

		public int lda;

		public FSharpRef<float> alpha;

		internal SgerRefClosure(Alea.cuBLAS.Blas blas, int m, int n, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> a, int lda, FSharpRef<float> alpha)
		{
			this.@this = blas;
			this.m = m;
			this.n = n;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this._A = a;
			this.lda = lda;
			this.alpha = alpha;
		}

		/// <summary>
		/// The library reads the scalars from host memory here, so the pointer mode is set to match
		/// just before the call.
		/// </summary>
		public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
		{
		    // Only alpha needs a stack copy. The pointer to it is valid only while Invoke runs,
		    // which covers the native call.
		    float alphaValue = this.alpha.contents;
		    this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
		    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSger(this.@this.handle, this.m, this.n, &alphaValue, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, (float*)this._A.handle, this.lda));
		    return null;
		}
	}

	/// <summary>
	/// Double-precision rank-1 update with alpha held as a device pointer.
	/// </summary>
	[Serializable]
	internal class DgerClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public int m;

		public int n;

		public Alea.deviceptr<double> alpha;

		public Alea.deviceptr<double> x;

		public int incx;

		public Alea.deviceptr<double> y;

		public int incy;

		public Alea.deviceptr<double> _A;

		public int lda;

		internal DgerClosure(Alea.cuBLAS.Blas blas, int m, int n, Alea.deviceptr<double> alpha, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> a, int lda)
		{
			this.@this = blas;
			this.m = m;
			this.n = n;
			this.alpha = alpha;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this._A = a;
			this.lda = lda;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Sets this class's own mode before the update, since the previous closure may have
			// left the handle in a different mode.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44160));
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDger(this.@this.handle, this.m, this.n, (double*)this.alpha.handle, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, (double*)this._A.handle, this.lda));
			return null;
		}
	}

	/// <summary>
	/// Double-precision counterpart of SgerRefClosure.
	/// </summary>
	[Serializable]
	internal class DgerRefClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public int m;

		public int n;

		public Alea.deviceptr<double> x;

		public int incx;

		public Alea.deviceptr<double> y;

		public int incy;

		public Alea.deviceptr<double> _A;

		public int lda;

		public FSharpRef<double> alpha;

		internal DgerRefClosure(Alea.cuBLAS.Blas blas, int m, int n, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> a, int lda, FSharpRef<double> alpha)
		{
			this.@this = blas;
			this.m = m;
			this.n = n;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this._A = a;
			this.lda = lda;
			this.alpha = alpha;
		}

		/// <summary>
		/// The library reads the scalars from host memory here, so the pointer mode is set to match
		/// just before the call.
		/// </summary>
		public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
		{
		    double alphaValue = this.alpha.contents;
		    this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
		    // A is updated in place; x and y are only read.
		    global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDger(this.@this.handle, this.m, this.n, &alphaValue, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, (double*)this._A.handle, this.lda));
		    return null;
		}
	}

	/// <summary>
	/// Single-precision complex rank-1 update that uses y as given, without conjugation: A =
	/// alpha*x*y^T + A on float2 values.
	/// </summary>
	[Serializable]
	internal class CgeruClosure : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
	{
		public Alea.cuBLAS.Blas @this;

		public int m;

		public int n;

		public Alea.deviceptr<Alea.float2> alpha;

		public Alea.deviceptr<Alea.float2> x;

		public int incx;

		public Alea.deviceptr<Alea.float2> y;

		public int incy;

		public Alea.deviceptr<Alea.float2> _A;

		public int lda;

		internal CgeruClosure(Alea.cuBLAS.Blas blas, int m, int n, Alea.deviceptr<Alea.float2> alpha, Alea.deviceptr<Alea.float2> x, int incx, Alea.deviceptr<Alea.float2> y, int incy, Alea.deviceptr<Alea.float2> a, int lda)
		{
			this.@this = blas;
			this.m = m;
			this.n = n;
			this.alpha = alpha;
			this.x = x;
			this.incx = incx;
			this.y = y;
			this.incy = incy;
			this._A = a;
			this.lda = lda;
		}

		public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg)
		{
			// Embedded-data mode applies to the alpha device pointer below.
			this.@this.SetPointerMode((Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44168));
			// With m of 2 and n of 3, the call touches six elements of A, each in column j with
			// element j of y as its factor.
			Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCgeru(this.@this.handle, this.m, this.n, (Alea.float2*)this.alpha.handle, (Alea.float2*)this.x.handle, this.incx, (Alea.float2*)this.y.handle, this.incy, (Alea.float2*)this._A.handle, this.lda));
			return null;
		}
	}
}
}
