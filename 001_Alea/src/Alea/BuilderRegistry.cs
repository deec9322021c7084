/*
 * Keeps one shared registry of custom builders for eight IR builder singletons (type, constant,
 * call, property get and set, field get and set, new object). Construction runs
 * ResetCustomBuilders, which empties every singleton's custom table, refills four of them from the
 * Overrides lists, and then forces each singleton's activated value. Register and Initialize first
 * compare the static InitStage counter with a threshold read from embedded data, fail static
 * initialization when it is lower, and then read the lazy shared instance. Register then hands the
 * caller's builders to ApplyBuilders, which passes each one to a RegisterCustomBuilder callback.
 */
using System;
using System.Collections.Generic;
using Alea.IL;

namespace Alea
{
    [Serializable]
    public sealed class BuilderRegistry
    {
        /// <summary>
        /// Register and Initialize read Value here, so the shared instance is created on the first
        /// such read, not when the class loads.
        /// </summary>
        internal static Lazy<BuilderRegistry> LazyInstance;

        static BuilderRegistry()
        {
            // The static constructor runs before any static member is touched, so initState is set
            // before Register or Initialize can run; the read on the next line discards its value.
            Licensing.ModuleBuilderHelpers.initState = Licensing.EmbeddedData.ReadInt32(9260);
            var _ = Licensing.ModuleBuilderHelpers.initState;
        }

        /// <summary>
        /// Instance form of Register: it applies builders to this object and skips the InitStage
        /// check.
        /// </summary>
        internal void RegisterBuilders(global::System.Collections.Generic.IEnumerable<Alea.CustomBuilder> builders)
        {
            this.ApplyBuilders(builders);
        }

        /// <summary>
        /// Read with Volatile.Read so a write made on another thread is seen; Register and
        /// Initialize each compare it with their own threshold.
        /// </summary>
        internal static int InitStage;

        /// <summary>
        /// The shared registry starts with the built-in builders in every table.
        /// </summary>
        internal BuilderRegistry()
        {
            this.ResetCustomBuilders();
        }

        internal void NoOpHook()
        {
        }

        public static void Register(global::System.Collections.Generic.IEnumerable<Alea.CustomBuilder> builders)
        {
            if (global::System.Threading.Volatile.Read(ref Alea.BuilderRegistry.InitStage) < Licensing.EmbeddedData.ReadInt32(9252))
            {
                // This call throws, so the lazy instance below is not read when the stage is too
                // low.
                global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            }
            BuilderRegistry.LazyInstance.@Value.ApplyBuilders(builders);
        }

        [Intrinsic.DoNothing]
        public static void Initialize()
        {
            if (global::System.Threading.Volatile.Read(ref Alea.BuilderRegistry.InitStage) < Licensing.EmbeddedData.ReadInt32(9256))
            {
                global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            }
            // The value is discarded; the read only forces creation and the reset that comes with
            // it.
            global::Alea.BuilderRegistry @object = BuilderRegistry.LazyInstance.@Value;
        }

        /// <summary>
        /// Clearing all eight tables first means a later call starts again from the built-in
        /// entries instead of adding to what is already there.
        /// </summary>
        internal void ResetCustomBuilders()
        {
            var customTypeBuilder = Builders.IRTypeBuilder.Instance;
            var customBuilders = customTypeBuilder.customBuilders;
            customBuilders.Clear();
            var customConstantBuilder = Builders.IRConstantBuilder.Instance;
            var customBuilders1 = customConstantBuilder.customBuilders;
            customBuilders1.Clear();
            var customCallBuilder = Builders.IRCallBuilder.Instance;
            var customBuilders2 = customCallBuilder.customBuilders;
            customBuilders2.Clear();
            var customPropertyGetBuilder = Builders.IRPropertyGetBuilder.Instance;
            var customBuilders3 = customPropertyGetBuilder.customBuilders;
            customBuilders3.Clear();
            var customPropertySetBuilder = Builders.IRPropertySetBuilder.Instance;
            var customBuilders4 = customPropertySetBuilder.customBuilders;
            customBuilders4.Clear();
            var customFieldGetBuilder = Builders.IRFieldGetBuilder.Instance;
            var customBuilders5 = customFieldGetBuilder.customBuilders;
            customBuilders5.Clear();
            var customFieldSetBuilder = Builders.IRFieldSetBuilder.Instance;
            var customBuilders6 = customFieldSetBuilder.customBuilders;
            customBuilders6.Clear();
            var customNewObjectBuilder = Builders.IRNewObjectBuilder.Instance;
            var customBuilders7 = customNewObjectBuilder.customBuilders;
            customBuilders7.Clear();
            var IRTypeBuilder = Builders.IRTypeBuilder.Instance;
            // Each Overrides list holds pairs of a reflected key and its builder, and each pair
            // goes to a callback bound to the matching singleton. Only type, constant, call and
            // property-get tables are refilled; the other four stay empty after the clear.
            global::Microsoft.FSharp.Collections.ListModule.Iterate<global::System.Tuple<global::System.Type, Builders.ICustomTypeBuilder>>(new Licensing.ModuleBuilderHelpers.RegisterTypeBuilder(IRTypeBuilder), Overrides.CustomTypeBuilders.builders);
            var IRConstantBuilder = Builders.IRConstantBuilder.Instance;
            global::Microsoft.FSharp.Collections.ListModule.Iterate<global::System.Tuple<global::System.Type, Builders.ICustomConstantBuilder>>(new Licensing.ModuleBuilderHelpers.RegisterConstantBuilder(IRConstantBuilder), Overrides.CustomConstantBuilders.builders);
            var IRCallBuilder = Builders.IRCallBuilder.Instance;
            global::Microsoft.FSharp.Collections.ListModule.Iterate<global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder>>(new Licensing.ModuleBuilderHelpers.RegisterCallBuilder(IRCallBuilder), Overrides.CustomCallBuilders.builders);
            var IRPropertyGetBuilder = Builders.IRPropertyGetBuilder.Instance;
            global::Microsoft.FSharp.Collections.ListModule.Iterate<global::System.Tuple<global::System.Reflection.PropertyInfo, Builders.ICustomPropertyGetBuilder>>(new Licensing.ModuleBuilderHelpers.RegisterPropertyGetBuilder(IRPropertyGetBuilder), Overrides.CustomPropertyGetBuilders.builders);
            // Runs after the refills so each activated value is forced once the built-in entries
            // are in place; reading Value forces it and the result is dropped.
            customTypeBuilder = Builders.IRTypeBuilder.Instance;
            var activated = customTypeBuilder.activated;
            _ = activated.Value;
            customConstantBuilder = Builders.IRConstantBuilder.Instance;
            var activated1 = customConstantBuilder.activated;
            _ = activated1.Value;
            customCallBuilder = Builders.IRCallBuilder.Instance;
            var activated2 = customCallBuilder.activated;
            _ = activated2.Value;
            customPropertyGetBuilder = Builders.IRPropertyGetBuilder.Instance;
            var activated3 = customPropertyGetBuilder.activated;
            _ = activated3.Value;
            customPropertySetBuilder = Builders.IRPropertySetBuilder.Instance;
            var activated4 = customPropertySetBuilder.activated;
            _ = activated4.Value;
            customFieldGetBuilder = Builders.IRFieldGetBuilder.Instance;
            var activated5 = customFieldGetBuilder.activated;
            _ = activated5.Value;
            customFieldSetBuilder = Builders.IRFieldSetBuilder.Instance;
            var activated6 = customFieldSetBuilder.activated;
            _ = activated6.Value;
            customNewObjectBuilder = Builders.IRNewObjectBuilder.Instance;
            var activated7 = customNewObjectBuilder.activated;
            _ = activated7.Value;
        }

        internal void ApplyBuilders(global::System.Collections.Generic.IEnumerable<Alea.CustomBuilder> builders)
        {
            // Goes through the sequence in order, one callback call per builder; an empty sequence
            // leaves every table unchanged.
            global::Microsoft.FSharp.Collections.SeqModule.Iterate<Alea.CustomBuilder>(new Licensing.ModuleBuilderHelpers.RegisterCustomBuilder(), builders);
        }
    }
}
