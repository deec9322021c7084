/*
 * Describes one GPU by its driver ordinal and reports its capabilities. The constructor creates
 * one lazy loader per value (name, architecture, properties, attributes, memory, cores, target),
 * so the driver is queried only when a property is first read. Static lazy collections hold the
 * devices by id, all devices and the default device. Each public static accessor first compares
 * InitState with an embedded threshold and calls the F# static-initialization failure if it is too
 * low. Print writes a formatted report to the console from the lazy attributes, PrintAll prints
 * the driver version and then every device, and CoresPerMultiprocessor maps an architecture to a
 * per-multiprocessor core count.
 */
namespace Alea
{
    using System;
    using System.IO;
    using System.Threading;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Licensing;

    // To better support lazy evaluation, we separated Device class
    // from DeviceProperties and DeviceAttributes.

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class Device
    {
        /// <summary>
        /// Driver ordinal of this device; Id returns it and Print uses it as the first item of the
        /// report.
        /// </summary>
        internal int deviceId;

        // all properties vill be fetched lazily
        internal Lazy<string> lazyName;
        /// <summary>
        /// Each lazy field is set once in the constructor and computes its value on the first Value
        /// read; later reads return the cached result, so driver queries happen at most once per
        /// field and instance.
        /// </summary>
        internal Lazy<DeviceArch> lazyArch;
        internal Lazy<DeviceProperties> lazyProperties;
        internal Lazy<DeviceAttributes> lazyAttributes;

        /// <summary>
        /// Total memory as an unsigned 64-bit count; Print divides it by an embedded double for a
        /// scaled figure and also prints the raw value.
        /// </summary>
        internal Lazy<ulong> lazyTotalMemory;
        /// <summary>
        /// Total core count; Print divides it by the multiprocessor count to get the
        /// per-multiprocessor figure.
        /// </summary>
        internal Lazy<int> lazyCores;

        /// <summary>
        /// Static initialization progress; Get, Devices and Default compare it with embedded
        /// thresholds before touching the static lazy collections.
        /// </summary>
        internal static int InitState;

        /// <summary>
        /// The device of this driver ordinal; its name, architecture, properties, attributes,
        /// memory, cores and target are read from the driver on first use.
        /// </summary>
        internal Device(int deviceId)
        {
            // The ordinal is stored before the loaders are created because every loader receives
            // this instance and reads the device through it.
            this.deviceId = deviceId;
            this.lazyName = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceNameLoader(this));
            this.lazyArch = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceArchLoader(this));
            this.lazyProperties = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DevicePropertiesLoader(this));
            this.lazyAttributes = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceAttributesLoader(this));
            this.lazyTotalMemory = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceMemoryLoader(this));
            this.lazyCores = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceCoreCountLoader(this));
            // The target loader is the only one declared after the static members, but it is
            // assigned here together with the others, so every lazy field is non-null once
            // construction returns.
            this.lazyType = Microsoft.FSharp.Control.LazyExtensions.Create(new ClosureHelpers.DeviceTargetResolver(this));
        }

        /// <summary>
        /// The type initializer runs before the first static member access or instance creation, so
        /// it sets the helper state before Get, Devices or Default can run.
        /// </summary>
        static Device()
        {
            // Seeds ClosureHelpers.initState from embedded data; the discard on the next line only
            // reads the field back.
            ClosureHelpers.initState = EmbeddedData.ReadInt32(9876);
            _ = ClosureHelpers.initState;
        }

        /// <summary>
        /// Returns the cached Device for an ordinal from the static map and does not create a new
        /// instance, so repeated calls with the same id give the same object.
        /// </summary>
        public static Device Get(int deviceId)
        {
            // Guards against use before static initialization has reached the required stage; the
            // F# intrinsic raises an exception instead of reading a lazy field that may not be
            // set.
            if (Volatile.Read(ref InitState) < EmbeddedData.ReadInt32(9724))
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            // Reading Value builds the id map on the first call; later calls reuse it.
            FSharpMap<int, Device> devicesById = DevicesById.Value;
            // The key is checked first so an unknown id takes the error path below instead of the
            // indexer.
            bool known = devicesById.ContainsKey(deviceId);

            if (known)
            {
                return devicesById[deviceId];
            }
            else
            {
                // Unknown ordinal: the id is formatted into a pooled message and handed to
                // ClosureHelpers.ErrorThrower, and whatever that continuation returns is the
                // result.
                return PrintfModule.PrintFormatToStringThen<Device, FSharpFunc<int, Device>>(new ClosureHelpers.ErrorThrower(), new PrintfFormat<FSharpFunc<int, Device>, Unit, string, Device, int>(StringPool.ReadString(13813))).Invoke(deviceId);
            }
        }

        /// <summary>
        /// Lazy map from ordinal to Device that backs Get.
        /// </summary>
        internal static Lazy<FSharpMap<int, Device>> DevicesById;

        /// <summary>
        /// All devices as an array read from the shared lazy; PrintAll iterates it.
        /// </summary>
        public static Device[] Devices
        {
            get
            {
                // Same initialization guard as Get, with its own embedded threshold.
                if (Volatile.Read(ref InitState) < EmbeddedData.ReadInt32(9728))
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                return AllDevices.Value;
            }
        }

        /// <summary>
        /// Lazy array that backs Devices.
        /// </summary>
        internal static Lazy<Device[]> AllDevices;

        /// <summary>
        /// Default device from its own lazy; it has the same initialization guard as Devices.
        /// </summary>
        public static Device Default
        {
            get
            {
                if (Volatile.Read(ref InitState) < EmbeddedData.ReadInt32(9732))
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                return DefaultDevice.Value;
            }
        }

        /// <summary>
        /// Lazy that backs Default.
        /// </summary>
        internal static Lazy<Device> DefaultDevice;

        /// <summary>
        /// Lazy target description read by Type; it is filled by the target resolver created in the
        /// constructor.
        /// </summary>
        internal Lazy<TargetGPU> lazyType;


        public int Id
        {
            get
            {
                return this.deviceId;
            }
        }

        // general device properties
        public string Name
        {
            get
            {
                // The first read of Name triggers the name loader; ToString shares the same cached
                // value.
                return this.lazyName.Value;
            }
        }

        public DeviceArch Arch
        {
            get
            {
                return this.lazyArch.Value;
            }
        }

        public DeviceProperties Properties
        {
            get
            {
                return this.lazyProperties.Value;
            }
        }

        public DeviceAttributes Attributes
        {
            get
            {
                return this.lazyAttributes.Value;
            }
        }

        public ulong TotalMemory
        {
            get
            {
                return this.lazyTotalMemory.Value;
            }
        }

        public int Cores
        {
            get
            {
                return this.lazyCores.Value;
            }
        }

        public TargetGPU Type
        {
            get
            {
                return this.lazyType.Value;
            }
        }


        /// <summary>
        /// Returns the device name, so formatting a Device as a string triggers the name loader the
        /// first time.
        /// </summary>
        public override string ToString()
        {
            return this.lazyName.Value;
        }

        /// <summary>
        /// Writes a multi-line report to Console.Out, one printf call per line. Each pooled format
        /// string fixes the argument types, which must match the PrintfFormat type parameters or
        /// formatting fails. Reading the lazy attributes here runs every attribute loader that has
        /// not yet been forced.
        /// </summary>
        public void Print()
        {
            // The curried printer takes the id and then the name; the ClosureHelpers wrapper
            // applies the arguments one at a time.
            FSharpFunc<int, FSharpFunc<string, Unit>> printIdName = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<string, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>(StringPool.ReadString(13864)));
            new ClosureHelpers.PartialStringAction(printIdName).Invoke(this.deviceId).Invoke(this.lazyName.Value);
            FSharpFunc<int, FSharpFunc<int, Unit>> printTwoInts = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<int, int>>(StringPool.ReadString(13897)));
            // The driver version is split into two integers with integer division and remainder by
            // embedded constants, and both parts fill one formatted line.
            new ClosureHelpers.PartialIntAction(printTwoInts).Invoke(Driver.Version / EmbeddedData.ReadInt32(9736)).Invoke(Driver.Version % EmbeddedData.ReadInt32(9740) / EmbeddedData.ReadInt32(9744));
            printTwoInts = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<int, int>>(StringPool.ReadString(14006)));
            // Architecture major and minor are printed as two integers; the arch lazy is read
            // twice but the loader runs only once.
            new ClosureHelpers.PartialIntAction2(printTwoInts).Invoke(this.lazyArch.Value.major).Invoke(this.lazyArch.Value.minor);
            FSharpFunc<double, FSharpFunc<ulong, Unit>> printMemory = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, FSharpFunc<ulong, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<double, FSharpFunc<ulong, Unit>>, TextWriter, Unit, Unit, Tuple<double, ulong>>(StringPool.ReadString(14115)));
            // The first argument is the memory total divided by an embedded double (a
            // floating-point result); the second is the raw unsigned count.
            new ClosureHelpers.PrintMemoryLine(printMemory).Invoke(this.lazyTotalMemory.Value / EmbeddedData.ReadDouble(9748)).Invoke(this.lazyTotalMemory.Value);

            // Multiprocessor count from the attributes; it is the divisor on the next line.
            int multiprocessors = this.lazyAttributes.Value.lazyMultiprocessorCount.Value;

            // Integer division truncates, e.g. 2048 cores on 16 multiprocessors gives 128, and 100
            // cores on 3 gives 33; a multiprocessor count of zero raises DivideByZeroException
            // here before anything else about cores is printed.
            int coresPerMultiprocessor = this.lazyCores.Value / multiprocessors;
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> printCores = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>(StringPool.ReadString(14259)));
            new ClosureHelpers.PrintCoreLine(printCores).Invoke(multiprocessors).Invoke(coresPerMultiprocessor).Invoke(this.lazyCores.Value);

            double clockRate = this.lazyAttributes.Value.lazyClockRate.Value;
            FSharpFunc<double, FSharpFunc<double, Unit>> printClock = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, FSharpFunc<double, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<double, FSharpFunc<double, Unit>>, TextWriter, Unit, Unit, Tuple<double, double>>(StringPool.ReadString(14386)));
            // The clock rate is scaled by two different embedded factors so it appears in two
            // units on one line.
            new ClosureHelpers.PrintClockLine(printClock).Invoke(clockRate * EmbeddedData.ReadDouble(9756)).Invoke(clockRate * EmbeddedData.ReadDouble(9764));

            double memoryClockRate = this.lazyAttributes.Value.lazyMemoryClockRate.Value;
            // The memory clock rate is scaled by an embedded factor before printing.
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<double, Unit>, TextWriter, Unit, Unit, double>(StringPool.ReadString(14526))).Invoke(memoryClockRate * EmbeddedData.ReadDouble(9772));

            int busWidth = this.lazyAttributes.Value.lazyGlobalMemoryBusWidth.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(14641))).Invoke(busWidth);

            int l2CacheSize = this.lazyAttributes.Value.lazyL2CacheSize.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(14752))).Invoke(l2CacheSize);


            // Six-argument curried printer for texture size limits; the wrapper below applies the
            // widths, heights and depths in the order the format expects.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>>> printTextures = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>>>, TextWriter, Unit, Unit, Tuple<int, int, int, int, int, int>>(StringPool.ReadString(14867)));
            ClosureHelpers.PrintTextureLine textureLine = new ClosureHelpers.PrintTextureLine(printTextures);
            int maxTexture1dWidth = this.lazyAttributes.Value.lazyMaximumTexture1dWidth.Value;
            int maxTexture2dWidth = this.lazyAttributes.Value.lazyMaximumTexture2dWidth.Value;
            int maxTexture2dHeight = this.lazyAttributes.Value.lazyMaximumTexture2dHeight.Value;
            int maxTexture3dWidth = this.lazyAttributes.Value.lazyMaximumTexture3dWidth.Value;
            int maxTexture3dHeight = this.lazyAttributes.Value.lazyMaximumTexture3dHeight.Value;
            int maxTexture3dDepth = this.lazyAttributes.Value.lazyMaximumTexture3dDepth.Value;
            // Argument order is 1D width, 2D width and height, then 3D width, height and depth;
            // reordering these values would misplace them in the output.
            textureLine.Invoke(maxTexture1dWidth).Invoke(maxTexture2dWidth).Invoke(maxTexture2dHeight).Invoke(maxTexture3dWidth).Invoke(maxTexture3dHeight).Invoke(maxTexture3dDepth);

            // Five-argument printer for layered texture limits.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>> printLayered = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>>, TextWriter, Unit, Unit, Tuple<int, int, int, int, int>>(StringPool.ReadString(15031)));
            ClosureHelpers.PrintLayeredLine layeredLine = new ClosureHelpers.PrintLayeredLine(printLayered);
            int layeredWidth1 = this.lazyAttributes.Value.lazyMaximumTexture2dLayeredWidth.Value;
            int layeredLayers1 = this.lazyAttributes.Value.lazyMaximumTexture2dLayeredLayers.Value;
            int layeredWidth2 = this.lazyAttributes.Value.lazyMaximumTexture2dLayeredWidth.Value;
            int layeredHeight2 = this.lazyAttributes.Value.lazyMaximumTexture2dLayeredHeight.Value;
            // Layered width is passed twice and layers twice, once for each group of the format,
            // with the 2D layered height between them.
            layeredLine.Invoke(layeredWidth1).Invoke(layeredLayers1).Invoke(layeredWidth2).Invoke(layeredHeight2).Invoke(this.lazyAttributes.Value.lazyMaximumTexture2dLayeredLayers.Value);
            int totalConstantMemory = this.lazyAttributes.Value.lazyTotalConstantMemory.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15189))).Invoke(totalConstantMemory);
            int sharedMemoryPerBlock = this.lazyAttributes.Value.lazyMaxSharedMemoryPerBlock.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15304))).Invoke(sharedMemoryPerBlock);
            int registersPerBlock = this.lazyAttributes.Value.lazyMaxRegistersPerBlock.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15419))).Invoke(registersPerBlock);
            int warpSize = this.lazyAttributes.Value.lazyWarpSize.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15522))).Invoke(warpSize);
            int threadsPerMultiprocessor = this.lazyAttributes.Value.lazyMaxThreadsPerMultiprocessor.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15625))).Invoke(threadsPerMultiprocessor);
            int threadsPerBlock = this.lazyAttributes.Value.lazyMaxThreadsPerBlock.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(15728))).Invoke(threadsPerBlock);


            // Block dimension limits are printed as x, y, z on one line; the grid dimension line
            // below follows the same pattern.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> printBlockDim = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>(StringPool.ReadString(15831)));
            ClosureHelpers.PrintBlockDimLine blockDimLine = new ClosureHelpers.PrintBlockDimLine(printBlockDim);
            int blockDimX = this.lazyAttributes.Value.lazyMaxBlockDimX.Value;
            int blockDimY = this.lazyAttributes.Value.lazyMaxBlockDimY.Value;
            blockDimLine.Invoke(blockDimX).Invoke(blockDimY).Invoke(this.lazyAttributes.Value.lazyMaxBlockDimZ.Value);


            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> printGridDim = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>(StringPool.ReadString(15954)));
            ClosureHelpers.ThreeIntCurryWrapper gridDimLine = new ClosureHelpers.ThreeIntCurryWrapper(printGridDim);
            int gridDimX = this.lazyAttributes.Value.lazyMaxGridDimX.Value;
            int gridDimY = this.lazyAttributes.Value.lazyMaxGridDimY.Value;
            gridDimLine.Invoke(gridDimX).Invoke(gridDimY).Invoke(this.lazyAttributes.Value.lazyMaxGridDimZ.Value);

            int textureAlignment = this.lazyAttributes.Value.lazyTextureAlignment.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(16077))).Invoke(textureAlignment);
            int maxPitch = this.lazyAttributes.Value.lazyMaxPitch.Value;
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(16192))).Invoke(maxPitch);
            // Each nonzero/zero flag below selects one of a shared pair of pooled strings, so the
            // same text appears for all of these flags.
            int gpuOverlap = this.lazyAttributes.Value.lazyGpuOverlap.Value;
            string gpuOverlapStr;

            // Any nonzero value counts as set, not only 1.
            if (gpuOverlap != 0)
            {
                gpuOverlapStr = StringPool.ReadString(16307);
            }
            else
            {
                gpuOverlapStr = StringPool.ReadString(16314);
            }

            // The async engine count goes on the same line as the overlap flag.
            int asyncEngineCount = this.lazyAttributes.Value.lazyAsyncEngineCount.Value;
            FSharpFunc<string, FSharpFunc<int, Unit>> printOverlap = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, FSharpFunc<int, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<string, int>>(StringPool.ReadString(16319)));
            // The string then the integer are applied in the order required by the format's
            // Tuple<string, int> type.
            new ClosureHelpers.StringIntCurryWrapper(printOverlap).Invoke(gpuOverlapStr).Invoke(asyncEngineCount);

            int kernelExecTimeout = this.lazyAttributes.Value.lazyKernelExecTimeout.Value;
            string execTimeoutStr;

            if (kernelExecTimeout != 0)
            {
                execTimeoutStr = StringPool.ReadString(16307);
            }
            else
            {
                execTimeoutStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(16469))).Invoke(execTimeoutStr);

            int integrated = this.lazyAttributes.Value.lazyIntegrated.Value;
            string integratedStr;

            if (integrated != 0)
            {
                integratedStr = StringPool.ReadString(16307);
            }
            else
            {
                integratedStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(16572))).Invoke(integratedStr);

            int canMapHostMemory = this.lazyAttributes.Value.lazyCanMapHostMemory.Value;
            string canMapHostMemoryStr;

            if (canMapHostMemory != 0)
            {
                canMapHostMemoryStr = StringPool.ReadString(16307);
            }
            else
            {
                canMapHostMemoryStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(16675))).Invoke(canMapHostMemoryStr);


            int concurrentKernels = this.lazyAttributes.Value.lazyConcurrentKernels.Value;
            string concurrentKernelsStr;

            if (concurrentKernels != 0)
            {
                concurrentKernelsStr = StringPool.ReadString(16307);
            }
            else
            {
                concurrentKernelsStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(16778))).Invoke(concurrentKernelsStr);

            int surfaceAlignment = this.lazyAttributes.Value.lazySurfaceAlignment.Value;
            string surfaceAlignmentStr;

            if (surfaceAlignment != 0)
            {
                surfaceAlignmentStr = StringPool.ReadString(16307);
            }
            else
            {
                surfaceAlignmentStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(16881))).Invoke(surfaceAlignmentStr);

            int eccEnabled = this.lazyAttributes.Value.lazyEccEnabled.Value;
            string eccEnabledStr;

            // ECC uses its own pair of pooled strings instead of the shared pair used by the other
            // flags.
            if (eccEnabled != 0)
            {
                eccEnabledStr = StringPool.ReadString(16984);
            }
            else
            {
                eccEnabledStr = StringPool.ReadString(16999);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(17016))).Invoke(eccEnabledStr);

            int tccDriver = this.lazyAttributes.Value.lazyTccDriver.Value;
            string tccDriverStr;

            // TCC also has its own pair of pooled strings, selected the same way by a nonzero
            // test.
            if (tccDriver != 0)
            {
                tccDriverStr = StringPool.ReadString(17119);
            }
            else
            {
                tccDriverStr = StringPool.ReadString(17188);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(17259))).Invoke(tccDriverStr);

            int unifiedAddressing = this.lazyAttributes.Value.lazyUnifiedAddressing.Value;
            string unifiedAddressingStr;

            if (unifiedAddressing != 0)
            {
                unifiedAddressingStr = StringPool.ReadString(16307);
            }
            else
            {
                unifiedAddressingStr = StringPool.ReadString(16314);
            }
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(17362))).Invoke(unifiedAddressingStr);

            // PCI domain, bus and device ids are printed on one line in that order.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> printPci = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>(StringPool.ReadString(17465)));
            ClosureHelpers.IntCurryOuterWrapper pciLine = new ClosureHelpers.IntCurryOuterWrapper(printPci);
            int pciDomainId = this.lazyAttributes.Value.lazyPciDomainId.Value;
            int pciBusId = this.lazyAttributes.Value.lazyPciBusId.Value;
            pciLine.Invoke(pciDomainId).Invoke(pciBusId).Invoke(this.lazyAttributes.Value.lazyPciDeviceId.Value);

            // Lookup table of compute-mode names with size and slots given by embedded constants;
            // slots not filled below stay null.
            string[] modeNames = new string[EmbeddedData.ReadInt32(9780)];
            modeNames[EmbeddedData.ReadInt32(9784)] = StringPool.ReadString(17588);
            modeNames[EmbeddedData.ReadInt32(9788)] = StringPool.ReadString(17758);
            modeNames[EmbeddedData.ReadInt32(9792)] = StringPool.ReadString(17954);
            modeNames[EmbeddedData.ReadInt32(9796)] = StringPool.ReadString(18096);
            modeNames[EmbeddedData.ReadInt32(9800)] = StringPool.ReadString(18292);
            // The compute mode is used directly as an array index, so a value outside the table
            // raises IndexOutOfRangeException, and an unfilled slot prints a null string.
            int computeMode = this.lazyAttributes.Value.lazyComputeMode.Value;
            // Format with no arguments: it only writes its fixed text before the compute-mode
            // line.
            PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(StringPool.ReadString(18307)));
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(18338))).Invoke(modeNames[computeMode]);
        }

        /// <summary>
        /// Prints the driver version once and then calls Print on each device in the Devices array,
        /// in array order.
        /// </summary>
        public static void PrintAll()
        {
            int version = Driver.Version;
            FSharpFunc<int, FSharpFunc<int, Unit>> printVersion = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<int, int>>(StringPool.ReadString(18361)));
            // Same version split as in Print: integer quotient and scaled remainder by embedded
            // constants.
            new ClosureHelpers.IntCurryInnerWrapper(printVersion).Invoke(version / EmbeddedData.ReadInt32(9804)).Invoke(version % EmbeddedData.ReadInt32(9808) / EmbeddedData.ReadInt32(9812));
            // Goes through the Devices property, so the initialization guard and the lazy device
            // array apply here as well.
            Device[] devices = Devices;
            // Null check on the array before its length is read; the parameter name passed to the
            // exception comes from the string pool.
            if (devices == null)
            {
                throw new ArgumentNullException(StringPool.ReadString(4068));
            }

            int count = devices.Length;
            int first = EmbeddedData.ReadInt32(9816);
            // The loop runs over the inclusive range from first to last, where last is the count
            // minus an embedded constant; with an empty array and a positive constant, last falls
            // below first and nothing is printed.
            int last = count - EmbeddedData.ReadInt32(9820);
            // Skipping the loop when last < first keeps the do-while from running once on an empty
            // range.
            if (!(last < first))
            {
                int i = first;
                // The loop ends when i equals last plus an embedded constant tested with
                // inequality, so the stepping constant must land on that value exactly for the
                // loop to stop.
                do
                {
                    devices[i].Print();
                    i = i + EmbeddedData.ReadInt32(9824);
                }
                while (i != last + EmbeddedData.ReadInt32(9828));
            }
        }

        /// <summary>
        /// Maps an architecture to a core count per multiprocessor using embedded bases and
        /// results. Majors are grouped by their offset from one of two embedded base values.
        /// Combinations that match no case fall through to a pooled error format applied to the
        /// architecture.
        /// </summary>
        internal int CoresPerMultiprocessor(DeviceArch arch)
        {
            int major = arch.major;
            int minor = arch.minor;
            // Offsets 0, 1 and 2 from the first base are handled here; offset 1 also depends on
            // the minor version.
            switch (major - EmbeddedData.ReadInt32(9840))
            {
                case 0:
                    return EmbeddedData.ReadInt32(9860);
                case 1:
                    // Only minors 0 and 1 have a value for this major; any other minor breaks out
                    // and reaches the error path at the end.
                    switch (minor)
                    {
                        case 0:
                            return EmbeddedData.ReadInt32(9864);
                        case 1:
                            return EmbeddedData.ReadInt32(9868);
                    }
                    // Reached only for offset 1 with a minor other than 0 or 1.
                    break;
                case 2:
                    return EmbeddedData.ReadInt32(9872);
                default:
                    // Any major outside the first group is tried against the second base; offsets
                    // other than 0 or 1 break to the error path.
                    switch (major - EmbeddedData.ReadInt32(9844))
                    {
                        case 0:
                            return EmbeddedData.ReadInt32(9848);
                        case 1:
                            // For offset 1 from the second base, minor 0 has its own count and
                            // every other minor shares a single default, so this branch always
                            // returns.
                            switch (minor)
                            {
                                case 0:
                                    return EmbeddedData.ReadInt32(9856);
                                default:
                                    return EmbeddedData.ReadInt32(9852);
                            }
                    }
                    break;
            }
            // Unmatched architectures: the arch value is formatted into a pooled message and
            // passed to ClosureHelpers.StringToIntThrower, whose int result is returned.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<DeviceArch, int>>(new ClosureHelpers.StringToIntThrower(), new PrintfFormat<FSharpFunc<DeviceArch, int>, Unit, string, int, DeviceArch>(StringPool.ReadString(18414))).Invoke(arch);
        }
    }
}
