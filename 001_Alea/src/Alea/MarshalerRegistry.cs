/*
 * Keeps lists of Type-to-marshaler pairs and pushes them into the shared ToUnmanagedMarshaler and
 * OfUnmanagedMarshaler builder instances. ResetBuilders clears both builders' custom entries, adds
 * the built-in override marshalers, then adds this registry's own lists, and finally forces each
 * builder's activated value. Because the builder instances are shared, constructing any registry
 * resets that global builder state. Static entry points first check InitState and then reach a
 * shared instance through LazyInstance.
 */
namespace Alea
{
    using System;
    using System.Threading;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using static Alea.Builders;
    using Licensing;

    [Serializable]
    [HostOnly]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    public sealed class MarshalerRegistry
    {
        /// <summary>
        /// The shared registry, created on first access to Value by RegisterGlobal or Initialize.
        /// </summary>
        internal static Lazy<MarshalerRegistry> LazyInstance;
        /// <summary>
        /// Pairs that ResetBuilders replays after the built-ins; the constructor starts this list
        /// empty.
        /// </summary>
        internal FSharpList<Tuple<Type, ICustomToUnmanagedMarshaler>> toUnmanagedMarshalers;
        internal FSharpList<Tuple<Type, ICustomOfUnmanagedMarshaler>> ofUnmanagedMarshalers;
        /// <summary>
        /// Static-initialisation progress; it is read with VolatileRead so that a value written by
        /// another thread is observed before LazyInstance is used.
        /// </summary>
        internal static int InitState;

        static MarshalerRegistry()
        {
            ClosureHelpers.initState = EmbeddedData.ReadInt32(13064);
            _ = ClosureHelpers.initState;
        }

        /// <summary>
        /// Registers the given custom marshalers with this registry.
        /// </summary>
        public void Register(System.Collections.Generic.IEnumerable<CustomMarshaler> builders)
        {
            // Instance entry point; it forwards the whole sequence to AddMarshalers.
            MarshalerRegistry a = this;
            a.AddMarshalers(builders);
        }

        /// <summary>
        /// The shared registry starts with no user marshalers and the built-in ones in place.
        /// </summary>
        internal MarshalerRegistry()
        {
            // Both lists must be set before ResetBuilders runs, because it iterates them.
            this.toUnmanagedMarshalers = FSharpList<Tuple<Type, ICustomToUnmanagedMarshaler>>.Empty;
            this.ofUnmanagedMarshalers = FSharpList<Tuple<Type, ICustomOfUnmanagedMarshaler>>.Empty;
            this.ResetBuilders();
        }

        internal void Touch(){}

        /// <summary>
        /// Registers the given custom marshalers with the shared registry.
        /// </summary>
        public static void RegisterGlobal(System.Collections.Generic.IEnumerable<CustomMarshaler> builders)
        {
            // If static initialisation has not reached the embedded threshold, the call fails here
            // instead of touching an uninitialised LazyInstance.
            if (Thread.VolatileRead(ref InitState) < EmbeddedData.ReadInt32(13056))
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            MarshalerRegistry a0 = MarshalerRegistry.LazyInstance.Value;
            a0.AddMarshalers(builders);
        }

        /// <summary>
        /// Forces creation of the shared registry.
        /// </summary>
        [Intrinsic.DoNothing]
        public static void Initialize()
        {
            // Performs the same initialisation gate as RegisterGlobal; reading Value below is what
            // creates the shared registry.
            if (Thread.VolatileRead(ref InitState) < EmbeddedData.ReadInt32(13060))
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            MarshalerRegistry a0 = MarshalerRegistry.LazyInstance.Value;
        }

        /// <summary>
        /// clear all custom builders, then register the built-in and user-registered marshalers again
        /// </summary> 
        internal void ResetBuilders()
        {
            // Clearing first drops any entries left from earlier registrations, so replaying the
            // lists does not add to stale state.
            OverloadableBuilder<Type, ICustomToUnmanagedMarshaler> t0 = Builders.ToUnmanagedMarshaler.Instance;
            t0.customBuilders.Clear();
            OverloadableBuilder<Type, ICustomOfUnmanagedMarshaler> t1 = Builders.OfUnmanagedMarshaler.Instance;
            t1.customBuilders.Clear();
            Builders.ToUnmanagedMarshaler toBuilder = Builders.ToUnmanagedMarshaler.Instance;
            // The built-in override marshalers are added before this registry's lists, so the
            // builders receive them in that order.
            ListModule.Iterate<Tuple<Type, ICustomToUnmanagedMarshaler>>(new ClosureHelpers.ToUnmanagedMarshalerRegistrar(toBuilder), Overrides.CustomToUnmanagedMarshaler.marshalers);
            Builders.OfUnmanagedMarshaler ofBuilder = Builders.OfUnmanagedMarshaler.Instance;
            ListModule.Iterate<Tuple<Type, ICustomOfUnmanagedMarshaler>>(new ClosureHelpers.OfUnmanagedMarshalerRegistrar(ofBuilder), Overrides.CustomOfUnmanagedMarshaler.marshalers);
            FSharpList<Tuple<Type, ICustomToUnmanagedMarshaler>> t2 = this.toUnmanagedMarshalers;
            toBuilder = Builders.ToUnmanagedMarshaler.Instance;
            ListModule.Iterate<Tuple<Type, ICustomToUnmanagedMarshaler>>(new ClosureHelpers.ToUnmanagedMarshalerRegistrarAlt(toBuilder), t2);
            FSharpList<Tuple<Type, ICustomOfUnmanagedMarshaler>> t3 = this.ofUnmanagedMarshalers;
            ofBuilder = Builders.OfUnmanagedMarshaler.Instance;
            ListModule.Iterate<Tuple<Type, ICustomOfUnmanagedMarshaler>>(new ClosureHelpers.OfUnmanagedMarshalerRegistrarAlt(ofBuilder), t3);
            t0 = Builders.ToUnmanagedMarshaler.Instance;
            // Both activated values are forced only after every registration is done, so their
            // evaluation sees the full set.
            _ = t0.activated.Value;
            t1 = Builders.OfUnmanagedMarshaler.Instance;
            _ = t1.activated.Value;
        }

        internal void AddMarshalers(System.Collections.Generic.IEnumerable<CustomMarshaler> marshalers)
        {
            // Enumerates the sequence once and hands each CustomMarshaler to the registrar; a lazy
            // sequence is evaluated at this point.
            SeqModule.Iterate<CustomMarshaler>(new ClosureHelpers.CustomMarshalerRegistrar(), marshalers);
        }
    }
}
