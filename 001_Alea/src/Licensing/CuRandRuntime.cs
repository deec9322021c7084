/*
 * Wraps a native random-number library for Alea generators. Lazily built delegate tables and a
 * static constructor prepare shared Generator state: an availability probe, an init-state flag and
 * a cache keyed by an int and an RngType. Each nested F# function object captures a Generator, or
 * the values one call needs, and makes one native call with the generator's native handle. Setting
 * and generating closures read @this.handle, so they need that handle to exist already;
 * HandleProbe creates it. Pointer-taking generators come in groups: a two-argument closure, a
 * curried wrapper, a length wrapper and a closure that always throws, and ArrayFillClosure or
 * MemoryFillClosure feed any of them a buffer address and an element count.
 */
namespace Licensing
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using Alea;
    using Alea.cuRAND;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;

    internal static partial class CuRandRuntime
    {
        /// <summary>
        /// Each of these fields holds a Lazy whose factory runs only on the first read of Value;
        /// the delegate it builds is kept for later reads. The delegate's parameter types must
        /// match those of the factory passed to LazyExtensions.Create.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, RngType, Status>> CreateGeneratorLazy = LazyExtensions.Create<Func<IntPtr, RngType, Status>>(new Interop.CreateGeneratorFactory());
        internal static readonly Lazy<Func<IntPtr, RngType, Status>> CreateGeneratorHostLazy = LazyExtensions.Create<Func<IntPtr, RngType, Status>>(new Interop.CreateHostGeneratorFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> DestroyGeneratorLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.DestroyGeneratorFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> GetVersionLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.GenerateSeedsFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, Status>> SetStreamLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, Status>>(new Interop.SetStreamFactory());
        internal static readonly Lazy<Func<IntPtr, ulong, Status>> SetSeedLazy = LazyExtensions.Create<Func<IntPtr, ulong, Status>>(new Interop.SetSeedFactory());
        internal static readonly Lazy<Func<IntPtr, ulong, Status>> SetOffsetLazy = LazyExtensions.Create<Func<IntPtr, ulong, Status>>(new Interop.SetOffsetFactory());
        internal static readonly Lazy<Func<IntPtr, Ordering, Status>> SetOrderingLazy = LazyExtensions.Create<Func<IntPtr, Ordering, Status>>(new Interop.SetOrderingFactory());
        internal static readonly Lazy<Func<IntPtr, uint, Status>> SetDimensionsLazy = LazyExtensions.Create<Func<IntPtr, uint, Status>>(new Interop.SetDimensionsFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, Status>> GenerateRawLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, Status>>(new Interop.GenerateUniformFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, Status>> GenerateRawLongLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, Status>>(new Interop.GenerateBitsFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, Status>> GenerateUIntLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, Status>>(new Interop.GenerateUniformIntsFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, Status>> GenerateULongLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, Status>>(new Interop.GenerateUniformBytesFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, float, float, Status>> GenerateUniformSingleLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, float, float, Status>>(new Interop.GenerateNormalSingleFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, double, double, Status>> GenerateUniformDoubleLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, double, double, Status>>(new Interop.GenerateNormalDoubleFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, float, float, Status>> GenerateNormalSingleLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, float, float, Status>>(new Interop.GenerateLogNormalSingleFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, double, double, Status>> GenerateNormalDoubleLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, double, double, Status>>(new Interop.GenerateLogNormalDoubleFactory());
        /// <summary>
        /// Unlike the handle-first delegates around it, this delegate takes a double first and an
        /// IntPtr second; Func arguments are positional, so callers must keep that order.
        /// </summary>
        internal static readonly Lazy<Func<double, IntPtr, Status>> SetScalarLazy = LazyExtensions.Create<Func<double, IntPtr, Status>>(new Interop.CreatePoissonDistributionFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> ResetLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.DestroyDistributionFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, double, Status>> GeneratePoissonLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, double, Status>>(new Interop.GeneratePoissonFactory());
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, double, Method, Status>> GeneratePoissonMethodLazy = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, double, Method, Status>>(new Interop.GeneratePoissonMethodFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> GetStatusLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.DestroyDiscreteDistributionFactory());
        internal static readonly Lazy<Func<IntPtr, DirectionVectorSet, Status>> SetDirectionVectorsLazy = LazyExtensions.Create<Func<IntPtr, DirectionVectorSet, Status>>(new Interop.SetDirectionVectorsFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> GetDefaultLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.ResetGeneratorFactory());
        internal static readonly Lazy<Func<IntPtr, DirectionVectorSet, Status>> SetQuasiDirectionLazy = LazyExtensions.Create<Func<IntPtr, DirectionVectorSet, Status>>(new Interop.CreateSobolDirectionsFactory());
        internal static readonly Lazy<Func<IntPtr, Status>> CleanupLazy = LazyExtensions.Create<Func<IntPtr, Status>>(new Interop.ReleaseGeneratorStateFactory());
        internal static int InitState;

        /// <summary>
        /// Runs once, before the first use of any static member of CuRandRuntime. Wrapping the
        /// availability check in a Lazy means no device is touched here; the check runs only when
        /// Generator.availability.Value is first read.
        /// </summary>
        static CuRandRuntime()
        {
            Generator.availability = LazyExtensions.Create<bool>(new IsGpuAvailable());
            // The two Volatile.Write calls bracket the cache assignment. A volatile write is not
            // moved ahead of earlier writes, so a thread that sees the second initState value
            // through a volatile read also sees the cache. Both values are read from embedded
            // data.
            Volatile.Write(ref Generator.initState, EmbeddedData.ReadInt32(45188));
            Generator.cache = new ConcurrentDictionary<Tuple<int, RngType>, Generator>();
            Volatile.Write(ref Generator.initState, EmbeddedData.ReadInt32(45192));
        }

        /// <summary>
        /// Builds a Generator bound to the given Gpu by wrapping it in Some, with a null second
        /// constructor argument. The result depends only on rngType and gpu.
        /// </summary>
        internal static Generator CreateGenerator<TKey>(RngType rngType, Gpu gpu, TKey key)
        {
            return new Generator(FSharpOption<Gpu>.Some(gpu), null, rngType);
        }

        /// <summary>
        /// The native set-stream call and the streamOpt update are packed into one closure and
        /// handed to the generator's Evaluate, so they run as one unit of work. The Unit parameter
        /// is there only to fit an F# unit-taking call shape.
        /// </summary>
        internal static void ScheduleStreamAssignment(Generator generator, Stream stream, Unit unit)
        {
            generator.Evaluate<Unit>(new StreamSetClosure(generator, stream));
        }

        /// <summary>
        /// Takes the same route as the stream assignment, with StreamClearClosure. The scheduled
        /// work detaches the native stream and clears streamOpt; it does not destroy the native
        /// generator, which ReportStatusClosure does.
        /// </summary>
        internal static void ScheduleGeneratorClose(Generator generator, Unit unit)
        {
            generator.Evaluate<Unit>(new StreamClearClosure(generator));
        }

        internal partial class HandleProbe : FSharpFunc<Unit, Tuple<bool, IntPtr>>
        {
            /// <summary>
            /// The Generator whose gpuOpt and rngType decide which native creation call is made.
            /// </summary>
            public Generator @this;

            internal HandleProbe(Generator generator)
            {
                this.@this = generator;
            }

            /// <summary>
            /// Creates the native generator: a device generator when the Generator has a Gpu (this
            /// then runs inside that Gpu's evaluation), a host generator otherwise. Returns whether
            /// it is a device generator, and its handle.
            /// </summary>
            public override unsafe Tuple<bool, IntPtr> Invoke(Unit unit)
            {
                // A null gpuOpt is the F# None value, so a Generator built without a Gpu, as
                // GeneratorFactoryNoGpu builds it, takes the host branch.
                bool isGpu = this.@this.gpuOpt != null;
                IntPtr handle = IntPtr.Zero;
                Lazy<Func<IntPtr, RngType, Status>> create = isGpu ? Interop.CreateGenerator : Interop.CreateHostGenerator;
                // handle is a stack local, so its address can be passed without pinning. The
                // native create call writes the new handle there, and its status goes to
                // Interop.curandSafeCall before the tuple is built. handle starts as IntPtr.Zero,
                // and that is what is returned if nothing is written.
                Interop.curandSafeCall(create.Value.Invoke(new IntPtr(&handle), this.@this.rngType));
                return new Tuple<bool, IntPtr>(isGpu, handle);
            }
        }

        internal partial class AvailabilityCheck : FSharpFunc<Unit, bool>
        {
            internal AvailabilityCheck()
            {
            }

            /// <summary>
            /// The library is usable when its version can be read.
            /// </summary>
            public override unsafe bool Invoke(Unit unit)
            {
                // Only the status decides the result; the int just gives the native call a place
                // to write.
                int version = 0;
                // This check compares the status itself instead of passing it to
                // Interop.curandSafeCall, so a library that answers with an error status gives
                // false.
                return Interop.GenerateSeeds.Value.Invoke(new IntPtr(&version)) == Status.SUCCESS;
            }
        }

        internal class IsGpuAvailable : FSharpFunc<Unit, bool>
        {
            internal IsGpuAvailable()
            {
            }

            /// <summary>
            /// Runs AvailabilityCheck through Eval on the Gpu for the default device's id, so the
            /// native check happens inside that Gpu's evaluation.
            /// </summary>
            public override bool Invoke(Unit unit)
            {
                bool available;
                try
                {
                    Device device = Device.Default;
                    available = Gpu.Get(device.deviceId).Eval<bool>(new AvailabilityCheck());
                }
                catch (Exception)
                {
                    // Any exception from reading Device.Default, from Gpu.Get or from the check
                    // itself is caught here, and the result falls back to a fixed value read from
                    // embedded data, where non-zero means available.
                    available = EmbeddedData.ReadInt32(45224) != 0;
                }
                return available;
            }
        }

        /// <summary>
        /// Destroys the generator's native handle through Interop.DestroyGenerator and reports a
        /// failure instead of raising it.
        /// </summary>
        internal class ReportStatusClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;

            internal ReportStatusClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(Unit unit)
            {
                // The status is checked here directly rather than through Interop.curandSafeCall,
                // so a failed destroy does not throw from this closure.
                Status status = Interop.DestroyGenerator.Value.Invoke(this.@this.handle);
                if (status != Status.SUCCESS)
                {
                    // The F# printf format comes from the string pool and takes one Status
                    // argument. The resulting line is written to Console.Out, and the printer's
                    // unit result is returned.
                    PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit> format = new PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit, Status>(StringPool.ReadString(23370));
                    return PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Status, Unit>>(Console.Out, format).Invoke(status);
                }
                // null is how the F# unit value is represented, so it is the normal return on
                // success.
                return null;
            }
        }

        /// <summary>
        /// Holds the Gpu and RngType so CreateGeneratorForKey can serve as a Func&lt;Tuple&lt;int,
        /// RngType&gt;, Generator&gt;, the value-factory shape for the Generator cache's key type.
        /// If it is passed to ConcurrentDictionary.GetOrAdd, it may run more than once for one key
        /// when threads race, and only one of the resulting Generators is kept.
        /// </summary>
        internal sealed class GeneratorFactory
        {
            public Gpu gpu;
            public RngType rngType;

            public GeneratorFactory(Gpu gpu, RngType rngType)
            {
                this.gpu = gpu;
                this.rngType = rngType;
            }

            internal Generator CreateGeneratorForKey(Tuple<int, RngType> key)
            {
                // The key is forwarded only to fill CreateGenerator's type parameter; the
                // Generator is built from the captured rngType and gpu.
                return CuRandRuntime.CreateGenerator<Tuple<int, RngType>>(rngType, gpu, key);
            }
        }

        /// <summary>
        /// Counterpart of GeneratorFactory for Generators without a Gpu. It passes no Gpu option,
        /// so HandleProbe will later choose the host creation call for the Generator it builds.
        /// </summary>
        internal sealed class GeneratorFactoryNoGpu
        {
            public RngType rngType;

            public GeneratorFactoryNoGpu(RngType rngType)
            {
                this.rngType = rngType;
            }

            internal Generator CreateGeneratorForKeyNoGpu(Tuple<int, RngType> key)
            {
                return new Generator(null, null, rngType);
            }
        }

        /// <summary>
        /// Points the generator at a stream and records it. This is the work
        /// ScheduleStreamAssignment hands to Evaluate.
        /// </summary>
        internal class StreamSetClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public Stream stream;

            internal StreamSetClosure(Generator generator, Stream stream)
            {
                this.@this = generator;
                this.stream = stream;
            }

            public override Unit Invoke(Unit unit)
            {
                // The native call comes first and the status goes to Interop.curandSafeCall.
                // streamOpt is written only after that call has returned.
                Interop.curandSafeCall(Interop.SetStream.Value.Invoke(this.@this.handle, stream.Handle));
                // Keeping the Stream object in streamOpt lets other code see which stream the
                // native generator was given.
                this.@this.streamOpt = FSharpOption<Stream>.Some(stream);
                return null;
            }
        }

        /// <summary>
        /// Detaches the generator from its stream. This is the work ScheduleGeneratorClose hands to
        /// Evaluate.
        /// </summary>
        internal class StreamClearClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;

            internal StreamClearClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(Unit unit)
            {
                // The stream handle passed here is a fixed value read from embedded data, not the
                // handle of any Stream object.
                Interop.curandSafeCall(Interop.SetStream.Value.Invoke(this.@this.handle, new IntPtr(EmbeddedData.ReadInt64(45228))));
                // null is the F# None value, so after this the generator reports no stream.
                this.@this.streamOpt = null;
                return null;
            }
        }

        /// <summary>
        /// Sets the native seed from the full 64-bit value, passed unchanged.
        /// </summary>
        internal class SeedClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public ulong seed;

            internal SeedClosure(Generator generator, ulong seed)
            {
                this.@this = generator;
                this.seed = seed;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.SetSeed.Value.Invoke(this.@this.handle, seed));
                return null;
            }
        }

        /// <summary>
        /// Passes the 64-bit offset unchanged to the native set-offset call on this generator's
        /// handle.
        /// </summary>
        internal class OffsetClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public ulong offset;

            internal OffsetClosure(Generator generator, ulong offset)
            {
                this.@this = generator;
                this.offset = offset;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.SetOffset.Value.Invoke(this.@this.handle, offset));
                return null;
            }
        }

        /// <summary>
        /// Passes the Ordering value unchanged to the native set-ordering call; which values the
        /// native side accepts is decided by Interop.curandSafeCall's handling of the returned
        /// status.
        /// </summary>
        internal class OrderingClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public Ordering order;

            internal OrderingClosure(Generator generator, Ordering order)
            {
                this.@this = generator;
                this.order = order;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.SetOrdering.Value.Invoke(this.@this.handle, order));
                return null;
            }
        }

        /// <summary>
        /// Passes the dimension count unchanged to the native set-dimensions call on this
        /// generator's handle.
        /// </summary>
        internal class DimensionsClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public uint numDimensions;

            internal DimensionsClosure(Generator generator, uint numDimensions)
            {
                this.@this = generator;
                this.numDimensions = numDimensions;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.SetDimensions.Value.Invoke(this.@this.handle, numDimensions));
                return null;
            }
        }

        /// <summary>
        /// Passes only the generator's handle to Interop.DestroyDiscreteDistribution; it takes no
        /// other argument.
        /// </summary>
        internal class ResetClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;

            internal ResetClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.DestroyDiscreteDistribution.Value.Invoke(this.@this.handle));
                return null;
            }
        }

        /// <summary>
        /// Fills a device buffer of uint with num values through Interop.GenerateUniform. It is the
        /// deviceptr form; RawPointerClosure does the same work for a plain address.
        /// </summary>
        internal class GenerateRawClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<uint> outputPtr;
            public ulong num;

            internal GenerateRawClosure(Generator generator, deviceptr<uint> outputPtr, ulong num)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
            }

            public override Unit Invoke(Unit unit)
            {
                // The count goes through long to IntPtr. For example, num = 1000 becomes IntPtr
                // 1000. A ulong above long.MaxValue turns negative in the unchecked cast, and in a
                // 32-bit process new IntPtr(long) throws OverflowException for counts above
                // int.MaxValue.
                Interop.curandSafeCall(Interop.GenerateUniform.Value.Invoke(this.@this.handle, outputPtr.handle, new IntPtr((long)num)));
                return null;
            }
        }

        /// <summary>
        /// Same as GenerateRawClosure, but for a ulong buffer and through Interop.GenerateBits.
        /// </summary>
        internal class GenerateRawLongClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<ulong> outputPtr;
            public ulong num;

            internal GenerateRawLongClosure(Generator generator, deviceptr<ulong> outputPtr, ulong num)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.GenerateBits.Value.Invoke(this.@this.handle, outputPtr.handle, new IntPtr((long)num)));
                return null;
            }
        }

        /// <summary>
        /// Two-argument F# function: FSharpFunc.InvokeFast calls this Invoke directly with both
        /// arguments, and a one-argument Invoke yields a partial application that waits for the
        /// length.
        /// </summary>
        internal class RawPointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;

            internal RawPointerClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(IntPtr ptr, long length)
            {
                // length is the element count, not a byte count, and goes straight to IntPtr. The
                // same 32-bit overflow rule as GenerateRawClosure applies.
                Interop.curandSafeCall(Interop.GenerateUniform.Value.Invoke(this.@this.handle, ptr, new IntPtr(length)));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GenerateRawLongClosure: it writes through Interop.GenerateBits to
        /// whatever address the caller passes.
        /// </summary>
        internal class RawPointerLongClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;

            internal RawPointerLongClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.GenerateBits.Value.Invoke(this.@this.handle, ptr, new IntPtr(length)));
                return null;
            }
        }

        /// <summary>
        /// Has the same curried shape as the pointer closures once given a message, so it can stand
        /// where a generator function is expected. Applying it to any message throws at once.
        /// </summary>
        internal class RawPointerFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal RawPointerFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards the length to the partially applied function it wraps and returns that
        /// function's result unchanged.
        /// </summary>
        internal class RawLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal RawLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter: it applies the inner function to the pointer and wraps the partial
        /// result in RawLengthClosure. Calling it with a pointer and then a length gives the same
        /// result as calling the inner function with both.
        /// </summary>
        internal class RawPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal RawPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                // When Inner is one of the two-argument pointer closures, this one-argument call
                // returns a closure that holds ptr until the length arrives.
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new RawLengthClosure(applied);
            }
        }

        /// <summary>
        /// deviceptr form for float buffers; the call goes to Interop.GenerateUniformInts with the
        /// buffer's handle and num.
        /// </summary>
        internal class GenerateUniformSingleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<float> outputPtr;
            public ulong num;

            internal GenerateUniformSingleClosure(Generator generator, deviceptr<float> outputPtr, ulong num)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.GenerateUniformInts.Value.Invoke(this.@this.handle, outputPtr.handle, new IntPtr((long)num)));
                return null;
            }
        }

        /// <summary>
        /// deviceptr form for double buffers; the call goes to Interop.GenerateUniformBytes with
        /// the buffer's handle and num.
        /// </summary>
        internal class GenerateUniformDoubleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<double> outputPtr;
            public ulong num;

            internal GenerateUniformDoubleClosure(Generator generator, deviceptr<double> outputPtr, ulong num)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
            }

            public override Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.GenerateUniformBytes.Value.Invoke(this.@this.handle, outputPtr.handle, new IntPtr((long)num)));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GenerateUniformSingleClosure, taking an address and an element count.
        /// </summary>
        internal class UniformSinglePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;

            internal UniformSinglePointerClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.GenerateUniformInts.Value.Invoke(this.@this.handle, ptr, new IntPtr(length)));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GenerateUniformDoubleClosure, taking an address and an element count.
        /// </summary>
        internal class UniformDoublePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;

            internal UniformDoublePointerClosure(Generator generator)
            {
                this.@this = generator;
            }

            public override Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.GenerateUniformBytes.Value.Invoke(this.@this.handle, ptr, new IntPtr(length)));
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception carrying the message as soon as it is applied, so it never returns a
        /// function.
        /// </summary>
        internal class UniformFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal UniformFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards the length to the wrapped partial application, as RawLengthClosure does for the
        /// raw family.
        /// </summary>
        internal class UniformLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal UniformLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter for the uniform family; after the pointer it returns a
        /// UniformLengthClosure around the inner function's partial result.
        /// </summary>
        internal class UniformPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal UniformPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new UniformLengthClosure(applied);
            }
        }

        /// <summary>
        /// Normal-distribution fill of a float device buffer with num values, using the given mean
        /// and stddev.
        /// </summary>
        internal class GenerateNormalSingleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<float> outputPtr;
            public ulong num;
            public float mean;
            public float stddev;

            internal GenerateNormalSingleClosure(Generator generator, deviceptr<float> outputPtr, ulong num, float mean, float stddev)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // The device pointer's handle is turned into a typed float* with ToPointer. This
                // is why the method is unsafe, and the native call receives the typed pointer
                // rather than an IntPtr.
                Interop.curandSafeCall(Interop.curandGenerateNormal(this.@this.handle, (float*)outputPtr.handle.ToPointer(), new IntPtr((long)num), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Double-precision counterpart of GenerateNormalSingleClosure, with double mean and stddev
        /// passed unchanged.
        /// </summary>
        internal class GenerateNormalDoubleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<double> outputPtr;
            public ulong num;
            public double mean;
            public double stddev;

            internal GenerateNormalDoubleClosure(Generator generator, deviceptr<double> outputPtr, ulong num, double mean, double stddev)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.curandGenerateNormalDouble(this.@this.handle, (double*)outputPtr.handle.ToPointer(), new IntPtr((long)num), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Keeps mean and stddev as double even though it fills float buffers.
        /// </summary>
        internal class NormalSinglePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double mean;
            public double stddev;

            internal NormalSinglePointerClosure(Generator generator, double mean, double stddev)
            {
                this.@this = generator;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(IntPtr ptr, long length)
            {
                // Both parameters are narrowed to float at call time. For example, a mean of 0.1
                // reaches the native side as the nearest float, 0.100000001490116..., and values
                // beyond float range become infinity.
                Interop.curandSafeCall(Interop.curandGenerateNormal(this.@this.handle, (float*)ptr.ToPointer(), new IntPtr(length), (float)mean, (float)stddev));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GenerateNormalDoubleClosure; the address is cast to double* and mean and
        /// stddev pass unchanged.
        /// </summary>
        internal class NormalDoublePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double mean;
            public double stddev;

            internal NormalDoublePointerClosure(Generator generator, double mean, double stddev)
            {
                this.@this = generator;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.curandGenerateNormalDouble(this.@this.handle, (double*)ptr.ToPointer(), new IntPtr(length), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception with the message when applied, for use where a normal generator
        /// function is expected.
        /// </summary>
        internal class NormalFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal NormalFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Passes the length to the wrapped partial application and returns its unit result.
        /// </summary>
        internal class NormalLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal NormalLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter for the normal family; after the pointer it returns a
        /// NormalLengthClosure around the inner function's partial result.
        /// </summary>
        internal class NormalPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal NormalPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new NormalLengthClosure(applied);
            }
        }

        /// <summary>
        /// Log-normal fill of a float device buffer. mean and stddev are passed as the native call
        /// takes them, and num goes through the same long and IntPtr conversion as the other fills.
        /// </summary>
        internal class GenerateLogNormalSingleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<float> outputPtr;
            public ulong num;
            public float mean;
            public float stddev;

            internal GenerateLogNormalSingleClosure(Generator generator, deviceptr<float> outputPtr, ulong num, float mean, float stddev)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // As with the normal fill, the handle becomes a typed float* through ToPointer
                // before the native call.
                Interop.curandSafeCall(Interop.curandGenerateLogNormal(this.@this.handle, (float*)outputPtr.handle.ToPointer(), new IntPtr((long)num), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Double-precision log-normal fill of a device buffer, with double parameters passed
        /// unchanged.
        /// </summary>
        internal class GenerateLogNormalDoubleClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<double> outputPtr;
            public ulong num;
            public double mean;
            public double stddev;

            internal GenerateLogNormalDoubleClosure(Generator generator, deviceptr<double> outputPtr, ulong num, double mean, double stddev)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.curandSafeCall(Interop.curandGenerateLogNormalDouble(this.@this.handle, (double*)outputPtr.handle.ToPointer(), new IntPtr((long)num), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Stores double parameters but fills float buffers, so mean and stddev are narrowed to
        /// float when called, as in NormalSinglePointerClosure.
        /// </summary>
        internal class LogNormalSinglePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double mean;
            public double stddev;

            internal LogNormalSinglePointerClosure(Generator generator, double mean, double stddev)
            {
                this.@this = generator;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(IntPtr ptr, long length)
            {
                // The (float) casts lose precision beyond about seven significant digits. A mean
                // of 1.23456789 arrives as roughly 1.2345679.
                Interop.curandSafeCall(Interop.curandGenerateLogNormal(this.@this.handle, (float*)ptr.ToPointer(), new IntPtr(length), (float)mean, (float)stddev));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GenerateLogNormalDoubleClosure; the address is cast to double* with no
        /// narrowing of the parameters.
        /// </summary>
        internal class LogNormalDoublePointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double mean;
            public double stddev;

            internal LogNormalDoublePointerClosure(Generator generator, double mean, double stddev)
            {
                this.@this = generator;
                this.mean = mean;
                this.stddev = stddev;
            }

            public override unsafe Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.curandGenerateLogNormalDouble(this.@this.handle, (double*)ptr.ToPointer(), new IntPtr(length), mean, stddev));
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception with the message when applied, for the log-normal family.
        /// </summary>
        internal class LogNormalFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal LogNormalFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards the length to the wrapped partial application of a log-normal pointer closure.
        /// </summary>
        internal class LogNormalLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal LogNormalLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter for the log-normal family; after the pointer it returns a
        /// LogNormalLengthClosure around the inner function's partial result.
        /// </summary>
        internal class LogNormalPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal LogNormalPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new LogNormalLengthClosure(applied);
            }
        }

        /// <summary>
        /// Poisson fill of a uint device buffer with num values for the given lambda, through
        /// Interop.GeneratePoisson.
        /// </summary>
        internal class GeneratePoissonClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<uint> outputPtr;
            public ulong num;
            public double lambda;

            internal GeneratePoissonClosure(Generator generator, deviceptr<uint> outputPtr, ulong num, double lambda)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.lambda = lambda;
            }

            public override Unit Invoke(Unit unit)
            {
                // Here the buffer handle is passed as an IntPtr, not a typed pointer, and lambda
                // is passed as a double without checks.
                Interop.curandSafeCall(Interop.GeneratePoisson.Value.Invoke(this.@this.handle, outputPtr.handle, new IntPtr((long)num), lambda));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GeneratePoissonClosure, taking an address and an element count; lambda
        /// is captured when it is built.
        /// </summary>
        internal class PoissonPointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double lambda;

            internal PoissonPointerClosure(Generator generator, double lambda)
            {
                this.@this = generator;
                this.lambda = lambda;
            }

            public override Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.GeneratePoisson.Value.Invoke(this.@this.handle, ptr, new IntPtr(length), lambda));
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception with the message when applied, for the Poisson family.
        /// </summary>
        internal class PoissonFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal PoissonFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards the length to the wrapped partial application of a Poisson pointer closure.
        /// </summary>
        internal class PoissonLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal PoissonLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter for the Poisson family; after the pointer it returns a
        /// PoissonLengthClosure around the inner function's partial result.
        /// </summary>
        internal class PoissonPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal PoissonPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new PoissonLengthClosure(applied);
            }
        }

        /// <summary>
        /// Poisson fill that also passes a Method value to choose the native algorithm. The field
        /// is named Method after its type.
        /// </summary>
        internal class GeneratePoissonMethodClosure : FSharpFunc<Unit, Unit>
        {
            public Generator @this;
            public deviceptr<uint> outputPtr;
            public ulong num;
            public double lambda;
            public Method Method;

            internal GeneratePoissonMethodClosure(Generator generator, deviceptr<uint> outputPtr, ulong num, double lambda, Method method)
            {
                this.@this = generator;
                this.outputPtr = outputPtr;
                this.num = num;
                this.lambda = lambda;
                Method = method;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // Unlike GeneratePoissonClosure, it calls Interop.curandGeneratePoissonMethod
                // directly with a typed uint* from ToPointer, so it needs unsafe.
                Interop.curandSafeCall(Interop.curandGeneratePoissonMethod(this.@this.handle, (uint*)outputPtr.handle.ToPointer(), new IntPtr((long)num), lambda, Method));
                return null;
            }
        }

        /// <summary>
        /// Pointer form of GeneratePoissonMethodClosure; lambda and Method are captured when it is
        /// built, and the address is cast to uint*.
        /// </summary>
        internal class PoissonMethodPointerClosure : OptimizedClosures.FSharpFunc<IntPtr, long, Unit>
        {
            public Generator @this;
            public double lambda;
            public Method Method;

            internal PoissonMethodPointerClosure(Generator generator, double lambda, Method method)
            {
                this.@this = generator;
                this.lambda = lambda;
                Method = method;
            }

            public override unsafe Unit Invoke(IntPtr ptr, long length)
            {
                Interop.curandSafeCall(Interop.curandGeneratePoissonMethod(this.@this.handle, (uint*)ptr.ToPointer(), new IntPtr(length), lambda, Method));
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception with the message when applied, for the Poisson-with-method family.
        /// </summary>
        internal class PoissonMethodFailClosure : FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<long, Unit>>>
        {
            internal PoissonMethodFailClosure()
            {
            }

            public override FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards the length to the wrapped partial application of a Poisson-with-method pointer
        /// closure.
        /// </summary>
        internal class PoissonMethodLengthClosure : FSharpFunc<long, Unit>
        {
            public FSharpFunc<long, Unit> Inner;

            internal PoissonMethodLengthClosure(FSharpFunc<long, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(long length)
            {
                return Inner.Invoke(length);
            }
        }

        /// <summary>
        /// Curried adapter for the Poisson-with-method family; after the pointer it returns a
        /// PoissonMethodLengthClosure around the inner function's partial result.
        /// </summary>
        internal class PoissonMethodPointerCurryClosure : FSharpFunc<IntPtr, FSharpFunc<long, Unit>>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> Inner;

            internal PoissonMethodPointerCurryClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<long, Unit> Invoke(IntPtr ptr)
            {
                FSharpFunc<long, Unit> applied = Inner.Invoke(ptr);
                return new PoissonMethodLengthClosure(applied);
            }
        }

        /// <summary>
        /// Runs any pointer-taking generator over memory's buffer, with the element count taken
        /// from array. The array only supplies the count; the values go to memory.Handle.
        /// </summary>
        internal class ArrayFillClosure : FSharpFunc<Unit, Unit>
        {
            public Array array;
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> generate;
            public Memory memory;

            internal ArrayFillClosure(Array array, FSharpFunc<IntPtr, FSharpFunc<long, Unit>> generate, Memory memory)
            {
                this.array = array;
                this.generate = generate;
                this.memory = memory;
            }

            public override Unit Invoke(Unit unit)
            {
                // LongLength is the total element count over all dimensions; a 3 by 4 array gives
                // 12. InvokeFast calls the two-argument Invoke directly when generate is one of
                // the pointer closures, and otherwise applies the pointer and then the length, the
                // path a curry wrapper takes.
                return FSharpFunc<IntPtr, long>.InvokeFast<Unit>(generate, memory.Handle, array.LongLength);
            }
        }

        /// <summary>
        /// Multiplies two longs, a shape suited to folding dimension lengths into one element
        /// count; for example, 3 and 4 give 12.
        /// </summary>
        internal class LengthProductClosure : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LengthProductClosure()
            {
            }

            public override long Invoke(long x, long y)
            {
                // C# arithmetic is unchecked by default, so a product beyond long.MaxValue wraps
                // around without an exception.
                return x * y;
            }
        }

        /// <summary>
        /// Like ArrayFillClosure, but with an explicit element count instead of one taken from an
        /// array.
        /// </summary>
        internal class MemoryFillClosure : FSharpFunc<Unit, Unit>
        {
            public FSharpFunc<IntPtr, FSharpFunc<long, Unit>> generate;
            public Memory memory;
            public long length;

            internal MemoryFillClosure(FSharpFunc<IntPtr, FSharpFunc<long, Unit>> generate, Memory memory, long length)
            {
                this.generate = generate;
                this.memory = memory;
                this.length = length;
            }

            public override Unit Invoke(Unit unit)
            {
                // length is passed as given, so it must count elements of the generator's type in
                // memory's buffer; the generator writes that many values starting at
                // memory.Handle.
                return FSharpFunc<IntPtr, long>.InvokeFast<Unit>(generate, memory.Handle, length);
            }
        }
    }
}
