/*
 * Decides whether a device meets a license's device constraint, builds the licensing report, and
 * resolves or loads GPU kernels, modules and global data through a Gpu's entity store.
 * IsDeviceAllowed works by matching on the constraint case. BuildLicenseReport gathers lines about
 * the device, targets, codes and license entries, writes them as an event message, then joins them
 * and passes the text to a printf continuation. Kernel lookups check the entity store before
 * loading the method. Module registration takes the store's write lock, and the copy helpers move
 * host arrays and global values into device memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

using DefaultDevice = Licensing.LicenseCore.DeviceConstraint._DefaultDevice;
using RestrictedDevices = Licensing.LicenseCore.DeviceConstraint.Restricted;
using StringList = System.Collections.Generic.List<string>;
using LicenseEntryList = Microsoft.FSharp.Collections.FSharpList<Licensing.LicenseCore.LicenseEntry>;
using KernelSource = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Alea.Kernel>>;
using KernelSourceList = Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Alea.Kernel>>>;
using DeviceLineFunc = Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>;
using DeviceLineFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, string, string, int>>;
using TargetLineFunc = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>>;
using TargetLineFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Alea.TargetGPU>>;
using TargetNameFunc = Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>;
using TargetNameFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>, Microsoft.FSharp.Core.Unit, string, string, Alea.TargetGPU>;
using CodesFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<int>, string>, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Collections.FSharpList<int>>;
using CapabilityFunc = Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>;
using CapabilityFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, int, int, string>>;
using FailFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, string>;
using KernelErrorFunc = Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<System.Type, Alea.Kernel>>;
using KernelErrorFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<System.Type, Alea.Kernel>>, Microsoft.FSharp.Core.Unit, string, Alea.Kernel, System.Tuple<System.Reflection.MethodInfo, System.Type>>;
using ObjectErrorFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<object, object>, Microsoft.FSharp.Core.Unit, string, object, object>;

namespace Licensing
{
    internal static partial class ClosureHelpers
    {
        /// <summary>
        /// The result depends only on the constraint case. DefaultDevice requires targetId to equal
        /// deviceId, so deviceId 0 with targetId 1 gives false. Restricted passes when any (id,
        /// core constraint) pair satisfies the matcher built from targetId and coreCount. Any other
        /// case returns whether a value read from embedded data is nonzero.
        /// </summary>
        internal static bool IsDeviceAllowed(int deviceId, int targetId, int coreCount, LicenseCore.LicenseInfo license)
        {
            var constraint = license.Constraint;
            switch (constraint)
            {
                case DefaultDevice _:
                    return targetId == deviceId;
                case RestrictedDevices restricted:
                    // ArrayModule.Exists returns false for an empty array, so a Restricted
                    // constraint with no entries rejects every device.
                    return ArrayModule.Exists<Tuple<int, LicenseCore.DeviceCoreConstraint>>(new DeviceCoreMatcher(targetId, coreCount), restricted.item);
                default:
                    return EmbeddedData.ReadInt32(45452) != 0;
            }
        }

        /// <summary>
        /// Lines are added in a fixed order: device line, target line, valid codes, device
        /// capability line, a fixed pooled line, then one pass over the passed entries and one pass
        /// over the lazily loaded entries. The same list is then written to the event sink and
        /// joined for the final format call.
        /// </summary>
        internal static void BuildLicenseReport(int deviceId, Alea.TargetGPU target, Alea.TargetGPU[] supportedTargets, int targetId, int coreCount, string firstLabel, string secondLabel, LicenseEntryList entries, Unit unit)
        {
            StringList lines = new StringList();
            DeviceLineFunc deviceLine = PrintfModule.PrintFormatToStringThen((FSharpFunc<string, string>)new PassString(), new DeviceLineFormat(StringPool.ReadString(43214)));
            // InvokeFast applies the curried formatter to all four arguments at once. The order
            // targetId, firstLabel, secondLabel, coreCount must match the format's (int, string,
            // string, int) tuple.
            lines.Add(FSharpFunc<int, string>.InvokeFast<string, int, string>(new ForwardIntToCurriedFunc(deviceLine), targetId, firstLabel, secondLabel, coreCount));
            TargetLineFunc targetLine = PrintfModule.PrintFormatToStringThen((FSharpFunc<string, string>)new EchoString(), new TargetLineFormat(StringPool.ReadString(43406)));
            CurriedTargetNameFactory targetLineFactory = new CurriedTargetNameFactory(targetLine);
            TargetNameFunc targetName = PrintfModule.PrintFormatToStringThen((FSharpFunc<string, string>)new IdentityOperatorString(), new TargetNameFormat(StringPool.ReadString(13489)));
            // Each supported target goes through the single-target format before joining, so the
            // target line shows every supported name followed by the current target.
            IEnumerable<string> targetNames = SeqModule.Map<Alea.TargetGPU, string>(new ForwardTargetGpuName(targetName), supportedTargets);
            lines.Add(FSharpFunc<string, Alea.TargetGPU>.InvokeFast<string>(targetLineFactory, string.Join(StringPool.ReadString(20774), SeqModule.ToArray<string>(targetNames)), target));
            // The format expects an FSharpList<int>, so ValidCodes is viewed as IEnumerable<int>
            // through object and copied into an F# list first.
            lines.Add(PrintfModule.PrintFormatToStringThen((FSharpFunc<string, string>)new IdentityOperatorStringAlt(), new CodesFormat(StringPool.ReadString(43536))).Invoke(SeqModule.ToList<int>((IEnumerable<int>)(object)LicenseCore.ValidCodes)));
            string deviceName = LicenseCore.GetDeviceName(deviceId);
            // GetComputeCapability returns (major, minor), so Item1 is major and Item2 is minor.
            // The capability line below takes major before minor.
            Tuple<int, int> capability = LicenseCore.GetComputeCapability(deviceId);
            int minor = capability.Item2;
            int major = capability.Item1;
            CapabilityFunc capabilityLine = PrintfModule.PrintFormatToStringThen((FSharpFunc<string, string>)new ReturnString(), new CapabilityFormat(StringPool.ReadString(43627)));
            lines.Add(FSharpFunc<int, int>.InvokeFast<int, string, string>(new CurriedThreeIntToString(capabilityLine), deviceId, major, minor, deviceName));
            lines.Add(StringPool.ReadString(43763));
            LicenseEntryList rest = entries;
            // An F# list ends in an empty node whose TailOrNull is null, so the loop reads
            // HeadOrDefault only on non-empty nodes and stops at the end. An empty entries list
            // adds nothing.
            LicenseEntryList next = rest.TailOrNull;
            while (next != null)
            {
                LicenseCore.LicenseEntry entry = rest.HeadOrDefault;
                // Each entry receives an EntryAdder that holds the shared lines list, so anything
                // it appends comes after the fixed lines, in list order.
                entry.UseLicenseChecked<Unit>(new EntryAdder(lines));
                rest = next;
                next = rest.TailOrNull;
            }
            // Reading Value forces the lazy entry list on first use. Later calls reuse the same
            // list.
            rest = LicenseCore.LazyLicenseEntries.Value;
            next = rest.TailOrNull;
            while (next != null)
            {
                LicenseCore.LicenseEntry entry = rest.HeadOrDefault;
                entry.UseLicenseChecked<Unit>(new EntryAdderAlt(lines));
                rest = next;
                next = rest.TailOrNull;
            }
            // The message importance is an embedded integer cast to the enum. The event receives
            // the line list itself, not the joined string.
            Alea.Events.Instance.WriteMessage((Alea.MessageImportance)EmbeddedData.ReadInt32(45456), (IEnumerable<string>)lines);
            IEnumerable<string> allLines = lines;
            // The lines are joined with a pooled separator and handed as one string to the
            // FailWithMessage continuation.
            string report = string.Join(StringPool.ReadString(1219), SeqModule.ToArray<string>(allLines));
            PrintfModule.PrintFormatToStringThen((FSharpFunc<string, Unit>)new FailWithMessage(), new FailFormat(StringPool.ReadString(43854))).Invoke(report);
        }

        /// <summary>
        /// Sources are tried in the order cached, then compiled. TryPick stops at the first source
        /// the picker turns into Some, so the compiled source is reached only when the cached one
        /// yields None. A miss maps to 1 and a hit to 0, and that flag is compared with an embedded
        /// value.
        /// </summary>
        internal static bool IsKernelUnresolved(Alea.Gpu gpu, MethodInfo method, FSharpOption<object> instance, FSharpList<object> arguments, Alea.Constructs.FunctionKey key, Unit unit)
        {
            KernelSource cached = new CachedKernelLookup(gpu, key);
            KernelSource compiled = new KernelCompiler(gpu, method, instance, arguments, key);
            return (ListModule.TryPick<KernelSource, Alea.Kernel>(new KernelPicker(), KernelSourceList.Cons(cached, KernelSourceList.Cons(compiled, KernelSourceList.Empty))) == null ? 1 : 0) == EmbeddedData.ReadInt32(45460);
        }

        /// <summary>
        /// A cached kernel is returned directly. Otherwise gpu.Load is called and the store is
        /// queried again with the same key. If that also misses, the method and its ReflectedType
        /// go to the error formatter through KernelResolver, and its result is returned.
        /// </summary>
        internal static Alea.Kernel GetOrLoadKernel(Alea.Gpu gpu, MethodInfo method, FSharpOption<object> instance, FSharpList<object> arguments, Alea.Constructs.FunctionKey key, Unit unit)
        {
            FSharpOption<Alea.Kernel> cached = gpu.entities.TryGetKernel(key);
            if (cached == null)
            {
                gpu.Load(method, instance, arguments);
                FSharpOption<Alea.Kernel> loaded = gpu.entities.TryGetKernel(key);
                if (loaded == null)
                {
                    KernelErrorFunc error = PrintfModule.PrintFormatToStringThen(new KernelFormatterError(), new KernelErrorFormat(StringPool.ReadString(43889)));
                    return FSharpFunc<MethodInfo, Type>.InvokeFast<Alea.Kernel>(new KernelResolver(error), method, method.ReflectedType);
                }
                return loaded.Value;
            }
            return cached.Value;
        }

        internal static object LoadTemplateModule<T>(Alea.Gpu gpu, Alea.Template<Alea.Entry<T>> template, object state)
        {
            Alea.CompileOptions options = gpu.DefaultCompileOptions;
            // The template is wrapped with the Gpu's default compile options. The same options are
            // passed to LoadProgram, so the module is built and loaded under one setting.
            Alea.Template<Alea.Entry<Tuple<T, FSharpFunc<Unit, Alea.GpuModuleEntities>>>> moduleTemplate = Alea.GpuModule.TemplateOf(options, template);
            Alea.Program<Tuple<T, FSharpFunc<Unit, Alea.GpuModuleEntities>>> program = gpu.LoadProgram(moduleTemplate, options);
            Tuple<T, FSharpFunc<Unit, Alea.GpuModuleEntities>> entry = program.Entry;
            FSharpFunc<Unit, Alea.GpuModuleEntities> entitiesFactory = entry.Item2;
            T result = entry.Item1;
            // The entry pairs the caller's result with a factory. The factory is invoked once
            // here, outside the lock, to produce the entities to register.
            Alea.GpuModuleEntities entities = entitiesFactory.Invoke(null);
            System.Threading.ReaderWriterLockSlim entitiesLock = gpu.entities.@lock;
            // AddModule changes the shared entity store, so it runs under the store's own write
            // lock. The finally releases the lock even if AddModule throws.
            entitiesLock.EnterWriteLock();
            try
            {
                gpu.entities.AddModule(entities);
            }
            finally
            {
                entitiesLock.ExitWriteLock();
            }
            return result;
        }

        /// <summary>
        /// Only arrays are copied. Any other value goes to the error format path with the value
        /// itself. Device memory is sized by LongLength, the product of all dimensions, so a 3x4
        /// array allocates 12 elements.
        /// </summary>
        internal static object CopyArrayToDevice(FSharpOption<Alea.Stream> stream, Alea.Memory memory, object value)
        {
            Array array = value as Array;
            if (array != null)
            {
                Alea.Memory deviceMemory = memory.Allocate(array.GetType().GetElementType(), (IntPtr)array.LongLength);
                int rank = array.Rank;
                // A rank below the embedded threshold raises ArgumentException before any lengths
                // are recorded.
                if (rank < EmbeddedData.ReadInt32(45464))
                {
                    throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, StringPool.ReadString(19730));
                }
                long[] lengths = new long[rank];
                int dimension = EmbeddedData.ReadInt32(45468);
                int lastDimension = rank - EmbeddedData.ReadInt32(45472);
                // The do-while fills one length per visited dimension. It runs only when
                // lastDimension is not below the start index, and it stops when dimension equals
                // lastDimension plus an embedded amount.
                if (lastDimension >= dimension)
                {
                    do
                    {
                        lengths[dimension] = array.GetLongLength(dimension);
                        dimension = dimension + EmbeddedData.ReadInt32(45476);
                    }
                    while (dimension != lastDimension + EmbeddedData.ReadInt32(45480));
                }
                // A fresh object serves as the identity under which the tracker records the device
                // memory and lengths. It is also what the caller receives.
                object handle = new object();
                Alea.GlobalExplicitMemoryTracker.Track(handle, deviceMemory, lengths);
                // The host side is a plain array; the generic copy wraps it for the copy only.
                Alea.BaseModule.copyMemory(stream, array, (IntPtr)EmbeddedData.ReadInt64(45484), deviceMemory, (IntPtr)EmbeddedData.ReadInt64(45492), null);
                return handle;
            }
            return PrintfModule.PrintFormatToStringThen(new ObjectFormatter2(), new ObjectErrorFormat(StringPool.ReadString(43950))).Invoke(value);
        }

        internal static void CopyGlobalVariable<T>(Alea.Gpu gpu, T value, Alea.GlobalVariableSymbol<T> symbol, Unit unit)
        {
            // This forwards to the entity store's generic Copy, passing null as the first
            // argument.
            gpu.entities.Copy<T>(null, value, symbol);
        }

        internal static void CopyGlobalArray<T>(Alea.Gpu gpu, Array values, Alea.GlobalArraySymbol<T> symbol, Unit unit)
        {
            // This is the array counterpart of CopyGlobalVariable and uses the non-generic Copy
            // overload with the same null first argument.
            gpu.entities.Copy(null, values, symbol);
        }

        internal static unsafe long ReadLongElement(IntPtr header, int index)
        {
            // The read skips one pointer-sized field, then indexes 8-byte slots. On a 64-bit
            // process, index 2 reads at offset 8 + 16 = 24.
            return Marshal.ReadInt64(header + (IntPtr.Size + index * sizeof(long)));
        }

        internal static unsafe long ReadLongSlot(IntPtr header, int index)
        {
            // This uses the same offset arithmetic as ReadLongElement: one pointer-sized field,
            // then 8-byte slots.
            return Marshal.ReadInt64(header + (IntPtr.Size + index * sizeof(long)));
        }

        internal static void MarkDeviceBarriers(Alea.ImplicitMemoryTracker tracker, Alea.Context context, Array array)
        {
            Type elementType = array.GetType().GetElementType();
            // Barriers are set only when elements are themselves arrays. For a flat array the
            // method returns without acting, so the outermost array is never passed to the tracker
            // here.
            if (elementType.IsArray)
            {
                IEnumerator items = array.GetEnumerator();
                while (items.MoveNext())
                {
                    Array inner = (Array)items.Current;
                    tracker.DeviceReadWriteBarrier(inner, context);
                    // Recursing after each barrier reaches every nesting level, so a jagged
                    // int[][][] gets a barrier on each int[][] and on each int[] inside it.
                    MarkDeviceBarriers(tracker, context, inner);
                }

                return;
            }
        }
    }
}
