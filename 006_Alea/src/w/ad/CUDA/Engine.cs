/*
 * A static constructor sets Alea.CUDA.Engine's shared static fields in a fixed order, raising each
 * stage counter right after the field it covers.
 */
namespace w.ad.CUDA
{
    internal static class Engine
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int InitStage;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Engine() {
            // Lazy values only wrap their factories, so the device map, device array and registry
            // are built when first forced.
            Alea.CUDA.Engine.Device.lazyDeviceDict = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpMap<int, Alea.CUDA.Engine.Device>>(new Alea.CUDA.Engine.DeviceDictFactory());
            Alea.CUDA.Engine.Device.staticInitStage = 7;
            Alea.CUDA.Engine.Device.lazyDevices = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.CUDA.Engine.Device[]>(new Alea.CUDA.Engine.DeviceArrayFactory());
            Alea.CUDA.Engine.Device.staticInitStage = 8;
            Alea.CUDA.Engine.WorkerThreadRegistry.instance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.CUDA.Engine.WorkerThreadRegistry>(new Alea.CUDA.Engine.WorkerThreadRegistryFactory());
            Alea.CUDA.Engine.WorkerThreadRegistry.registryInitStage = 4;
            // InitState becomes 1 only after defaultWorker is set and 2 only after the lock
            // exists, matching the checks in DefaultWorkerGetter and DefaultWorkerDisposer.
            Alea.CUDA.Engine.Worker.defaultWorker = null;
            Alea.CUDA.Engine.Worker.InitState = 1;
            Alea.CUDA.Engine.Worker.defaultWorkerLock = new System.Threading.ReaderWriterLockSlim();
            Alea.CUDA.Engine.Worker.InitState = 2;
        }
    }
}
