/*
 * Walks an implicit memory tracker, rebuilds and composes F# quotations, and supplies small F#
 * function objects that either raise with a formatted message or read one CUDA device attribute.
 * The tracker helpers either scan the tracker's index of GCHandles or look up one key in its
 * tracker map, then pass what they find to a curried action. The quotation helpers recurse over F#
 * lists. RebuildLambdaQuotation wraps a deserialized body in one Lambda per parameter, and
 * ComposeExprList splices each element together with the composition of the elements after it.
 * Each attribute reader holds a DeviceAttributes instance and, when invoked with unit, queries
 * ReadDeviceAttribute for that instance's deviceId and one fixed attribute.
 */
namespace Licensing {
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;
    using Alea;

    internal static partial class ClosureHelpers {
        /// <summary>
        /// Hands every GCHandle in tracker.index to a HandleTrackedEntryFinder built from the
        /// action and the tracker. The finder decides what to do for each handle, so any call to
        /// action happens inside it.
        /// </summary>
        internal static void ForEachTrackedHandle(ImplicitMemoryTracker tracker, FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> action, Unit unit) {
            var index = tracker.index;
            // SeqModule.Iterate is eager, so all handles are visited before this method returns,
            // in the order the index sequence yields them.
            SeqModule.Iterate<GCHandle>(new HandleTrackedEntryFinder(action, tracker), index);
        }
        
        /// <summary>
        /// Keeps only the handles for which LiveObjectFromHandle returns Some. The array can
        /// therefore be shorter than the index, and it is empty when the index is empty or nothing
        /// is chosen.
        /// </summary>
        internal static object[] GetTrackedHandleObjects(ImplicitMemoryTracker tracker, Unit unit) {
            var index = tracker.index;
            // ToArray forces the lazy Choose sequence right away, so the chooser runs during this
            // call and not later, when the caller reads the result.
            return SeqModule.ToArray<object>(SeqModule.Choose<GCHandle, object>(new LiveObjectFromHandle(), index));
        }
        
        /// <summary>
        /// Looks the key up in tracker.tracker. A missing key does nothing and raises nothing, and
        /// a found entry is passed to action together with the key.
        /// </summary>
        internal static void TryInvokeTrackedEntry(ImplicitMemoryTracker tracker, FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> action, object key) {
            ImplicitMemoryTrackerEntry foundEntry = null;
            bool found = tracker.tracker.TryGetValue(key, out foundEntry);
            var entry = foundEntry;
            if (found) {
                // InvokeFast applies both curried arguments in one step. It avoids building an
                // intermediate closure when action is a two-argument F# function.
                FSharpFunc<object, ImplicitMemoryTrackerEntry>.InvokeFast<Unit>(action, key, entry);
            }
        }
        
        /// <summary>
        /// Builds nested lambdas from the parameter list, outermost first. For parameters [a; b]
        /// the result is Lambda(a, Lambda(b, body)), where body is the deserialized quotation that
        /// splices in launcher, launchParam and arguments.
        /// </summary>
        internal static FSharpExpr RebuildLambdaQuotation(FSharpExpr<FSharpList<object>> arguments, FSharpExpr<LaunchParam> launchParam, FSharpFunc<LaunchParam, FSharpFunc<FSharpList<object>, Unit>> launcher, FSharpList<FSharpVar> parameters) {
            // TailOrNull is null only for the empty list, so this branch handles every non-empty
            // list and the else branch is the base case.
            if (parameters.TailOrNull != null) {
                var tail = parameters.TailOrNull;
                var head = parameters.HeadOrDefault;
                return FSharpExpr.Lambda(head, RebuildLambdaQuotation(arguments, launchParam, launcher, tail));
            } else {
                // The base case rebuilds a stored quotation. The slot positions and array sizes
                // are read from EmbeddedData, so each type and splice must sit at the index the
                // serialized bytes refer to.
                Type holderType = typeof(ClosureHelpers);
                Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(45552)];
                referencedTypes[EmbeddedData.ReadInt32(45556)] = typeof(LaunchParam);
                referencedTypes[EmbeddedData.ReadInt32(45560)] = typeof(FSharpList<>);
                referencedTypes[EmbeddedData.ReadInt32(45564)] = typeof(object);
                referencedTypes[EmbeddedData.ReadInt32(45568)] = typeof(Unit);
                referencedTypes[EmbeddedData.ReadInt32(45572)] = typeof(Tuple<,>);
                referencedTypes[EmbeddedData.ReadInt32(45576)] = typeof(string);
                referencedTypes[EmbeddedData.ReadInt32(45580)] = typeof(Tuple<,,,,>);
                referencedTypes[EmbeddedData.ReadInt32(45584)] = typeof(int);
                Type[] typeArguments = new Type[EmbeddedData.ReadInt32(45588)];
                FSharpExpr[] spliceExpressions = new FSharpExpr[EmbeddedData.ReadInt32(45592)];
                // ValueWithName puts the launcher into the quotation as a named value, not a
                // variable, so the rebuilt body carries the concrete function.
                spliceExpressions[EmbeddedData.ReadInt32(45596)] = FSharpExpr.ValueWithName<FSharpFunc<LaunchParam, FSharpFunc<FSharpList<object>, Unit>>>(launcher, StringPool.ReadString(44150));
                spliceExpressions[EmbeddedData.ReadInt32(45600)] = launchParam;
                spliceExpressions[EmbeddedData.ReadInt32(45604)] = arguments;
                // The buffer length comes from EmbeddedData, and CopyPackedBlock fills it from the
                // block at the given offset, so the length and the offset have to describe the
                // same block.
                byte[] serialized = new byte[EmbeddedData.ReadInt32(45608)];
                EmbeddedData.CopyPackedBlock(serialized, 45612);
                // Deserialize40 rebuilds the expression tree from the bytes, resolves type
                // references through holderType and referencedTypes, and fills each splice hole
                // from spliceExpressions.
                return FSharpExpr.Deserialize40(holderType, referencedTypes, typeArguments, spliceExpressions, serialized);
            }
        }
        
        /// <summary>
        /// Collects the variables of leading lambdas until count reaches zero. Let bindings in
        /// between are looked through, and a count of zero returns the empty list without looking
        /// at the expression at all.
        /// </summary>
        internal static FSharpList<FSharpVar> CollectLambdaParameters(int count, FSharpExpr expression) {
            // The loop only continues for let bindings, because each one replaces expression with
            // its body. Lambdas return through a recursive call, so let bindings never reduce
            // count.
            while (true) {
                if (count == 0) {
                    return FSharpList<FSharpVar>.Empty;
                }
                var lambda = PatternsModule.LambdaPattern(expression);
                if (lambda != null) {
                    var parameter = lambda.Value.Item1;
                    var body = lambda.Value.Item2;
                    // A parameter whose name starts with the pooled prefix is rejected with an
                    // Exception instead of being collected.
                    if (!parameter.Name.StartsWith(StringPool.ReadString(44169))) {
                        // The recursive call works on the lambda body with count reduced by a
                        // value from EmbeddedData. The parameter is consed in front, so the list
                        // keeps source order, outermost first.
                        return FSharpList<FSharpVar>.Cons(parameter, CollectLambdaParameters(count - EmbeddedData.ReadInt32(46440), body));
                    }
                    throw new Exception(StringPool.ReadString(44186));
                }
                var letBinding = PatternsModule.LetPattern(expression);
                // An expression that is neither a lambda nor a let ends the walk early. A message
                // is formatted from the pooled format and the expression, and
                // VarListErrorThrower's result is returned.
                if (letBinding == null) {
                    return PrintfModule.PrintFormatToStringThen<FSharpList<FSharpVar>, FSharpFunc<FSharpExpr, FSharpList<FSharpVar>>>(
                        new VarListErrorThrower(),
                        new PrintfFormat<FSharpFunc<FSharpExpr, FSharpList<FSharpVar>>, Unit, string, FSharpList<FSharpVar>, FSharpExpr>(StringPool.ReadString(13489))).Invoke(expression);
                }
                // Item3 is the let body. The bound variable and value are dropped, so let-bound
                // names never appear in the result.
                expression = letBinding.Value.Item3;
            }
        }
        
        /// <summary>
        /// Composes a list of expressions from the right. For [e1; e2] the result is T(e1, T(e2,
        /// E)), where T is the two-splice template and E is the fixed expression for the empty
        /// list. The recursion is as deep as the list is long.
        /// </summary>
        internal static FSharpExpr ComposeExprList(FSharpList<FSharpExpr> expressions) {
            if (expressions.TailOrNull != null) {
                var tail = expressions.TailOrNull;
                var head = expressions.HeadOrDefault;
                // The tail is composed first so that the result can go into the second splice
                // slot, next to head.
                var composedTail = ComposeExprList(tail);
                Type holderType = typeof(ClosureHelpers);
                Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(46444)];
                referencedTypes[EmbeddedData.ReadInt32(46448)] = typeof(FSharpList<>);
                referencedTypes[EmbeddedData.ReadInt32(46452)] = typeof(object);
                referencedTypes[EmbeddedData.ReadInt32(46456)] = typeof(Tuple<,>);
                referencedTypes[EmbeddedData.ReadInt32(46460)] = typeof(string);
                referencedTypes[EmbeddedData.ReadInt32(46464)] = typeof(Tuple<,,,,>);
                referencedTypes[EmbeddedData.ReadInt32(46468)] = typeof(int);
                Type[] typeArguments = new Type[EmbeddedData.ReadInt32(46472)];
                FSharpExpr[] spliceExpressions = new FSharpExpr[EmbeddedData.ReadInt32(46476)];
                spliceExpressions[EmbeddedData.ReadInt32(46480)] = head;
                spliceExpressions[EmbeddedData.ReadInt32(46484)] = composedTail;
                byte[] serialized = new byte[EmbeddedData.ReadInt32(46488)];
                EmbeddedData.CopyPackedBlock(serialized, 46492);
                return FSharpExpr.Deserialize40(holderType, referencedTypes, typeArguments, spliceExpressions, serialized);
            } else {
                // Empty list: returns a deserialized expression and fills no splice slots, which
                // gives the composition its terminator.
                Type holderType = typeof(ClosureHelpers);
                Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(47120)];
                referencedTypes[EmbeddedData.ReadInt32(47124)] = typeof(FSharpList<>);
                referencedTypes[EmbeddedData.ReadInt32(47128)] = typeof(object);
                referencedTypes[EmbeddedData.ReadInt32(47132)] = typeof(Tuple<,>);
                referencedTypes[EmbeddedData.ReadInt32(47136)] = typeof(string);
                referencedTypes[EmbeddedData.ReadInt32(47140)] = typeof(Tuple<,,,,>);
                referencedTypes[EmbeddedData.ReadInt32(47144)] = typeof(int);
                Type[] typeArguments = new Type[EmbeddedData.ReadInt32(47148)];
                FSharpExpr[] spliceExpressions = new FSharpExpr[EmbeddedData.ReadInt32(47152)];
                byte[] serialized = new byte[EmbeddedData.ReadInt32(47156)];
                EmbeddedData.CopyPackedBlock(serialized, 47160);
                return FSharpExpr.Deserialize40(holderType, referencedTypes, typeArguments, spliceExpressions, serialized);
            }
        }
        
        /// <summary>
        /// F# function object that is used as a formatting continuation. Invoking it raises through
        /// failwith with the formatted message, so it never yields a T.
        /// </summary>
        [Serializable]
        internal class PitchedGetFormatter<T> : FSharpFunc<string, T> {
            internal PitchedGetFormatter() : base() {
            }
            
            /// <summary>
            /// Operators.FailWith throws an Exception that carries the message, so the declared
            /// return exists only to satisfy the type.
            /// </summary>
            public override T Invoke(string message) {
                return Operators.FailWith<T>(message);
            }
        }
        
        /// <summary>
        /// Unit-returning counterpart of PitchedGetFormatter, for call sites whose format ends in
        /// unit. It also raises with the message.
        /// </summary>
        [Serializable]
        internal class PitchedSetFormatter : FSharpFunc<string, Unit> {
            internal PitchedSetFormatter() : base() {
            }
            
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }
        }
        
        /// <summary>
        /// Same behaviour as PitchedGetFormatter; only the type differs, and each call site picks
        /// the one its format type needs.
        /// </summary>
        [Serializable]
        internal class PitchedLongGetFormatter<T> : FSharpFunc<string, T> {
            internal PitchedLongGetFormatter() : base() {
            }
            
            public override T Invoke(string message) {
                return Operators.FailWith<T>(message);
            }
        }
        
        /// <summary>
        /// Unit-returning twin of PitchedLongGetFormatter. Invoking it always raises with the
        /// message.
        /// </summary>
        [Serializable]
        internal class PitchedLongSetFormatter : FSharpFunc<string, Unit> {
            internal PitchedLongSetFormatter() : base() {
            }
            
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }
        }
        
        /// <summary>
        /// Continuation whose type is a ref cell of T, for formats that have to produce an
        /// FSharpRef. It raises without ever building a cell.
        /// </summary>
        [Serializable]
        internal class PitchedRefFormatter<T> : FSharpFunc<string, FSharpRef<T>> {
            internal PitchedRefFormatter() : base() {
            }
            
            public override FSharpRef<T> Invoke(string message) {
                return Operators.FailWith<FSharpRef<T>>(message);
            }
        }
        
        /// <summary>
        /// Ref-cell twin of PitchedLongGetFormatter. Invoking it always raises with the message.
        /// </summary>
        [Serializable]
        internal class PitchedLongRefFormatter<T> : FSharpFunc<string, FSharpRef<T>> {
            internal PitchedLongRefFormatter() : base() {
            }
            
            public override FSharpRef<T> Invoke(string message) {
                return Operators.FailWith<FSharpRef<T>>(message);
            }
        }
        
        [Serializable]
        internal partial class LazyIntFactory : FSharpFunc<Unit, int> {
            /// <summary>
            /// Has no captured state, so one instance can be shared.
            /// </summary>
            internal LazyIntFactory() : base() {
            }

            /// <summary>
            /// The driver's version, read once for Driver.Version.
            /// </summary>
            public override unsafe int Invoke(Unit unitVar) {
                // The zero is only a starting value. The driver writes the real version through
                // the pointer, which is why unsafe code and a local's address are needed.
                int version = 0;
                // The status code from the driver call goes through cuSafeCall, and version is
                // returned only after that check.
                CUDAInterop.cuSafeCall(Licensing.DriverEntryPoints.DriverGetVersion.Value.Invoke((IntPtr)(&version)));
                return version;
            }
        }
        
        [Serializable]
        internal partial class PciDomainIdReader : FSharpFunc<Unit, int> {
            /// <summary>
            /// The DeviceAttributes whose deviceId this reader queries. It is hidden from the
            /// debugger's variable view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            /// <summary>
            /// Stores the attributes object itself, so a later Invoke uses whatever deviceId it
            /// holds at that moment.
            /// </summary>
            internal PciDomainIdReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Queries the driver again on each call; nothing in this class stores the result.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_DOMAIN_ID);
            }
        }
        
        [Serializable]
        internal partial class TexturePitchAlignmentReader : FSharpFunc<Unit, int> {
            /// <summary>
            /// Captured attributes object that supplies the deviceId when Invoke runs.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal TexturePitchAlignmentReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Returns the texture pitch alignment that ReadDeviceAttribute reports for the
            /// captured device.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TEXTURE_PITCH_ALIGNMENT);
            }
        }
        
        [Serializable]
        internal partial class MaximumTexturecubemapWidthReader : FSharpFunc<Unit, int> {
            /// <summary>
            /// Captured attributes object; hidden from the debugger like the field in every reader
            /// here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumTexturecubemapWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the cubemap texture width limit each time it is invoked.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumTexturecubemapLayeredWidthReader : FSharpFunc<Unit, int> {
            /// <summary>
            /// Captured attributes object used by the layered cubemap width query.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumTexturecubemapLayeredWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Pairs with the layered-layers reader below, and both take deviceId from their own
            /// captured attributes object.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumTexturecubemapLayeredLayersReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumTexturecubemapLayeredLayersReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the maximum layer count for layered cubemap textures.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface1dWidthReader : FSharpFunc<Unit, int> {
            /// <summary>
            /// Captured attributes object for the 1D surface width query.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface1dWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the 1D surface width limit from the driver on each call.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface2dWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface2dWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the 2D surface width limit, the first of a width and height pair.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface2dHeightReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface2dHeightReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the 2D surface height limit for the captured device.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_HEIGHT);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface3dWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface3dWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// First of three 3D surface limits: width, height and depth.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface3dHeightReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface3dHeightReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the 3D surface height limit.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_HEIGHT);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface3dDepthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface3dDepthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the 3D surface depth limit.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_DEPTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface1dLayeredWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface1dLayeredWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the layered 1D surface width; the layer count comes from the next reader.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface1dLayeredLayersReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface1dLayeredLayersReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the maximum layer count for layered 1D surfaces.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_LAYERS);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface2dLayeredWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface2dLayeredWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the layered 2D surface width; its height and layer count have their own
            /// readers.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface2dLayeredHeightReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface2dLayeredHeightReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the layered 2D surface height limit.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_HEIGHT);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurface2dLayeredLayersReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurface2dLayeredLayersReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the maximum layer count for layered 2D surfaces.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_LAYERS);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurfacecubemapWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurfacecubemapWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the cubemap surface width limit.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurfacecubemapLayeredWidthReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurfacecubemapLayeredWidthReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the layered cubemap surface width limit.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_WIDTH);
            }
        }
        
        [Serializable]
        internal partial class MaximumSurfacecubemapLayeredLayersReader : FSharpFunc<Unit, int> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DeviceAttributes @this;
            
            internal MaximumSurfacecubemapLayeredLayersReader(DeviceAttributes attributes) : base() {
                this.@this = attributes;
            }

            /// <summary>
            /// Reads the maximum layer count for layered cubemap surfaces, querying the driver
            /// again on every call.
            /// </summary>
            public override int Invoke(Unit unitVar) {
                return ReadDeviceAttribute(@this.deviceId, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_LAYERS);
            }
        }
    }
}
