/*
 * Wraps one native BLAS library handle per GPU device and runs the routines named Nrm2, Dot, Dotu,
 * Dotc, Scal and Axpy against device memory. Callers get an instance through Get, which caches one
 * Blas per device id. The constructor creates the handle inside Gpu.Eval and then sets initState2,
 * which every public instance member checks before doing anything. Each operation packs its
 * arguments into a BlasClosures closure and runs it through Invoke on the owning Gpu. Most
 * operations come in pairs: one passes the scalar or result as device memory, the other as a host
 * value or an out parameter carried in an FSharpRef cell.
 */
namespace Alea.cuBLAS
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using Microsoft.FSharp.Core;
    using global::Licensing;

    [System.Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// The device this instance was built for. Invoke, handle creation and Dispose all evaluate
        /// through it, so calls always go to this device.
        /// </summary>
        internal Gpu gpu;
        /// <summary>
        /// A reference cell that points back at this instance. The constructor fills it first,
        /// before building any closure.
        /// </summary>
        internal FSharpRef<Alea.cuBLAS.Blas> @this;
        /// <summary>
        /// Host-side pinned buffers for single-precision complex values. Lazy, so the pinned memory
        /// is only allocated when something reads Value.
        /// </summary>
        internal Lazy<PinnedMemory<float2>> hostScalarBufferComplexF;
        /// <summary>
        /// Double-precision counterpart of hostScalarBufferComplexF, built by its own factory on
        /// first access.
        /// </summary>
        internal Lazy<PinnedMemory<double2>> hostScalarBufferComplexD;
        /// <summary>
        /// The stream option given to the constructor, kept as passed; None is allowed.
        /// </summary>
        internal FSharpOption<Stream> defaultStream;
        /// <summary>
        /// Instance init flag. It is 0 until the constructor's last step and is read with
        /// Volatile.Read in every public instance member.
        /// </summary>
        internal int initState2;
        /// <summary>
        /// Native handle returned by HandleGetter during construction. Dispose compares it against
        /// an EmbeddedData value to decide whether to log status.
        /// </summary>
        internal IntPtr handle;
        /// <summary>
        /// Cache keyed by device id, so every Gpu with the same id shares one Blas.
        /// </summary>
        internal static ConcurrentDictionary<int, Blas> instancesByDevice;
        /// <summary>
        /// Backs IsAvailable. The value is computed once and then reused.
        /// </summary>
        internal static Lazy<bool> isAvailableLazy;
        /// <summary>
        /// Static init counter checked by IsAvailable and Get before they touch the static fields.
        /// </summary>
        internal static int initState;

        /// <summary>
        /// Runs once, when the type is first used, before any static member or instance
        /// constructor.
        /// </summary>
        static Blas()
        {
            // Stores a value read from EmbeddedData into BlasClosures.Loaded, so the closures have
            // it before any of them run.
            BlasClosures.Loaded = EmbeddedData.ReadInt32(19016);
        }

        /// <summary>
        /// Creates the library handle on the device of gpu; the pinned scalar buffers are made on
        /// first use. Instances come from Get, one per device.
        /// </summary>
        internal Blas(Gpu gpu, FSharpOption<Stream> defaultStream)
        {
            // The cell is created empty and then pointed at this instance. That way it holds the
            // instance before the factories and HandleGetter below capture it.
            this.@this = new FSharpRef<Blas>(null);
            this.@this.contents = this;
            this.gpu = gpu;
            // Only the factory is stored here. PinnedComplexFloatFactory runs on the first read of
            // the Lazy's Value.
            this.hostScalarBufferComplexF = Microsoft.FSharp.Control.LazyExtensions.Create(new BlasClosures.PinnedComplexFloatFactory(this));
            this.hostScalarBufferComplexD = Microsoft.FSharp.Control.LazyExtensions.Create(new BlasClosures.PinnedComplexDoubleFactory(this));
            this.defaultStream = defaultStream;
            // Evaluated through gpu.Eval so the handle is created on this instance's device. If it
            // throws, initState2 stays 0.
            this.handle = gpu.Eval<IntPtr>(new BlasClosures.HandleGetter(this));
            // Construction is complete: the members' guards pass from here on.
            Volatile.Write(ref this.initState2, 1);
        }

        /// <summary>
        /// Whether the library can be used. The lazy value is evaluated on the first read only.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                // Reading before static initialization has reached the EmbeddedData threshold
                // raises through FailStaticInit instead of returning a half-built value.
                if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(17764))
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                return isAvailableLazy.Value;
            }
        }

        /// <summary>
        /// Returns the cached instance for gpu's device, creating it on the first request for that
        /// device id.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public static Blas Get(Gpu gpu)
        {
            // The device id is the cache key, so only the id of gpu matters for the lookup.
            int deviceId = gpu.Device.deviceId;
            if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(17768))
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            // GetOrAdd may call the factory more than once if threads race on a new id, but only
            // one result is stored and returned to all of them. A later call with a different Gpu
            // object but the same id gets the instance built around the first Gpu.
            return instancesByDevice.GetOrAdd(deviceId, new Func<int, Blas>(new BlasClosures.BlasFactory(gpu).CreateBlas));
        }

        /// <summary>
        /// The Gpu passed to the constructor, which is not necessarily the one passed to the latest
        /// Get.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public Gpu Gpu
        {
            get
            {
                if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17772))
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                return this.gpu;
            }
        }

        /// <summary>
        /// Exposes the raw native handle so code can call the library directly on the same context.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public IntPtr Handle
        {
            get
            {
                if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17776))
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                return this.handle;
            }
        }

        /// <summary>
        /// Binds the library handle to stream. The change runs inside Invoke, so it happens on this
        /// instance's device.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void SetStream(Stream stream)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17780))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            // Unit is the result type because the closure is run only for its effect.
            this.Invoke<Unit>(new BlasClosures.SetStreamAction(this, stream));
        }

        /// <summary>
        /// Like SetStream, this goes through Invoke, but it takes no stream argument;
        /// ResetStreamAction receives only this instance.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void ResetStream()
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17784))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ResetStreamAction(this));
        }

        /// <summary>
        /// Every BLAS call of this instance runs its closure through here, inside Gpu.Eval on the
        /// device this instance belongs to.
        /// </summary>
        internal T Invoke<T>(FSharpFunc<Unit, T> func)
        {
            // Gpu.Eval returns the closure's result. Every overload that reads a result back
            // therefore sees it filled in once this returns.
            return this.gpu.Eval<T>(func);
        }

        /// <summary>
        /// Runs the guard first, so disposing an instance whose constructor never finished raises
        /// through FailInit.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17804))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            // Status is logged only when the handle differs from a value read from EmbeddedData.
            if (this.handle != (IntPtr)EmbeddedData.ReadInt64(17808))
            {
                // Any exception from the logging is caught, so the disposal below still runs.
                try
                {
                    this.gpu.Eval<Unit>(new BlasClosures.LogStatusIfError(this));
                }
                catch (Exception)
                {
                }
            }
            // Keeps gpu reachable until here, so it cannot be collected while the Eval above is
            // still using it.
            GC.KeepAlive(this.gpu);
            // Base disposal runs whether or not the logging threw.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The device-pointer form: result is device memory handed to the closure, and nothing is
        /// copied back here.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<float> x, int incx, deviceptr<float> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17816))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SingleNorm2Action(this, n, x, incx, result));
        }

        /// <summary>
        /// The host form. The closure writes into resultRef, and because Invoke returns only after
        /// the closure has run, the value is ready to copy into result.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<float> x, int incx, out float result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17820))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            // The starting value of the cell comes from EmbeddedData. It is replaced when the
            // closure writes its result.
            FSharpRef<float> resultRef = new FSharpRef<float>(EmbeddedData.ReadSingle(17824));
            this.Invoke<Unit>(new BlasClosures.SingleNorm2Closure(this, n, x, incx, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Double-precision counterpart of the device-pointer Nrm2 above.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<double> x, int incx, deviceptr<double> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17828))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DoubleNorm2Action(this, n, x, incx, result));
        }

        /// <summary>
        /// Double-precision host form: the same cell-then-copy pattern as the float overload.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<double> x, int incx, out double result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17832))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double> resultRef = new FSharpRef<double>(EmbeddedData.ReadDouble(17836));
            this.Invoke<Unit>(new BlasClosures.DoubleNorm2Closure(this, n, x, incx, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// The vector is float2 but the result is a real float, passed as device memory.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<float2> x, int incx, deviceptr<float> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17844))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ComplexSingleNorm2Action(this, n, x, incx, result));
        }

        /// <summary>
        /// float2 input with a real float read back through an FSharpRef cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<float2> x, int incx, out float result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17848))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float> resultRef = new FSharpRef<float>(EmbeddedData.ReadSingle(17852));
            this.Invoke<Unit>(new BlasClosures.ComplexSingleNorm2Closure(this, n, x, incx, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// double2 input with a real double result in device memory.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<double2> x, int incx, deviceptr<double> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17856))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleNorm2Action(this, n, x, incx, result));
        }

        /// <summary>
        /// double2 input; the real double result comes back through the cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Nrm2(int n, deviceptr<double2> x, int incx, out double result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17860))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double> resultRef = new FSharpRef<double>(EmbeddedData.ReadDouble(17864));
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleNorm2Closure(this, n, x, incx, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Dot with x, y and result all in device memory. incx and incy are the strides, passed to
        /// the closure unchanged.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dot(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17872))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SingleDotAction(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// Host-result Dot: the closure writes into resultRef, which is copied out after Invoke.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dot(int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, out float result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17876))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float> resultRef = new FSharpRef<float>(EmbeddedData.ReadSingle(17880));
            this.Invoke<Unit>(new BlasClosures.SingleDotClosure(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Double-precision Dot with a device-memory result.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dot(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17884))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DoubleDotAction(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// Double-precision Dot whose result returns through the cell, which starts from an
        /// EmbeddedData value.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dot(int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, out double result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17888))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double> resultRef = new FSharpRef<double>(EmbeddedData.ReadDouble(17892));
            this.Invoke<Unit>(new BlasClosures.DoubleDotClosure(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Dotu over float2 vectors, with the float2 result written to device memory.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotu(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17900))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ComplexSingleDotAction(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// The float2 result cell starts at default(float2), which is both components zero, until
        /// the closure writes it.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotu(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, out float2 result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17904))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float2> resultRef = new FSharpRef<float2>(default(float2));
            this.Invoke<Unit>(new BlasClosures.ComplexSingleDotResultAction(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Dotc over float2 vectors. It has the same signature as Dotu; only the closure type
        /// differs.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotc(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17908))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CdotcFloat2Device(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// Dotc with the float2 result read back from a cell that starts at default.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotc(int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, out float2 result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17912))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float2> resultRef = new FSharpRef<float2>(default(float2));
            this.Invoke<Unit>(new BlasClosures.CdotcFloat2HostResult(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Dotu over double2 vectors with a device-memory result.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotu(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17916))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZdotuDouble2Device(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// Dotu over double2 with the result copied from a cell that starts at default(double2).
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotu(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, out double2 result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17920))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double2> resultRef = new FSharpRef<double2>(default(double2));
            this.Invoke<Unit>(new BlasClosures.ZdotuDouble2HostResult(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Dotc over double2 with a device-memory result.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotc(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17924))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZdotcDouble2Device(this, n, x, incx, y, incy, result));
        }

        /// <summary>
        /// Dotc over double2; the closure fills resultRef before Invoke returns.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Dotc(int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, out double2 result)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17928))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double2> resultRef = new FSharpRef<double2>(default(double2));
            this.Invoke<Unit>(new BlasClosures.ZdotcDouble2HostResult(this, n, x, incx, y, incy, resultRef));
            result = resultRef.Value;
        }

        /// <summary>
        /// Scal with alpha read from device memory. x is both the input and the output vector.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<float> alpha, deviceptr<float> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17932))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.SscalFloatDevice(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Scal with a host alpha, boxed into an FSharpRef so the closure receives a cell rather
        /// than the bare value.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, float alpha, deviceptr<float> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17936))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.SscalFloatHostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Double-precision Scal with a device-resident alpha.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<double> alpha, deviceptr<double> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17940))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.DscalDoubleDevice(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Double-precision Scal with a host alpha wrapped in a cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, double alpha, deviceptr<double> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17944))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.DscalDoubleHostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Complex float2 vector scaled by a float2 alpha that lives in device memory.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17948))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CscalFloat2Device(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Complex float2 vector scaled by a host float2 alpha carried in a cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, float2 alpha, deviceptr<float2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17952))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            this.Invoke<Unit>(new BlasClosures.CscalFloat2HostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Real float alpha, in device memory, applied to a float2 vector. Overload resolution
        /// picks this form over the float2-alpha one by alpha's type.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<float> alpha, deviceptr<float2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17956))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.CsscalFloat2Device(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Real float host alpha applied to a float2 vector.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, float alpha, deviceptr<float2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17960))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.CsscalFloat2HostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Complex double2 vector with a double2 alpha in device memory.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17964))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ZscalDouble2Device(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Complex double2 vector with a host double2 alpha in a cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, double2 alpha, deviceptr<double2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17968))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZscalDouble2HostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Real double alpha, in device memory, applied to a double2 vector.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, deviceptr<double> alpha, deviceptr<double2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17972))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.ScaleDoubleComplex(this, n, alpha, x, incx));
        }

        /// <summary>
        /// Real double host alpha applied to a double2 vector.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Scal(int n, double alpha, deviceptr<double2> x, int incx)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17976))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.ScaleDoubleComplexHostAlpha(this, n, x, incx, alphaRef));
        }

        /// <summary>
        /// Axpy in single precision with alpha, x and y all in device memory. y is the vector the
        /// closure receives for the result.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Axpy(int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy)
        {
            if (Volatile.Read(ref this.initState2) < EmbeddedData.ReadInt32(17980))
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Invoke<Unit>(new BlasClosures.AxpySingle(this, n, alpha, x, incx, y, incy));
        }
    }
}
