/*
 * Exposes a family of vector routines on Blas as thin host-side entry points that do no arithmetic
 * themselves. Each method first compares the shared field initState2 against a threshold read from
 * embedded data, then packs its arguments into a BlasClosures object and hands it to Invoke<Unit>.
 * Overloads taking the scalar as a host value box it in an FSharpRef before building the closure,
 * while device-pointer overloads pass the pointer through unchanged. Overloads with an out
 * parameter seed an FSharpRef cell, let the closure run inside Invoke, and copy the cell's
 * contents into the out argument once Invoke returns.
 */
namespace Alea.cuBLAS
{
    using System.Threading;
    using Microsoft.FSharp.Core;

    using global::Alea;
    using global::Alea.cuBLAS;
    using global::Licensing;

    public partial class Blas : DisposableObject
    { 
        /// Axpy (float32)
        [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy)
	  {
	    // Volatile.Read makes this read observe the latest initState2 written by any thread
	    // instead of a cached or reordered value. FailInit is called whenever the state is below
	    // the threshold, before any closure is built. Every method in this class repeats this
	    // guard with its own embedded-data offset. The offsets are spaced by the size of the value
	    // read there: four after each ReadInt32 or ReadSingle, and eight after ReadDouble. For
	    // example, 18160 is followed by 18168.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17984)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The host-side scalar is wrapped in a reference cell so the closure receives a shared,
	    // mutable box rather than a plain float. This is the only structural difference from the
	    // device-alpha overloads, which pass alpha as a deviceptr.
	    var alphaRef = new FSharpRef<float>(alpha);
	    // Invoke<Unit> is where the closure actually runs. This method returns nothing of its own,
	    // and any effect appears in the memory behind y.
	    this.Invoke<Unit>(new BlasClosures.AxpySingleHostAlpha(this, n, x, incx, y, incy, alphaRef));
	  }

	  /// Axpy (double)
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy)
	  {
	    // Here alpha is a deviceptr<double>, so the scalar stays in device memory and is forwarded
	    // to AxpyDouble without any host-side boxing.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17988)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.AxpyDouble(this, n, alpha, x, incx, y, incy));
	  }

	  /// <summary>
	  /// This is the host-scalar counterpart of the double overload above. It follows the same path
	  /// as the float32 version, which boxes alpha into an FSharpRef and builds a HostAlpha
	  /// closure.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17992)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The double value is boxed here so the AxpyDoubleHostAlpha closure can hold it by
	    // reference alongside the device pointers x and y.
	    var alphaRef = new FSharpRef<double>(alpha);
	    this.Invoke<Unit>(new BlasClosures.AxpyDoubleHostAlpha(this, n, x, incx, y, incy, alphaRef));
	  }

	  /// Axpy (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy)
	  {
	    // For the float2 type, alpha arrives as a device pointer and goes straight into
	    // AxpyComplexSingle, just like the real-valued device-alpha overload.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17996)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.AxpyComplexSingle(this, n, alpha, x, incx, y, incy));
	  }

	  /// <summary>
	  /// This is the host-value float2 overload. The whole float2 struct is boxed as one
	  /// FSharpRef&lt;float2&gt; cell, not as two separate components.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18000)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var alphaRef = new FSharpRef<float2>(alpha);
	    this.Invoke<Unit>(new BlasClosures.AxpyComplexSingleHostAlpha(this, n, x, incx, y, incy, alphaRef));
	  }

	  /// Axpy (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18004)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.AxpyComplexDouble(this, n, alpha, x, incx, y, incy));
	  }

	  /// <summary>
	  /// This is the host-value double2 overload. It mirrors the float2 host overload, boxing the
	  /// complete double2 value before building AxpyComplexDoubleHostAlpha.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Axpy(int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18008)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var alphaRef = new FSharpRef<double2>(alpha);
	    this.Invoke<Unit>(new BlasClosures.AxpyComplexDoubleHostAlpha(this, n, x, incx, y, incy, alphaRef));
	  }

	  /// Copy (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Copy(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy)
	  {
	    // Copy takes no scalar, so no reference cell is needed. The closure receives n, both
	    // device pointers and both strides exactly as given.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18012)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.CopySingle(this, n, x, incx, y, incy));
	  }

	  /// Copy (float64)
	  [GpuManagedHostAccess(false, false)]
	  public void Copy(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18016)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.CopyDouble(this, n, x, incx, y, incy));
	  }

	  /// Copy (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Copy(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18020)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.CopyComplexSingle(this, n, x, incx, y, incy));
	  }

	  /// Copy (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Copy(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy)
	  {
	    // The double2 variant of Copy differs from the other Copy overloads only in the pointer
	    // element type and the closure class it constructs.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18024)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.CopyComplexDouble(this, n, x, incx, y, incy));
	  }

	  /// Swap (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Swap(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy)
	  {
	    // Swap has the same argument shape as Copy: a count plus two device pointers, each with
	    // its own stride. The guard-then-Invoke sequence is likewise unchanged.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18028)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.SwapSingle(this, n, x, incx, y, incy));
	  }

	  /// Swap (float64)
	  [GpuManagedHostAccess(false, false)]
	  public void Swap(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18032)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.SwapDouble(this, n, x, incx, y, incy));
	  }

	  /// Swap (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Swap(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18036)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.SwapComplexSingle(this, n, x, incx, y, incy));
	  }

	  /// Swap (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Swap(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18040)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The closure class for the double2 Swap is named ComplexDoubleSwap, unlike the Swap<Type>
	    // pattern of its siblings. A search for SwapComplexDouble will not find it.
	    this.Invoke<Unit>(new BlasClosures.ComplexDoubleSwap(this, n, x, incx, y, incy));
	  }

	  /// MaxIndex (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<float> x, int incx, deviceptr<int> result)
	  {
	    // In this overload the result index goes to a deviceptr<int>, so nothing is copied back to
	    // the host here. The caller reads the index from device memory after Invoke.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18044)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.FloatAbsMaxIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This overload returns the index on the host instead of writing it to device memory. The
	  /// cell starts at a value read from embedded data, and whatever the closure stored by the
	  /// time Invoke returns is copied out. If the closure never writes, the caller
	  /// gets that starting value.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<float> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18048)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The cell's starting value comes from embedded data. The out parameter receives whatever
	    // the cell holds after Invoke.
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18052));
	    this.Invoke<Unit>(new BlasClosures.FloatAbsMaxIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// MaxIndex (float64)
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<double> x, int incx, deviceptr<int> result)
	  {
	    // The double device-result overload matches the float32 one apart from the element type
	    // and its DoubleAbsMaxIndex closure.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18056)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsMaxIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result overload for double input. Like every out overload here, it seeds
	  /// an FSharpRef&lt;int&gt; from embedded data and copies it out after Invoke.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<double> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18060)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18064));
	    // The Capture closure variant receives the cell instead of a device pointer. That cell is
	    // how its result reaches the caller.
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsMaxIndexCapture(this, n, x, incx, resultRef));
	    // This copy runs only after Invoke returns. A value stored into the cell later than that
	    // would not reach the out argument.
	    result = resultRef.contents;
	  }

	  /// MaxIndex (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<float2> x, int incx, deviceptr<int> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18068)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsMaxIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result Amax for float2 input. The result is still a plain int index even
	  /// though the elements are complex.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<float2> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18072)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18076));
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsMaxIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// MaxIndex (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<double2> x, int incx, deviceptr<int> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18080)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.ComplexDoubleAbsMaxIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result Amax for double2 input. It uses the same seed-invoke-copy sequence
	  /// as the other out overloads, with its own pair of embedded-data offsets.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amax(int n, deviceptr<double2> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18084)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18088));
	    this.Invoke<Unit>(new BlasClosures.ComplexDoubleAbsMaxIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  // MinIndex (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<float> x, int incx, deviceptr<int> result)
	  {
	    // Amin is structured exactly like Amax. Only the closure classes differ, with AbsMin in
	    // place of AbsMax.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18092)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.FloatAbsMinIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result Amin for float input. The seed, Invoke and copy-out sequence is
	  /// identical to the Amax out overloads.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<float> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18096)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The starting value of the cell is read from its own offset, 18100, separately from the
	    // guard threshold read at 18096.
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18100));
	    this.Invoke<Unit>(new BlasClosures.FloatAbsMinIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// MinIndex (float64)
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<double> x, int incx, deviceptr<int> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18104)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsMinIndex(this, n, x, incx, result));
	  }

	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<double> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18108)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18112));
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsMinIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// MinIndex (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<float2> x, int incx, deviceptr<int> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18116)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsMinIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result Amin for float2 input. The returned index is an int regardless of
	  /// the element type.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<float2> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18120)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18124));
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsMinIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// MinIndex (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<double2> x, int incx, deviceptr<int> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18128)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.ComplexDoubleAbsMinIndex(this, n, x, incx, result));
	  }

	  /// <summary>
	  /// This is the host-result Amin for double2 input, the last index-returning overload in the
	  /// class.
	  /// </summary>
	  [GpuManagedHostAccess(false, false)]
	  public void Amin(int n, deviceptr<double2> x, int incx, out int result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18132)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    var resultRef = new FSharpRef<int>(EmbeddedData.ReadInt32(18136));
	    this.Invoke<Unit>(new BlasClosures.ComplexDoubleAbsMinIndexCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// Asum (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<float> x, int incx, deviceptr<float> result)
	  {
	    // Asum writes its result to a device pointer whose element type matches the real element
	    // type of x.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18140)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.FloatAbsSum(this, n, x, incx, result));
	  }

	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<float> x, int incx, out float result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18144)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // Unlike the index overloads, the seed is read with ReadSingle, because the cell holds a
	    // float sum rather than an int index.
	    var resultRef = new FSharpRef<float>(EmbeddedData.ReadSingle(18148));
	    this.Invoke<Unit>(new BlasClosures.FloatAbsSumCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// Asum (float64)
	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<double> x, int incx, deviceptr<double> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18152)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsSum(this, n, x, incx, result));
	  }

	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<double> x, int incx, out double result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18156)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The double sum cell is seeded with ReadDouble. The next offset used is therefore eight
	    // bytes further on, at 18168.
	    var resultRef = new FSharpRef<double>(EmbeddedData.ReadDouble(18160));
	    this.Invoke<Unit>(new BlasClosures.DoubleAbsSumCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// Asum (float32 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<float2> x, int incx, deviceptr<float> result)
	  {
	    // The input here is float2, but the result pointer is deviceptr<float>, so a single real
	    // value is produced for complex input.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18168)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsSum(this, n, x, incx, result));
	  }

	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<float2> x, int incx, out float result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18172)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The seed and the out parameter are float rather than float2. The complex host overload
	    // returns one real number, just like the device-result overload above it.
	    var resultRef = new FSharpRef<float>(EmbeddedData.ReadSingle(18176));
	    this.Invoke<Unit>(new BlasClosures.ComplexFloatAbsSumCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// Asum (float64 complex)
	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<double2> x, int incx, deviceptr<double> result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18180)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // For double2 input the result is a deviceptr<double>, a real value, and the closure class
	    // is ZAsumInvocation.
	    this.Invoke<Unit>(new BlasClosures.ZAsumInvocation(this, n, x, incx, result));
	  }

	  [GpuManagedHostAccess(false, false)]
	  public void Asum(int n, deviceptr<double2> x, int incx, out double result)
	  {
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18184)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // The real double cell is seeded via ReadDouble and filled by ZAsumCapture during Invoke.
	    // It is then copied to result.
	    var resultRef = new FSharpRef<double>(EmbeddedData.ReadDouble(18188));
	    this.Invoke<Unit>(new BlasClosures.ZAsumCapture(this, n, x, incx, resultRef));
	    result = resultRef.contents;
	  }

	  /// Rot (float32)
	  [GpuManagedHostAccess(false, false)]
	  public void Rot(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> c, deviceptr<float> s)
	  {
	    // Rot takes both c and s as device pointers, and no host-scalar overload is shown. Both
	    // values must therefore already reside in device memory before the call.
	    if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(18196)) LanguagePrimitives.IntrinsicFunctions.FailInit();
	    // All seven arguments are forwarded unchanged to SrotInvocation. As with every method
	    // here, nothing is returned, and the effect is confined to memory the closure touches.
	    this.Invoke<Unit>(new BlasClosures.SrotInvocation(this, n, x, incx, y, incy, c, s));
	  }
    }
}
