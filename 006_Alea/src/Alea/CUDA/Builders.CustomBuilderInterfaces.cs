/*
 * Builds nested F# function objects that turn a from-unmanaged marshaler into a curried function,
 * applied in order to an IR type, then a CLR type, then an address, and yielding an optional
 * object. MarshalerPhaseClosure starts the chain by joining a core function with the marshaler.
 * IRTypeClosure, FromUnmanagedTypeClosure and PointerResultHolder each take one argument and wrap
 * the rest, so each stage carries the narrower generic types. PhaseApplicationClosure works the
 * other way round: it stores all three arguments and applies a phase function to the marshaler's
 * core. The file also declares the custom builder and marshaler interfaces, and a startup class
 * that sets up lazy singleton builders.
 */
namespace Alea.CUDA {
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  
  
  public static partial class Builders {
    
    [Serializable()]
    internal partial class PointerResultHolder : FSharpFunc<IntPtr, FSharpOption<object>> {
      
      /// <summary>
      /// Last stage of the chain: it receives the address and forwards it to the wrapped function,
      /// whose optional object becomes the final result.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override FSharpOption<object> Invoke(IntPtr address) {
        return this.Function.Invoke(address);
      }
    }
    
    /// <summary>
    /// Middle stage: it accepts the CLR type (as the narrowed TType) and returns a
    /// PointerResultHolder waiting for the address.
    /// </summary>
    [Serializable()]
    internal class FromUnmanagedTypeClosure<TType> : FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<object>>> where TType : Type {
      
      /// <summary>
      /// Curried function still expecting a plain Type and then an address; it is invoked with the
      /// TType argument, which is valid because TType is constrained to Type.
      /// </summary>
      public FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>> Function;
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal FromUnmanagedTypeClosure(FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>> build) {
        this.Function = build;
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override FSharpFunc<IntPtr, FSharpOption<object>> Invoke(TType b) {
        // Applying the CLR type leaves a function of the address alone, which is then wrapped so
        // the result type matches the override's signature.
        FSharpFunc<IntPtr, FSharpOption<object>> a = this.Function.Invoke(b);
        return new Builders.PointerResultHolder(a);
      }
    }
    
    /// <summary>
    /// Fills in the first argument (the IR type) and hands the rest to FromUnmanagedTypeClosure, so the full
    /// shape is IR type, then CLR type, then address, then optional object.
    /// </summary>
    [Serializable()]
    internal class IRTypeClosure<TIrType, TType> : FSharpFunc<TIrType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<object>>>> where TIrType : Constructs.IRType where TType : Type {
      
      /// <summary>
      /// Function from the IR type onward, typed on the base IRType; Invoke passes it a TIrType,
      /// which the constraint makes valid.
      /// </summary>
      public FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>>> Function;
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal IRTypeClosure(FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>>> build) {
        this.Function = build;
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<object>>> Invoke(TIrType x) {
        FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>> a = this.Function.Invoke(x);
        // The remaining Type-to-address function is wrapped so that the next argument is typed as
        // TType rather than Type.
        return new Builders.FromUnmanagedTypeClosure<TType>(a);
      }
    }
    
    /// <summary>
    /// Entry point of the chain: it maps a core function (IR type, CLR type, address to object) to
    /// a curried function returning an optional object, with the marshaler in between.
    /// </summary>
    [Serializable()]
    internal class MarshalerPhaseClosure<TIrType, TType> : FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, object>>>, FSharpFunc<TIrType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<object>>>>> where TIrType : Constructs.IRType where TType : Type {
      
      /// <summary>
      /// Marshaler handed to MarshalerDelegateCall together with the core function on every Invoke;
      /// each call builds a fresh chain of wrappers.
      /// </summary>
      public Builders.FromUnmanagedMarshaler Marshaler;
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal MarshalerPhaseClosure(Builders.FromUnmanagedMarshaler m) {
        this.Marshaler = m;
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TIrType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<object>>>> Invoke(FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, object>>> f) {
        // The marshaler and the core function are joined by MarshalerDelegateCall; this
        // closure only narrows the generic type parameters of the result.
        FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>>> c = new Builders.MarshalerDelegateCall(f, this.Marshaler);
        return new Builders.IRTypeClosure<TIrType, TType>(c);
      }
    }
    
    /// <summary>
    /// Function of a message string that never returns a T: every call throws, so it can stand
    /// wherever a string-to-T function is expected.
    /// </summary>
    [Serializable()]
    internal class ThrowingClosure<T> : FSharpFunc<string, T> {
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal ThrowingClosure() {
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override T Invoke(string message) {
        // A plain System.Exception is used, so callers can only tell this failure apart by its
        // message.
        throw new Exception(message);
      }
    }
    
    /// <summary>
    /// Wraps the marshaler's MarshalCore as an F# function of three arguments; deriving from
    /// OptimizedClosures lets InvokeFast pass all three at once instead of one at a time.
    /// </summary>
    [Serializable()]
    internal class MarshalerInvokeClosure : OptimizedClosures.FSharpFunc<Constructs.IRType, Type, IntPtr, object> {
      
      public Builders.FromUnmanagedMarshaler Marshaler;
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal MarshalerInvokeClosure(Builders.FromUnmanagedMarshaler m) {
        this.Marshaler = m;
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override object Invoke(Constructs.IRType irType, Type type, IntPtr address) {
        // Result is the plain object from MarshalCore, not an option; any option wrapping happens
        // in the stage that receives this closure.
        return this.Marshaler.MarshalCore(irType, type, address);
      }
    }
    
    /// <summary>
    /// Stores one marshaling request (marshaler, IR type, CLR type, address) so that a phase
    /// function can be applied to it later.
    /// </summary>
    [Serializable()]
    internal class PhaseApplicationClosure : FSharpFunc<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, object>>>, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>>>>, FSharpOption<object>> {
      
      /// <summary>
      /// Source of the core function: each Invoke wraps it in a new MarshalerInvokeClosure.
      /// </summary>
      public Builders.FromUnmanagedMarshaler Marshaler;
      
      public Constructs.IRType IrType;
      
      public Type ClrType;
      
      /// <summary>
      /// Raw unmanaged address passed as the last argument after the two types.
      /// </summary>
      public IntPtr Address;
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal PhaseApplicationClosure(Builders.FromUnmanagedMarshaler m, Constructs.IRType a1, Type b1, IntPtr c1) {
        this.Marshaler = m;
        this.IrType = a1;
        this.ClrType = b1;
        this.Address = c1;
      }
      
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public override FSharpOption<object> Invoke(FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, object>>>, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<object>>>>> phase) {
        // InvokeFast feeds four arguments in one call: first the core closure to the phase, which
        // gives back a curried function, then the IR type, CLR type and address in that order,
        // yielding the phase's optional object.
        return FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, object>>>, Constructs.IRType>.InvokeFast<Type, IntPtr, FSharpOption<object>>(phase, new Builders.MarshalerInvokeClosure(this.Marshaler), this.IrType, this.ClrType, this.Address);
      }
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomTypeBuilder {
      
      /// <summary>
      /// Maps a CLR type to an IR type in the given module context; the option result lets an
      /// implementation produce no type.
      /// </summary>
      FSharpOption<Constructs.IRType> Build(Contexts.IRModuleBuildingContext ctx, Type type);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomNewObjectBuilder {
      
      /// <summary>
      /// Receives the IR type being constructed, the constructor and the already built argument
      /// values, and returns an optional IR value.
      /// </summary>
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, ConstructorInfo ctor, FSharpList<Constructs.IRValue> args);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomConstantBuilder {
      
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, object value);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomFieldGetBuilder {
      
      /// <summary>
      /// Target is an option so that a field with no instance value can be described; the result is
      /// an optional IR value.
      /// </summary>
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> target, FieldInfo fieldInfo);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomFieldSetBuilder {
      
      /// <summary>
      /// Same shape as the field getter, with the IR value to store added last.
      /// </summary>
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> target, FieldInfo fieldInfo, Constructs.IRValue value);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomCallBuilder {
      
      /// <summary>
      /// Receives the optional target, the method and its argument values.
      /// </summary>
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> target, MethodInfo methodInfo, FSharpList<Constructs.IRValue> args);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomPropertyGetBuilder {
      
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> args);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomPropertySetBuilder {
      
      /// <summary>
      /// Receives the property, any index arguments in args, and the value to assign.
      /// </summary>
      FSharpOption<Constructs.IRValue> Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> args, Constructs.IRValue value);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomStructOrUnionFieldTypeBuilder {
      
      /// <summary>
      /// Picks the IR type of one field inside a struct or union layout.
      /// </summary>
      FSharpOption<Constructs.IRType> Build(Contexts.IRModuleBuildingContext ctx, FieldInfo fieldInfo);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomToUnmanagedMarshaler {
      
      /// <summary>
      /// Writes src to the unmanaged address dst for the given IR type; the Unit option reports
      /// only whether anything was written.
      /// </summary>
      FSharpOption<Unit> Marshal(Constructs.IRType irType, object src, IntPtr dst);
    }
    
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public interface ICustomFromUnmanagedMarshaler {
      
      /// <summary>
      /// Reads a value of CLR type t from the unmanaged address src for the given IR type.
      /// </summary>
      FSharpOption<object> Marshal(Constructs.IRType irType, Type t, IntPtr src);
    }
  }
}
namespace Globals {
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  
  
  /// <summary>
  /// The static constructor runs once, before the first access to this class, and fills in the lazy
  /// singleton of each builder and marshaler.
  /// </summary>
  internal static class BuildersStartupState {
    
    internal static int InitializationState;
    
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    static BuildersStartupState() {
      // When this check is false, none of the fields below is assigned and no builder lazy is
      // created here.
      if (Resources2.StringTable.IsEnabled(180)) {
        // Runtime initialization comes first, ahead of any factory being handed to a lazy value.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        // Each LazyExtensions.Create only records the factory; the builder itself is constructed
        // on first use of the lazy value, so creation cost and factory errors appear then rather
        // than here.
        Alea.CUDA.Builders.IRStructOrUnionFieldTypeBuilder.instanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRStructOrUnionFieldTypeBuilder>(new Alea.CUDA.Builders.BuilderFactoryFunction());
        // Each lazy assignment is paired with a write to a state field on the same type; the
        // numbers written are kept as they stand.
        Alea.CUDA.Builders.IRStructOrUnionFieldTypeBuilder.initState = 5;
        Alea.CUDA.Builders.IRTypeBuilder.instanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRTypeBuilder>(new Alea.CUDA.Builders.IRTypeBuilderFactory());
        Alea.CUDA.Builders.IRTypeBuilder.instanceInitState = 16;
        Alea.CUDA.Builders.IRCommonInstructionBuilder.InstanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRCommonInstructionBuilder>(new Alea.CUDA.Builders.IRCommonInstructionBuilderFactory());
        Alea.CUDA.Builders.IRCommonInstructionBuilder.InitFlag = 1;
        Alea.CUDA.Builders.IRConstantBuilder.InstanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRConstantBuilder>(new Alea.CUDA.Builders.IRConstantBuilderFactory());
        Alea.CUDA.Builders.IRConstantBuilder.StaticInitCounter = 10;
        Alea.CUDA.Builders.IRCallBuilder.instanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRCallBuilder>(new Alea.CUDA.Builders.IRCallBuilderFactory());
        Alea.CUDA.Builders.IRCallBuilder.staticInitState = 11;
        Alea.CUDA.Builders.IRFieldGetBuilder.lazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRFieldGetBuilder>(new Alea.CUDA.Builders.IRFieldGetBuilderFactory());
        Alea.CUDA.Builders.IRFieldGetBuilder.staticInitState = 8;
        Alea.CUDA.Builders.IRFieldSetBuilder.lazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRFieldSetBuilder>(new Alea.CUDA.Builders.FieldSetBuilderFactory());
        Alea.CUDA.Builders.IRFieldSetBuilder.staticInitState = 8;
        Alea.CUDA.Builders.IRPropertyGetBuilder.lazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRPropertyGetBuilder>(new Alea.CUDA.Builders.IRPropertyGetBuilderFactory());
        Alea.CUDA.Builders.IRPropertyGetBuilder.staticInitStage = 12;
        Alea.CUDA.Builders.IRPropertySetBuilder.Instance2 = LazyExtensions.Create<Alea.CUDA.Builders.IRPropertySetBuilder>(new Alea.CUDA.Builders.PropertySetBuilderFactory());
        Alea.CUDA.Builders.IRPropertySetBuilder.Counter = 10;
        Alea.CUDA.Builders.IRNewObjectBuilder.LazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRNewObjectBuilder>(new Alea.CUDA.Builders.InstanceFactory());
        Alea.CUDA.Builders.IRNewObjectBuilder.StaticInitState = 8;
        Alea.CUDA.Builders.IRInstructionBuilder.LazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRInstructionBuilder>(new Alea.CUDA.Builders.InstructionBuilderFactory());
        Alea.CUDA.Builders.IRInstructionBuilder.InitToken = 7;
        Alea.CUDA.Builders.IRFunctionBuilder.LazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.IRFunctionBuilder>(new Alea.CUDA.Builders.IRFunctionBuilderFactory());
        Alea.CUDA.Builders.IRFunctionBuilder.InitFlag = 1;
        Alea.CUDA.Builders.IRGlobalVariableBuilder.instanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.IRGlobalVariableBuilder>(new Alea.CUDA.Builders.GlobalVariableBuilderFactory());
        Alea.CUDA.Builders.IRGlobalVariableBuilder.initCounter = 1;
        Alea.CUDA.Builders.ToUnmanagedMarshaler.instanceLazy = LazyExtensions.Create<Alea.CUDA.Builders.ToUnmanagedMarshaler>(new Alea.CUDA.Builders.ToUnmanagedMarshalerFactory());
        Alea.CUDA.Builders.ToUnmanagedMarshaler.initCounter = 9;
        // The from-unmanaged marshaler is set up last; MarshalerPhaseClosure,
        // MarshalerInvokeClosure and PhaseApplicationClosure all work with instances of this type.
        Alea.CUDA.Builders.FromUnmanagedMarshaler.LazyInstance = LazyExtensions.Create<Alea.CUDA.Builders.FromUnmanagedMarshaler>(new Alea.CUDA.Builders.FromUnmanagedMarshalerFactory());
        Alea.CUDA.Builders.FromUnmanagedMarshaler.StaticInitStage = 9;
      }
    }
  }
}
