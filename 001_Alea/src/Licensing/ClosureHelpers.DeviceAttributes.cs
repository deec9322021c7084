/*
 * Wraps CUDA driver queries about a device as F# function objects whose Invoke ignores its unit
 * argument and fetches one value when called, so callers can hold the query and run it later. Each
 * attribute reader captures a DeviceAttributes, then passes its deviceId and one fixed attribute
 * enum to ReadDeviceAttribute, which makes the driver call through cuSafeCall. ComputeCapability
 * combines two such reads and feeds DeviceArchLoader and IsSupportedArchitecture. DeviceMapLoader
 * initialises the driver, counts devices, keeps the supported ones and keys them by id.
 * DeviceArrayLoader and BestDeviceLoader then read the shared Device.DevicesById and
 * Device.AllDevices values. The remaining classes wrap curried actions.
 */
namespace Licensing
{
    using static global::Alea.Device;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;
    using Alea;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    internal static partial class ClosureHelpers
    {
        internal partial class MaximumTexture1dLinearWidthReader : FSharpFunc<Unit, int>
        {
            /// <summary>
            /// The attributes object whose deviceId is read on every Invoke; nothing is cached
            /// here, so each call goes back to the driver.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            /// <summary>
            /// Only stores the reference, so a later change to the object's deviceId is seen by the
            /// next Invoke.
            /// </summary>
            internal MaximumTexture1dLinearWidthReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // The same shape repeats in every reader below, which differ only in the attribute
                // enum passed here.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LINEAR_WIDTH);
            }
        }
        
        /// <summary>
        /// Same pattern as the 1D reader, for the 2D linear width attribute.
        /// </summary>
        [Serializable]
        internal class MaximumTexture2dLinearWidthReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture2dLinearWidthReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // The result is whatever int the driver wrote, passed back unchanged and with no
                // unit conversion.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_WIDTH);
            }
        }
        
        [Serializable]
        internal class MaximumTexture2dLinearHeightReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture2dLinearHeightReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // Height is read separately from width, so a caller needing both makes two driver
                // calls.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_HEIGHT);
            }
        }
        
        [Serializable]
        internal class MaximumTexture2dLinearPitchReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture2dLinearPitchReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // Pitch is the third separate query for 2D linear textures.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_PITCH);
            }
        }
        
        [Serializable]
        internal class MaximumTexture2dMipmappedWidthReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture2dMipmappedWidthReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // Mipmapped limits use attribute enums that are distinct from the linear ones
                // above.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_WIDTH);
            }
        }
        
        [Serializable]
        internal class MaximumTexture2dMipmappedHeightReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture2dMipmappedHeightReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_HEIGHT);
            }
        }
        
        /// <summary>
        /// Reads the same attribute that ComputeCapability reads first, but as a standalone thunk
        /// over a DeviceAttributes.
        /// </summary>
        [Serializable]
        internal class ComputeCapabilityMajorReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal ComputeCapabilityMajorReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // Gives only the major half of the capability; ComputeCapability pairs it with the
                // minor.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR);
            }
        }
        
        [Serializable]
        internal class ComputeCapabilityMinorReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal ComputeCapabilityMinorReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // Gives the minor half; on its own it says nothing about the architecture without
                // the major.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR);
            }
        }
        
        [Serializable]
        internal class MaximumTexture1dMipmappedWidthReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaximumTexture1dMipmappedWidthReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH);
            }
        }
        
        /// <summary>
        /// Flag-style attributes such as this one still come back as a plain int rather than a
        /// bool.
        /// </summary>
        [Serializable]
        internal class StreamPrioritiesSupportedReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal StreamPrioritiesSupportedReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                // The caller interprets the int; no conversion to bool is done here.
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_STREAM_PRIORITIES_SUPPORTED);
            }
        }
        
        [Serializable]
        internal class GlobalL1CacheSupportedReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal GlobalL1CacheSupportedReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_GLOBAL_L1_CACHE_SUPPORTED);
            }
        }
        
        [Serializable]
        internal class LocalL1CacheSupportedReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal LocalL1CacheSupportedReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_LOCAL_L1_CACHE_SUPPORTED);
            }
        }
        
        /// <summary>
        /// A per-multiprocessor limit, as opposed to the per-block limits read elsewhere.
        /// </summary>
        [Serializable]
        internal class MaxSharedMemoryPerMultiprocessorReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaxSharedMemoryPerMultiprocessorReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_SHARED_MEMORY_PER_MULTIPROCESSOR);
            }
        }
        
        [Serializable]
        internal class MaxRegistersPerMultiprocessorReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaxRegistersPerMultiprocessorReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_REGISTERS_PER_MULTIPROCESSOR);
            }
        }
        
        /// <summary>
        /// Another flag-style attribute, returned as the driver's raw int.
        /// </summary>
        [Serializable]
        internal class ManagedMemoryReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal ManagedMemoryReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MANAGED_MEMORY);
            }
        }
        
        /// <summary>
        /// Reads the multi-GPU board attribute for the captured device.
        /// </summary>
        [Serializable]
        internal class MultiGpuBoardReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MultiGpuBoardReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MULTI_GPU_BOARD);
            }
        }
        
        /// <summary>
        /// The group id is read as the driver reports it and is not checked against other devices.
        /// </summary>
        [Serializable]
        internal class MultiGpuBoardGroupIdReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MultiGpuBoardGroupIdReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MULTI_GPU_BOARD_GROUP_ID);
            }
        }
        
        /// <summary>
        /// Passes the enum member named CU_DEVICE_ATTRIBUTE_MAX to the driver, in the same way as
        /// the other readers.
        /// </summary>
        [Serializable]
        internal class MaxReader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;

            internal MaxReader(DeviceAttributes attributes)
            {
                @this = attributes;
            }

            public override int Invoke(Unit unitVar)
            {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX);
            }
        }
        
        /// <summary>
        /// Reads one given attribute, for the attributes that have no loader of their own above.
        /// </summary>
        [Serializable]
        internal class AttributeIntLoader : FSharpFunc<Unit, int>
        {
            /// <summary>
            /// Captured attributes object; only its deviceId is used.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public DeviceAttributes @this;
            /// <summary>
            /// The attribute to read, fixed at construction, so one class serves any enum member.
            /// </summary>
            public CUDAInterop.CUdevice_attribute_enum attribute;

            internal AttributeIntLoader(DeviceAttributes attributes, CUDAInterop.CUdevice_attribute_enum attribute)
            {
                @this = attributes;
                this.attribute = attribute;
            }

            public override int Invoke(Unit unitVar)
            {
                // Uses the stored attribute rather than a constant, unlike the readers above.
                return ReadDeviceAttribute(@this.deviceId, this.attribute);
            }
        }

        /// <summary>
        /// One attribute of a device, read from the driver.
        /// </summary>
        internal static unsafe int ReadDeviceAttribute(int deviceId, CUDAInterop.CUdevice_attribute_enum attribute)
        {
            // Starts at zero; the driver writes the attribute through this local's address, which
            // is a stack variable and so needs no pinning.
            int value = 0;
            // The status returned by the driver entry point goes to cuSafeCall before value is
            // returned, so value is used only after that call completes.
            Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromPtrAttribute.Value.Invoke((IntPtr)(&value), attribute, deviceId));
            return value;
        }

        /// <summary>
        /// The device's compute capability as (major, minor), read from the driver's attributes.
        /// </summary>
        internal static Tuple<int, int> ComputeCapability(int deviceId)
        {
            // Two separate driver reads, major first; a device reporting 3 and 5 gives the tuple
            // (3, 5).
            int major = ReadDeviceAttribute(deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR);
            int minor = ReadDeviceAttribute(deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR);
            return new Tuple<int, int>(major, minor);
        }

        /// <summary>
        /// Reads the device name from the driver into a string each time it is invoked.
        /// </summary>
        [Serializable]
        internal class DeviceNameLoader : FSharpFunc<Unit, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceNameLoader(Device device)
            {
                @this = device;
            }

            public override string Invoke(Unit unitVar)
            {
                // The builder's capacity comes from embedded data, and the driver fills this
                // builder in place.
                StringBuilder nameBuffer = new StringBuilder(EmbeddedData.ReadInt32(47835));
                int deviceId = @this.deviceId;
                // The length argument also comes from embedded data; the name returned is whatever
                // text the driver left in the builder.
                Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromBuffer.Value.Invoke(nameBuffer, EmbeddedData.ReadInt32(47839), deviceId));
                return nameBuffer.ToString();
            }
        }
        
        [Serializable]
        internal class DeviceArchLoader : FSharpFunc<Unit, DeviceArch>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceArchLoader(Device device)
            {
                @this = device;
            }

            public override DeviceArch Invoke(Unit unitVar)
            {
                // Item1 is the major and Item2 the minor, as built by ComputeCapability.
                Tuple<int, int> valueTuple = ComputeCapability(@this.deviceId);
                int item = valueTuple.Item2;
                // item2 holds the major and item the minor, so DeviceArch receives (major, minor)
                // in that order; swapping the arguments would swap the two.
                int item2 = valueTuple.Item1;
                return new DeviceArch(item2, item);
            }
        }
        
        [Serializable]
        internal class DevicePropertiesLoader : FSharpFunc<Unit, DeviceProperties>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DevicePropertiesLoader(Device device)
            {
                @this = device;
            }

            /// <summary>
            /// Each invocation constructs a fresh DeviceProperties from the id, so repeated calls
            /// repeat whatever work that constructor does.
            /// </summary>
            public override DeviceProperties Invoke(Unit unitVar)
            {
                return new DeviceProperties(@this.deviceId);
            }
        }
        
        [Serializable]
        internal class DeviceAttributesLoader : FSharpFunc<Unit, DeviceAttributes>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceAttributesLoader(Device device)
            {
                @this = device;
            }

            /// <summary>
            /// Builds a new DeviceAttributes for the same id; the readers above then hold a
            /// reference to such an object.
            /// </summary>
            public override DeviceAttributes Invoke(Unit unitVar)
            {
                return new DeviceAttributes(@this.deviceId);
            }
        }
        
        [Serializable]
        internal class DeviceMemoryLoader : FSharpFunc<Unit, ulong>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceMemoryLoader(Device device)
            {
                @this = device;
            }

            /// <summary>
            /// The device's total memory in bytes, read from the driver.
            /// </summary>
            public override unsafe ulong Invoke(Unit unitVar)
            {
                // UIntPtr matches the platform's native size for the driver's out parameter; the
                // cast below widens it to 64 bits on 32-bit processes.
                UIntPtr bytes = UIntPtr.Zero;
                // Same out-parameter pattern as ReadDeviceAttribute, but through the total-memory
                // entry point.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.DeviceTotalMem.Value.Invoke((IntPtr)(&bytes), @this.deviceId));
                return (ulong)bytes;
            }
        }
        
        [Serializable]
        internal class DeviceCoreCountLoader : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceCoreCountLoader(Device device)
            {
                @this = device;
            }

            public override int Invoke(Unit unitVar)
            {
                // Forces the device's lazy arch value, then asks the device for its cores per
                // multiprocessor on that arch.
                int num = @this.CoresPerMultiprocessor(@this.lazyArch.Value);
                DeviceAttributes valueTuple = @this.lazyAttributes.Value;
                // Total cores is the per-multiprocessor count times the multiprocessor count; for
                // example, 128 per multiprocessor on 20 multiprocessors gives 2560.
                return num * valueTuple.lazyMultiprocessorCount.Value;
            }
        }
        
        [Serializable]
        internal class DeviceNameMatcher : FSharpFunc<string, FSharpOption<Unit>>
        {
            /// <summary>
            /// Substring searched for inside the string passed to Invoke.
            /// </summary>
            public string name;

            internal DeviceNameMatcher(string name)
            {
                this.name = name;
            }

            public override FSharpOption<Unit> Invoke(string str)
            {
                // Both the comparison mode and the index threshold come from embedded data; a
                // match means the found index is at or above that threshold.
                if (str.IndexOf(name, (StringComparison)EmbeddedData.ReadInt32(47855)) >= EmbeddedData.ReadInt32(47859))
                {
                    // Some(()) signals a match; the null below is F#'s None, so callers test the
                    // result against null.
                    return FSharpOption<Unit>.Some(null);
                }
                return null;
            }
        }
        
        [Serializable]
        internal class DeviceTargetResolver : FSharpFunc<Unit, TargetGPU>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Device @this;

            internal DeviceTargetResolver(Device device)
            {
                @this = device;
            }

            public override TargetGPU Invoke(Unit unitVar)
            {
                // The name is lowercased before any lookup, so every pattern below is tested
                // against lowercase text.
                string str = @this.lazyName.Value.ToLower();
                TargetGPU target;
                // When the machine architecture tag equals the embedded value, the target is fixed
                // and the device name is never examined.
                if (PlatformUtil.Instance.machineArchitecture.Tag == EmbeddedData.ReadInt32(47863))
                {
                    target = (TargetGPU)EmbeddedData.ReadInt32(47867);
                }
                else
                {
                    // Only the first lookup is kept in a local; the other three are built inline
                    // within the condition.
                    FSharpFunc<string, FSharpOption<Unit>> firstMatcher = ClosureHelpers.CreateLookupFunction(StringPool.ReadString(44285));
                    // The && chain stops at the first lookup that returns non-null, so any single
                    // match selects the other branch; only four misses reach this one.
                    if (firstMatcher.Invoke(str) == null && ClosureHelpers.CreateLookupFunction(StringPool.ReadString(44300)).Invoke(str) == null && ClosureHelpers.CreateLookupFunction(StringPool.ReadString(44313)).Invoke(str) == null && ClosureHelpers.CreateLookupFunction(StringPool.ReadString(44324)).Invoke(str) == null)
                    {
                        target = (TargetGPU)EmbeddedData.ReadInt32(47875);
                    }
                    else
                    {
                        target = (TargetGPU)EmbeddedData.ReadInt32(47871);
                    }
                }
                return target;
            }
        }
        
        [Serializable]
        internal class DeviceTupleFactory : FSharpFunc<int, Tuple<int, Device>>
        {
            internal DeviceTupleFactory()
            {
            }

            /// <summary>
            /// Each call constructs a new Device, so mapping the same id twice gives two distinct
            /// objects.
            /// </summary>
            public override Tuple<int, Device> Invoke(int deviceId)
            {
                Device device = new Device(deviceId);
                return new Tuple<int, Device>(deviceId, device);
            }
        }
        
        [Serializable]
        internal class IsSupportedArchitecture : FSharpFunc<int, bool>
        {
            internal IsSupportedArchitecture()
            {
            }

            public override bool Invoke(int deviceId)
            {
                // Costs two driver reads per id, and only the major part is used.
                Tuple<int, int> valueTuple = ComputeCapability(deviceId);
                int item = valueTuple.Item1;
                // The bool from comparing the major against an embedded bound becomes 0 or 1 and
                // is then compared with a second embedded int, so the direction of the test rests
                // on that second value.
                return (item < EmbeddedData.ReadInt32(47879) ? 1 : 0) == EmbeddedData.ReadInt32(47883);
            }
        }
        
        [Serializable]
        internal class DeviceMapLoader : FSharpFunc<Unit, FSharpMap<int, Device>>
        {
            internal DeviceMapLoader()
            {
            }

            /// <summary>
            /// Every device the driver reports whose architecture is supported, keyed by id. The
            /// driver is initialised first.
            /// </summary>
            public override unsafe FSharpMap<int, Device> Invoke(Unit unitVar)
            {
                // Forces the driver initialisation value first, so the count query below runs
                // after initialisation.
                _ = Alea.CUDAInterop.initCUDA.Value;
                int count = 0;
                // count receives the number of devices the driver reports, written through the
                // local's address.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.DeviceGetCount.Value.Invoke((IntPtr)(&count)));
                // Candidate ids run from 0 to count - 1; a count of zero yields an empty sequence
                // and so an empty map.
                IEnumerable<int> ids = SeqModule.Filter<int>(new IsSupportedArchitecture(), System.Linq.Enumerable.Range(0, count));
                // F# sequences are lazy, so the filter's driver reads and the Device constructions
                // happen here while OfSeq enumerates; ids are distinct, so no key is overwritten.
                return MapModule.OfSeq<int, Device>(SeqModule.Map<int, Tuple<int, Device>>(new DeviceTupleFactory(), ids));
            }
        }
        
        [Serializable]
        internal class PairValueSelector : FSharpFunc<KeyValuePair<int, Device>, Device>
        {
            internal PairValueSelector()
            {
            }

            public override Device Invoke(KeyValuePair<int, Device> pair)
            {
                // Drops the key so that only the device is kept.
                return pair.Value;
            }
        }
        
        [Serializable]
        internal class DeviceArrayLoader : FSharpFunc<Unit, Device[]>
        {
            internal DeviceArrayLoader()
            {
            }

            public override Device[] Invoke(Unit unitVar)
            {
                // An F# map enumerates in ascending key order, so the array holds the devices in
                // increasing id order.
                return Microsoft.FSharp.Collections.ArrayModule.OfSeq<Device>(Microsoft.FSharp.Collections.SeqModule.Map<KeyValuePair<int, Device>, Device>(new PairValueSelector(), Device.DevicesById.Value));
            }
        }
        
        [Serializable]
        internal class DeviceSortKey : FSharpFunc<Device, Tuple<bool, int, int, int>>
        {
            internal DeviceSortKey()
            {
            }

            public override Tuple<bool, int, int, int> Invoke(Device device)
            {
                // Reads the device's Arch property, of which only major is used in the key.
                DeviceArch arch = device.Arch;
                // The tuple is compared element by element: first the embedded type test as a bool
                // (false before true), then negated major and negated Cores so larger values sort
                // first, then Id ascending as a tie-break. Devices (major 5, 2048 cores, id 0) and
                // (major 6, 1280 cores, id 1) with equal first elements give -5 and -6, so the
                // second device sorts first.
                return new Tuple<bool, int, int, int>(((int)device.Type == EmbeddedData.ReadInt32(47907) ? 1 : 0) == EmbeddedData.ReadInt32(47911), -arch.major, -device.Cores, device.Id);
            }
        }
        
        [Serializable]
        internal class BestDeviceLoader : FSharpFunc<Unit, Device>
        {
            internal BestDeviceLoader()
            {
            }

            public override Device Invoke(Unit unitVar)
            {
                DeviceSortKey sortKey = new DeviceSortKey(); 
                // Array.sortBy returns a new array, so AllDevices keeps its order; the chosen
                // position comes from embedded data, and indexing an empty array throws
                // IndexOutOfRangeException.
                return Microsoft.FSharp.Collections.ArrayModule.SortBy<Device, Tuple<bool, int, int, int>>(sortKey, Device.AllDevices.Value)[EmbeddedData.ReadInt32(47919)];
            }
        }
        
        [Serializable]
        internal class ErrorThrower : FSharpFunc<string, Device>
        {
            internal ErrorThrower()
            {
            }

            /// <summary>
            /// Declared to return Device so it can be used wherever a function producing a Device
            /// is expected; it never returns normally.
            /// </summary>
            public override Device Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        
        [Serializable]
        internal class StringActionForwarder : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// The wrapped action; this class only forwards to it and adds no behaviour of its own.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, Unit> InnerAction;

            internal StringActionForwarder(FSharpFunc<string, Unit> action)
            {
                InnerAction = action;
            }

            public override Unit Invoke(string arg20)
            {
                return InnerAction.Invoke(arg20);
            }
        }
        
        [Serializable]
        internal class PartialStringAction : FSharpFunc<int, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<string, Unit>> InnerFunc;

            internal PartialStringAction(FSharpFunc<int, FSharpFunc<string, Unit>> func)
            {
                InnerFunc = func;
            }

            /// <summary>
            /// Applies the first curried argument and wraps the resulting function, so every call
            /// allocates a new forwarder.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(int arg10)
            {
                // The inner function runs at this point, once for each int passed in, and not when
                // the string arrives later.
                FSharpFunc<string, Unit> action = InnerFunc.Invoke(arg10);
                return new StringActionForwarder(action);
            }
        }
        
        [Serializable]
        internal class IntActionForwarder : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, Unit> InnerAction;

            internal IntActionForwarder(FSharpFunc<int, Unit> action)
            {
                InnerAction = action;
            }

            public override Unit Invoke(int arg20)
            {
                // Passes the argument straight to the wrapped action and returns its Unit.
                return InnerAction.Invoke(arg20);
            }
        }
        
        [Serializable]
        internal class PartialIntAction : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, Unit>> InnerFunc;

            internal PartialIntAction(FSharpFunc<int, FSharpFunc<int, Unit>> func)
            {
                InnerFunc = func;
            }

            public override FSharpFunc<int, Unit> Invoke(int arg10)
            {
                // Same partial application as PartialStringAction, but the second argument is an
                // int.
                FSharpFunc<int, Unit> action = InnerFunc.Invoke(arg10);
                return new IntActionForwarder(action);
            }
        }
        
        [Serializable]
        internal class IntActionForwarder2 : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, Unit> InnerAction;

            internal IntActionForwarder2(FSharpFunc<int, Unit> action)
            {
                InnerAction = action;
            }

            public override Unit Invoke(int arg20)
            {
                // Behaves the same as IntActionForwarder; the two classes are interchangeable as
                // far as this code shows.
                return InnerAction.Invoke(arg20);
            }
        }
        
        [Serializable]
        internal class PartialIntAction2 : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, Unit>> InnerFunc;

            internal PartialIntAction2(FSharpFunc<int, FSharpFunc<int, Unit>> func)
            {
                InnerFunc = func;
            }

            public override FSharpFunc<int, Unit> Invoke(int arg10)
            {
                FSharpFunc<int, Unit> action = InnerFunc.Invoke(arg10);
                // Wraps with the second int forwarder, not the first one, though both forward in
                // the same way.
                return new IntActionForwarder2(action);
            }
        }
        
        [Serializable]
        internal class UlongActionForwarder : FSharpFunc<ulong, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<ulong, Unit> InnerAction;

            internal UlongActionForwarder(FSharpFunc<ulong, Unit> action)
            {
                InnerAction = action;
            }

            public override Unit Invoke(ulong arg20)
            {
                // Forwards a 64-bit value to the wrapped action and returns what it returns.
                return InnerAction.Invoke(arg20);
            }
        }
    }
}
