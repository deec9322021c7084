/*
 * Adds tag-keyed caching to the session: boolean flags, device buffers reused across calls, and
 * disposable objects created once per tag. GetArrayMemory resolves the device memory behind a host
 * array through either the global explicit tracker or the session's implicit tracker.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    public partial class GpuSession
    {
        public bool GetTempFlag(object tag, bool defaultValue)
        {
            var value = false;
            var found = tempFlagDict.TryGetValue(tag, out value);
            // An unknown tag yields defaultValue and stores nothing.
            return (found == true) ? value : defaultValue;
        }

        public void SetTempFlag(object tag, bool value)
        {
            tempFlagDict[tag] = value;
        }



        /// <summary>
        /// Size is in bytes, so a T of 4 bytes with length 256 needs 1024 bytes, and a cached
        /// 2048-byte buffer for the same tag is reused as is.
        /// </summary>
        public deviceptr<T> AcquireTempMemory<T>(object tag, int length)
        {
            // length of memory and desired memory size
            var size = (nint)Intrinsic.__sizeof<T>() * length;

            // lookup existing memory in cache
            Memory memory = null;
            bool found = tempMemoryDict.TryGetValue(tag, out memory);

            // reuse cached memory if suitable
            Memory memory2;
            // A smaller cached buffer is freed and replaced by one sized to this request, so the
            // buffer held for a tag never shrinks.
            if (found && (memory.Size >= size))
            {
                memory2 = memory;
            }
            else
            {
                // otherwise release previous memory and allocate new one
                if (found)
                {
                    memory.Dispose(true);
                    GC.SuppressFinalize(memory);
                }
                var memory1 = gpu.AllocateDevice<T>(length);
                tempMemoryDict[tag] = memory1;
                memory2 = memory1;
            }

            // return memory
            return new deviceptr<T>(memory2.Handle);            
        }

        public IDisposable AcquireTempDisposableObject(object tag, Func<IDisposable> createFunc)
        {
            // lookup existing object in cache
            IDisposable disposableObject = null;
            // createFunc runs only when the tag is absent; later calls with the same tag return
            // the first object and ignore their createFunc.
            bool found = tempDisposableObjectDict.TryGetValue(tag, out disposableObject);

            // reuse cached object if found
            if (found) return disposableObject;
                
            var createdObject = createFunc.Invoke();
            tempDisposableObjectDict[tag] = createdObject;
            return createdObject;
        }

        public Memory GetArrayMemory(Array array, bool readAccess, bool writeAccess)
        {
            var memoryOpt = GlobalExplicitMemoryTracker.TryGetTracked(array);
            // Explicitly tracked arrays win and are returned without any barrier on the implicit
            // tracker.
            if (memoryOpt != null)
            {
                var tuple = memoryOpt.Value;
                return tuple.Item1;
            }
            else
            {
                // The barrier follows the requested access; when neither flag is set, no barrier
                // runs before the device memory is fetched.
                if (readAccess && writeAccess) tracker.DeviceReadWriteBarrier(array, context);
                else if (readAccess) tracker.DeviceReadBarrier(array, context);
                else if (writeAccess) tracker.DeviceWriteBarrier(array, context);
                return tracker.GetDeviceMemory(array, context);
            }
        }
    }
}
