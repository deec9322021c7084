/*
 * Sets up the shared singletons for a set of IR builder and marshaler classes when the class is
 * first touched, in a single static constructor. For each target class it stores a lazily created
 * instance, built from a factory object, into that class's static field. It then publishes an
 * integer state value, read from EmbeddedData at a fixed offset, into that class's state field.
 * Each state write follows its lazy assignment, and the pairs run in a fixed order, one class
 * after another.
 */
using System.Diagnostics;
using System.Threading;

namespace Licensing
{
    internal static class BuilderBootstrap
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Version;

        /// <summary>
        /// The runtime runs this constructor once, before the first access to a static member of
        /// BuilderBootstrap. Its assignments therefore happen a single time, with no explicit
        /// locking.
        /// </summary>
        static BuilderBootstrap()
        {
            // The lazy holds only the factory. No builder instance exists until something first
            // forces the lazy's value.
            Alea.Builders.IRStructOrUnionFieldTypeBuilder.InstanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRStructOrUnionFieldTypeBuilder>(new Alea.Builders.IRStructOrUnionFieldTypeBuilderFactory());
            // Volatile.Write has release semantics. A thread that reads InitState with a volatile
            // read and sees this value is also guaranteed to see the InstanceLazy assignment just
            // above it. Swapping the two lines would break that guarantee.
            Volatile.Write(ref Alea.Builders.IRStructOrUnionFieldTypeBuilder.InitState, (EmbeddedData.ReadInt32(117635)));
            Alea.Builders.IRTypeBuilder.instance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRTypeBuilder>(new Alea.Builders.IRTypeBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRTypeBuilder.initStage, (EmbeddedData.ReadInt32(117639)));
            Alea.Builders.IRCommonInstructionBuilder.instanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRCommonInstructionBuilder>(new Alea.Builders.CommonInstructionBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRCommonInstructionBuilder.initState, (EmbeddedData.ReadInt32(117643)));
            Alea.Builders.IRGlobalVariableBuilder.LazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRGlobalVariableBuilder>(new Alea.Builders.GlobalVariableBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRGlobalVariableBuilder.InitState, (EmbeddedData.ReadInt32(117647)));
            Alea.Builders.IRConstantBuilder.LazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRConstantBuilder>(new Alea.Builders.ConstantBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRConstantBuilder.InitState, (EmbeddedData.ReadInt32(117651)));
            Alea.Builders.IRCallBuilder.lazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRCallBuilder>(new Alea.Builders.CallBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRCallBuilder.staticInitState, (EmbeddedData.ReadInt32(117655)));
            Alea.Builders.IRFieldGetBuilder.instanceHolder = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRFieldGetBuilder>(new Alea.Builders.FieldGetBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRFieldGetBuilder.staticInitState, (EmbeddedData.ReadInt32(117659)));
            Alea.Builders.IRFieldSetBuilder.instanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRFieldSetBuilder>(new Alea.Builders.FieldSetBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRFieldSetBuilder.staticInitState, (EmbeddedData.ReadInt32(117663)));
            Alea.Builders.IRPropertyGetBuilder.instanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRPropertyGetBuilder>(new Alea.Builders.PropertyGetBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRPropertyGetBuilder.staticInitState, (EmbeddedData.ReadInt32(117667)));
            Alea.Builders.IRPropertySetBuilder.InstanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRPropertySetBuilder>(new Alea.Builders.PropertySetBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRPropertySetBuilder.InitState, (EmbeddedData.ReadInt32(117671)));
            // Unlike the other targets, this Regex is built eagerly from a pooled string. A
            // pattern that fails to parse would throw here and fail the whole static constructor.
            Alea.Builders.IRNewObjectBuilder.NamePattern = new System.Text.RegularExpressions.Regex((StringPool.ReadString(76740)));
            // InstanceCounter is written twice. This first value is visible only while NamePattern
            // is set and InstanceLazy is not yet assigned.
            Volatile.Write(ref Alea.Builders.IRNewObjectBuilder.InstanceCounter, (EmbeddedData.ReadInt32(117675)));
            Alea.Builders.IRNewObjectBuilder.InstanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRNewObjectBuilder>(new Alea.Builders.NewObjectBuilderFactory());
            // This second write replaces the value from the earlier write and is ordered after the
            // InstanceLazy assignment. The last value stored here is the one that stays.
            Volatile.Write(ref Alea.Builders.IRNewObjectBuilder.InstanceCounter, (EmbeddedData.ReadInt32(117679)));
            Alea.Builders.IRInstructionBuilder.InstanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRInstructionBuilder>(new Alea.Builders.InstructionBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRInstructionBuilder.StaticInitState, (EmbeddedData.ReadInt32(117683)));
            Alea.Builders.IRFunctionBuilder.lazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.IRFunctionBuilder>(new Alea.Builders.FunctionBuilderFactory());
            Volatile.Write(ref Alea.Builders.IRFunctionBuilder.initState, (EmbeddedData.ReadInt32(117687)));
            // The two marshaler classes follow the same lazy-then-state pattern as the builders.
            Alea.Builders.ToUnmanagedMarshaler.lazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.ToUnmanagedMarshaler>(new Alea.Builders.ToUnmanagedMarshalerFactory());
            Volatile.Write(ref Alea.Builders.ToUnmanagedMarshaler.initState, (EmbeddedData.ReadInt32(117691)));
            Alea.Builders.OfUnmanagedMarshaler.instanceLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.Builders.OfUnmanagedMarshaler>(new Alea.Builders.OfUnmanagedMarshalerFactory());
            // When this final write completes, every target class has both its lazy field and its
            // state field set.
            Volatile.Write(ref Alea.Builders.OfUnmanagedMarshaler.initState, (EmbeddedData.ReadInt32(117695)));
        }
    }
}
