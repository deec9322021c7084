using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// The context represents the device runtime.
    /// 
    /// Usually the driver API is very low level, while the runtime API is more high level.
    /// A context is created from a device, within a context you get a reference to a runtime.
    /// When the context is disposed, the runtime associated to this context will be cleanup/freed.
    /// </summary>
    [Serializable]
    [HostOnly]
    public partial class Context : DisposableObject
    {
        internal Device device;

        /// <summary>
        /// One context per device id, shared by every caller; Get never removes entries, so a
        /// disposed context stays in the cache with a zero handle.
        /// </summary>
        internal static ConcurrentDictionary<int, Context> ContextCache = new ConcurrentDictionary<int, Context>();

        internal static int StaticInitState;

        internal IntPtr handle;

        internal string name;

        /// <summary>
        /// Creates a driver context on the device; it is current on the calling thread afterwards.
        /// </summary>
        internal unsafe Context(Device device)
        {
            this.device = device;
            IntPtr h = IntPtr.Zero;
            CUDAInterop.cuSafeCall(CUDAInterop.ErrorFromPtrUIntInt.Value.Invoke((IntPtr)(&h), 0u, device.deviceId));
            this.handle = h;
            this.name = string.Format("{0}({1})", device.Name, device.deviceId);
        }

        /// <summary>
        /// The context of this cache that is current on the calling thread, if any.
        /// </summary>
        public static unsafe FSharpOption<Context> TryGetCurrent()
        {
            IntPtr h = IntPtr.Zero;
            CUDAInterop.cuSafeCall(CUDAInterop.ErrorFromPtrE.Value.Invoke((IntPtr)(&h)));
            if (h == IntPtr.Zero) return null;
            foreach (Context context in ContextCache.Values)
            {
                if (context.handle == h) return FSharpOption<Context>.Some(context);
            }
            return null;
        }

        /// <summary>
        /// Get an existing context, or create one, for a given device.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static Context Get(int deviceId)
        {
            // GetOrAdd may run the factory more than once under contention, but only one result is
            // stored and returned to every caller for that id.
            return ContextCache.GetOrAdd(deviceId, new Func<int, Context>(new ClosureHelpers.DeviceContextProvider().CreateContext));
        }

        /// <summary>
        /// Get an existing context, or create one, for a given device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static Context Get(Device device)
        {
            return Get(device.deviceId);
        }

        /// <summary>
        /// Get the context associated to the current best device.
        /// </summary>
        public static Context Default
        {
            get
            {
                var device = Device.Default;
                // Device.Default is read on each access, so the result follows whichever device is
                // default at that moment.
                return Get(device.deviceId);
            }
        }

        public IntPtr Handle { get { return handle; } }

        public Device Device { get { return device; } }

        public override string ToString()
        {
            return name;
        }

        public override void Dispose(bool disposing)
        {
            // A zero handle means the context was already destroyed, so a second Dispose skips the
            // driver calls.
            if (handle != IntPtr.Zero)
            {
                Action<CUDAInterop.cudaError_enum> safeCall;
                // During finalization exceptions must not escape, so driver errors are only
                // reported instead of thrown.
                if (disposing)
                {
                    safeCall = CUDAInterop.cuSafeCall;
                }
                else
                {
                    safeCall = CUDAInterop.cuSafeCallNoThrow;
                }

                // To cleanup runtime allocated in this context, we have to make this context current.
                safeCall(CUDAInterop.ErrorFromPtrD.Value.Invoke(handle));
                // The calls run in order: make current, then the runtime reset, then destroy;
                // destroying first would leave the runtime allocations unreleased.
                safeCall(CUDAInterop.ErrorNoArguments.Value.Invoke());
                // CUDA runtime API support
                safeCall(CUDAInterop.DriverReset.Value.Invoke());
                // Finally, we destroy this context object.
                safeCall(CUDAInterop.ErrorFromPtrA.Value.Invoke(handle));

                // Cleared so SetCurrent reports the context as destroyed rather than passing a
                // dead handle to the driver.
                handle = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wrappder to evaluate an f# function in this context.
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public TRet Eval<TRet>(FSharpFunc<Unit, TRet> f)
        {
            return EvalCore<TRet>(f);
        }

        /// <summary>
        /// Wrapper to evaluate a C# Func in this context.
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public T EvalFunc<T>(Func<T> f)
        {
            // The C# delegate is adapted to an F# function so that all entry points share
            // EvalCore.
            return EvalCore<T>(FSharpFunc<Unit, T>.FromConverter(_ => f()));
        }

        /// <summary>
        /// Wrapper to evaluate a C# Action in this context.
        /// </summary>
        /// <param name="f"></param>
        public void EvalAction(Action f)
        {
            // Unit is represented by null, so the adapter returns null after running the action.
            EvalCore<Unit>(FSharpFunc<Unit, Unit>.FromConverter(_ => { f(); return null; }));
        }

        /// <summary>
        /// This wrapper is mainly used in finazilers since we can not throw exceptions there, and we want to print
        /// an error log.
        /// </summary>
        /// <param name="f"></param>
        public void EvalNoThrow(FSharpFunc<Unit, Unit> f)
        {
            // Any exception, including driver errors, is written to the general writer and
            // swallowed; the caller gets no signal of failure.
            try
            {
                EvalCore<Unit>(f);
            }
            catch (Exception ex)
            {
                FeatureFlags.GeneralWriter.Invoke("Alea Exception in context:");
                FeatureFlags.GeneralWriter.Invoke(string.Format("{0}", ex));
                FeatureFlags.GeneralWriter.Invoke(string.Format("{0}", Environment.StackTrace));
            }
        }

        /// <summary>
        /// The context is made current on the calling thread before f runs, so the driver calls in
        /// f work on this context's device.
        /// </summary>
        internal TRet EvalCore<TRet>(FSharpFunc<Unit, TRet> f)
        {
            SetCurrent();
            return f.Invoke(null);
        }

        public void SetCurrent()
        {
            // Throws with the context name instead of calling the driver when the handle was
            // cleared by Dispose.
            if (handle != IntPtr.Zero)
                CUDAInterop.cuSafeCall(CUDAInterop.ErrorFromPtrD.Value.Invoke(handle));
            else
                new ClosureHelpers.StringToUnitThrower().Invoke(string.Format("Context named '{0}' was destroyed!", name));
        }
    }
}
