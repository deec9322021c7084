/*
 * Wraps a native random-number generator, created either for a GPU (optionally tied to a stream)
 * or for the CPU when no Gpu is given, and exposes seeding, ordering and distribution calls over
 * device pointers or managed arrays. Every operation is packed into a closure and sent through
 * Evaluate, which runs it directly on the CPU path or through the Gpu's Eval on the GPU path. The
 * array overloads choose a pointer closure by element type, then ApplyToArray supplies the address
 * and length. Shared generators are cached per (device id, RngType) and handed out by Get; the
 * native handle is released in Dispose.
 */
using System;
using System.Threading;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea.cuRAND
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class Generator : DisposableObject
    {
        /// <summary>
        /// Fixed at construction and reported by Type.
        /// </summary>
        internal RngType rngType;
        /// <summary>
        /// Null for a CPU generator; Evaluate, Dispose and ApplyToArray each branch on whether it
        /// is present.
        /// </summary>
        internal FSharpOption<Gpu> gpuOpt;
        /// <summary>
        /// Evaluated at most once, on the first read of IsAvailable.
        /// </summary>
        internal static Lazy<bool> availability;
        /// <summary>
        /// Kept only when the generator was created from a Stream; null otherwise.
        /// </summary>
        internal FSharpOption<Stream> streamOpt;

        /// <summary>
        /// Fails through FailStaticInit if static initialization has not yet advanced past the
        /// required stage; otherwise it returns the cached availability result.
        /// </summary>
        public static bool IsAvailable
        	{get
        		{if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(17700)) LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        		return availability.Value;}}

        /// <summary>
        /// Publishes an embedded start value to CuRandRuntime before any member of this class is
        /// used.
        /// </summary>
        static Generator()
            {CuRandRuntime.InitState = EmbeddedData.ReadInt32(17756);}

        /// <summary>
        /// No Gpu makes a CPU generator. With a stream, the generator is bound to it at once.
        /// </summary>
        internal Generator(FSharpOption<Gpu> gpuOpt, FSharpOption<Stream> streamOpt, RngType rngType)
        	{this.gpuOpt = gpuOpt;
        	this.streamOpt = streamOpt;
        	this.rngType = rngType;
        	// Going through Evaluate means a GPU generator creates its handle inside Gpu.Eval,
        	// while a CPU generator creates it on the calling thread. The first item of the
        	// returned tuple marks a GPU generator; the second is the native handle.
        	var created = Evaluate<Tuple<bool, nint>>(new CuRandRuntime.HandleProbe(this));
        	isGpu = created.Item1;
        	isCpu = !created.Item1;
        	handle = created.Item2;
        	// Runs only after handle and the isGpu/isCpu flags are stored, so the scheduled
        	// assignment sees a fully set-up generator; without a stream nothing is scheduled.
        	if (streamOpt != null) CuRandRuntime.ScheduleStreamAssignment(this, streamOpt.Value, null);}
        /// <summary>
        /// isGpu and isCpu are always opposite, since both come from the same probe result.
        /// </summary>
        internal bool isGpu;
        internal nint handle;
        internal bool isCpu;

        /// <summary>
        /// Native release is skipped when handle equals the embedded sentinel value. Any exception
        /// from release is swallowed, so disposal always reaches base.Dispose.
        /// </summary>
        public override void Dispose(bool disposing)
        	{if (handle != EmbeddedData.ReadInt64(17704))
        		{try
        			{var expr = gpuOpt;
        			// A GPU generator releases its handle through a closure run under the Gpu; a
        			// CPU generator calls the destroy function directly.
        			if (expr != null)
        				{var gpu = expr;
        				gpu.Value.Eval<Unit>(new CuRandRuntime.ReportStatusClosure(this));}
        			else
        				{var status = Interop.DestroyGenerator.Value.Invoke(handle);
        				// A failed destroy status is only written to standard output as a
        				// formatted line and is not thrown.
        				if (status != Status.SUCCESS)
        					{var fmt = new PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit, Status>(StringPool.ReadString(23370));
        					PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Status, Unit>>(System.Console.Out, fmt).Invoke(status);}}}
        		catch (Exception)
        			{}}
        	// Keeps the Gpu object reachable until release has finished, so it cannot be collected
        	// partway through disposal.
        	if (gpuOpt != null) System.GC.KeepAlive(gpuOpt.Value);
        	base.Dispose(disposing);}

        /// <summary>
        /// Each Create* call builds a new, uncached generator that the caller owns and must
        /// dispose.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public static Generator CreateCpu(RngType rngType)
        	{return new Generator(null, null, rngType);}

        [GpuManagedHostAccess(false, false)]
        public static Generator CreateGpu(Gpu gpu, RngType rngType)
        	{return new Generator(FSharpOption<Gpu>.Some(gpu), null, rngType);}

        /// <summary>
        /// The stream's own Gpu is used, so the generator and the stream always belong to the same
        /// device.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public static Generator CreateGpu(Stream stream, RngType rngType)
        	{return new Generator(FSharpOption<Gpu>.Some(stream.Gpu), FSharpOption<Stream>.Some(stream), rngType);}

        /// <summary>
        /// Keyed by (device id, RngType), so each device gets one shared generator per type;
        /// Get(RngType) uses a fixed embedded id for its CPU entries.
        /// </summary>
        internal static ConcurrentDictionary<Tuple<int, RngType>, Generator> cache;
        internal static int initState;

        /// <summary>
        /// On concurrent first calls for the same key, ConcurrentDictionary may run the factory
        /// more than once, but only one generator is stored and the same instance is returned to
        /// every caller.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public static Generator Get(Gpu gpu, RngType rngType)
        	{var deviceId = gpu.Device.deviceId;
        	var key = new Tuple<int, RngType>(deviceId, rngType);
        	// The static-initialization check comes after the key is built but before the cache is
        	// touched, since cache is set up during that initialization.
        	if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(17712)) LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        	return cache.GetOrAdd(key, new Func<Tuple<int, RngType>, Generator>(new CuRandRuntime.GeneratorFactory(gpu, rngType).CreateGeneratorForKey));}

        [GpuManagedHostAccess(false, false)]
        public static Generator Get(RngType rngType)
        	{var key = new Tuple<int, RngType>(EmbeddedData.ReadInt32(17716), rngType);
        	if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(17720)) LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        	return cache.GetOrAdd(key, new Func<Tuple<int, RngType>, Generator>(new CuRandRuntime.GeneratorFactoryNoGpu(rngType).CreateGeneratorForKeyNoGpu));}

        [GpuManagedHostAccess(false, false)]
        public nint Handle
        	{get
        		{return handle;}}

        [GpuManagedHostAccess(false, false)]
        public RngType Type
        	{get
        		{return rngType;}}

        [GpuManagedHostAccess(false, false)]
        public bool IsGpu
        	{get
        		{return isGpu;}}

        [GpuManagedHostAccess(false, false)]
        public bool IsCpu
        	{get
        		{return isCpu;}}

        /// <summary>
        /// Like every setter below, it only packs its argument into a closure and leaves it to
        /// Evaluate to run the closure on the right side.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void SetPseudoRandomGeneratorSeed(ulong seed)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.SeedClosure(this, seed));}

        [GpuManagedHostAccess(false, false)]
        public void SetGeneratorOffset(ulong offset)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.OffsetClosure(this, offset));}

        [GpuManagedHostAccess(false, false)]
        public void SetGeneratorOrdering(Ordering order)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.OrderingClosure(this, order));}

        [GpuManagedHostAccess(false, false)]
        public void SetQuasiRandomGeneratorDimensions(uint numDimensions)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.DimensionsClosure(this, numDimensions));}

        [GpuManagedHostAccess(false, false)]
        public void GenerateSeeds()
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.ResetClosure(this));}

        /// <summary>
        /// num counts elements, not bytes; outputPtr must already point to at least that many
        /// elements.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Generate(deviceptr<uint> outputPtr, ulong num)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateRawClosure(this, outputPtr, num));}

        [GpuManagedHostAccess(false, false)]
        public void Generate(deviceptr<ulong> outputPtr, ulong num)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateRawLongClosure(this, outputPtr, num));}

        /// <summary>
        /// Accepts only uint or ulong arrays. For any other element type, a closure is still built
        /// and passed on, so the error is raised only when ApplyToArray invokes it.
        /// </summary>
        [GpuManaged]
        public void Generate(Array output)
        	{var gen = this;
        	// Read before any work starts: inside a managed region the host copy is not
        	// synchronised after the fill.
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(uint))) f = new CuRandRuntime.RawPointerClosure(this);
        	else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(ulong))) f = new CuRandRuntime.RawPointerLongClosure(this);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.RawPointerFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23421)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.RawPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        [GpuManagedHostAccess(false, false)]
        public void GenerateUniform(deviceptr<float> outputPtr, ulong num)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateUniformSingleClosure(this, outputPtr, num));}

        [GpuManagedHostAccess(false, false)]
        public void GenerateUniform(deviceptr<double> outputPtr, ulong num)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateUniformDoubleClosure(this, outputPtr, num));}

        /// <summary>
        /// float and double arrays are accepted; any other element type fails when the fill runs.
        /// </summary>
        [GpuManaged]
        public void GenerateUniform(Array output)
        	{var gen = this;
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(float))) f = new CuRandRuntime.UniformSinglePointerClosure(this);
        	else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(double))) f = new CuRandRuntime.UniformDoublePointerClosure(this);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.UniformFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23559)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.UniformPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        [GpuManagedHostAccess(false, false)]
        public void GenerateNormal(deviceptr<float> outputPtr, ulong num, float mean, float stddev)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateNormalSingleClosure(this, outputPtr, num, mean, stddev));}

        [GpuManagedHostAccess(false, false)]
        public void GenerateNormal(deviceptr<double> outputPtr, ulong num, double mean, double stddev)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateNormalDoubleClosure(this, outputPtr, num, mean, stddev));}

        /// <summary>
        /// mean and stddev arrive as double and are captured by the chosen closure for both float
        /// and double arrays.
        /// </summary>
        [GpuManaged]
        public void GenerateNormal(Array output, double mean, double stddev)
        	{var gen = this;
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(float))) f = new CuRandRuntime.NormalSinglePointerClosure(this, mean, stddev);
        	else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(double))) f = new CuRandRuntime.NormalDoublePointerClosure(this, mean, stddev);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.NormalFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23559)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.NormalPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        [GpuManagedHostAccess(false, false)]
        public void GenerateLogNormal(deviceptr<float> outputPtr, ulong num, float mean, float stddev)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateLogNormalSingleClosure(this, outputPtr, num, mean, stddev));}

        [GpuManagedHostAccess(false, false)]
        public void GenerateLogNormal(deviceptr<double> outputPtr, ulong num, double mean, double stddev)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GenerateLogNormalDoubleClosure(this, outputPtr, num, mean, stddev));}

        [GpuManaged]
        public void GenerateLogNormal(Array output, double mean, double stddev)
        	{var gen = this;
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(float))) f = new CuRandRuntime.LogNormalSinglePointerClosure(this, mean, stddev);
        	else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(double))) f = new CuRandRuntime.LogNormalDoublePointerClosure(this, mean, stddev);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.LogNormalFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23559)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.LogNormalPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        [GpuManagedHostAccess(false, false)]
        public void GeneratePoisson(deviceptr<uint> outputPtr, ulong num, double lambda)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GeneratePoissonClosure(this, outputPtr, num, lambda));}

        /// <summary>
        /// Only uint arrays are accepted, matching the uint pointer overload.
        /// </summary>
        [GpuManaged]
        public void GeneratePoisson(Array output, double lambda)
        	{var gen = this;
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(uint))) f = new CuRandRuntime.PoissonPointerClosure(this, lambda);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.PoissonFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23697)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.PoissonPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        /// <summary>
        /// Same as the overload above, with the Method value also passed through to the closure.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void GeneratePoisson(deviceptr<uint> outputPtr, ulong num, double lambda, Method mth)
        	{var gen = this;
        	gen.Evaluate<Unit>(new CuRandRuntime.GeneratePoissonMethodClosure(this, outputPtr, num, lambda, mth));}

        [GpuManaged]
        public void GeneratePoisson(Array output, double lambda, Method mth)
        	{var gen = this;
        	var manageImplicit = GlobalImplicitMemoryTracker.GetInManagedFlag();
        	var array = output;
        	var etype = output.GetType().GetElementType();
        	FSharpFunc<nint, FSharpFunc<long, Unit>> f;
        	if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(etype, typeof(uint))) f = new CuRandRuntime.PoissonMethodPointerClosure(this, lambda, mth);
        	else
        		{var fmt = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, FSharpFunc<long, Unit>>, FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>>(new CuRandRuntime.PoissonMethodFailClosure(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<nint, FSharpFunc<long, Unit>>>, Unit, string, FSharpFunc<nint, FSharpFunc<long, Unit>>, Type>(StringPool.ReadString(23697)));
        		var f1 = fmt.Invoke(etype);
        		f = new CuRandRuntime.PoissonMethodPointerCurryClosure(f1);}
        	gen.ApplyToArray(manageImplicit, array, f);}

        /// <summary>
        /// With no Gpu the closure runs at once on the calling thread, given null as its unit
        /// argument; otherwise Gpu.Eval runs it and its result is returned unchanged.
        /// </summary>
        internal T Evaluate<T>(FSharpFunc<Unit, T> func)
        	{var expr = gpuOpt;
        	if (expr == null)
        		{return func.Invoke(null);}
        	var gpu = expr;
        	return gpu.Value.Eval<T>(func);}

        /// <summary>
        /// Fills every element of array. A GPU generator writes the array's device memory and,
        /// outside a managed region, the host copy is brought up to date afterwards; a CPU
        /// generator writes the pinned array in place.
        /// </summary>
        internal void ApplyToArray(bool manageImplicit, Array array, FSharpFunc<nint, FSharpFunc<long, Unit>> f)
        	{if (gpuOpt != null)
        		{var memory = gpuOpt.Value.ArrayGetMemory(array, false, true);
        		Evaluate<Unit>(new CuRandRuntime.ArrayFillClosure(array, f, memory));
        		if (!manageImplicit) GlobalImplicitMemoryTracker.HostReadWriteBarrier(array);}
        	else
        		{var pin = System.Runtime.InteropServices.GCHandle.Alloc(array, System.Runtime.InteropServices.GCHandleType.Pinned);
        		try {FSharpFunc<nint, long>.InvokeFast<Unit>(f, pin.AddrOfPinnedObject(), array.LongLength);}
        		finally {pin.Free();}}}
    }
}
