/*
 * Adapts the curried F# functions that the Builders class uses to marshal values out of unmanaged
 * memory, and declares the hook interfaces for custom IR construction and marshaling. Each closure
 * stores its inputs in its constructor. On Invoke, a closure either applies one argument and wraps
 * the partial result in the next closure of a chain, or forwards its arguments to a method of the
 * captured OfUnmanagedMarshaler. The chain ContextCurryBinder, IRTypeArgumentBinder,
 * TypeArgumentBinder, OptionResultWrapper2 turns a function over IRType and Type into one over the
 * generic parameters, one argument per step. DefaultMarshalMatcher keeps one full set of marshal
 * arguments and runs a supplied phase against a handler bound to Marshal2.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
namespace Alea
{
  public static partial class Builders
  {
    /// <summary>
    /// Applies a context to ContextFunc and hands the partial function to IRTypeRetainStep, so the
    /// remaining IR-type, CLR-type and buffer arguments are typed as TIRType and TClrType. Each
    /// Invoke builds a new wrapper and changes no stored state, so one instance can be applied to
    /// many contexts.
    /// </summary>
    [Serializable]
    internal class CurriedContextClosure<TIRType,TClrType> : FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> where TIRType : Constructs.IRType where TClrType : System.Type
    {
      /// <summary>
      /// DebuggerBrowsable Never hides this captured function from debugger variable views; it has
      /// no effect at run time.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> ContextFunc;
      internal CurriedContextClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> contextFunc)
      {
        this.ContextFunc = contextFunc;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> Invoke(OfUnmanagedMarshalContext context)
      {
        FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> irTypeFunc = this.ContextFunc.Invoke(context);
        return new Builders.IRTypeRetainStep<TIRType,TClrType>(irTypeFunc);
      }
    }
    /// <summary>
    /// Takes a handler that returns a plain result, lifts it with LiftToOptionalHandler and the
    /// captured marshaler into one that returns an option, then wraps that in
    /// CurriedContextClosure. ListBuilderFactoryT does the same with LiftToOptionalHandlerAlt and
    /// ContextCurryBinder, so the two differ only in those two choices.
    /// </summary>
    [Serializable]
    internal class ListBuilderFactoryN<TIRType,TClrType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>>> where TIRType : Constructs.IRType where TClrType : System.Type
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.OfUnmanagedMarshaler @this;
      internal ListBuilderFactoryN(Builders.OfUnmanagedMarshaler marshaler)
      {
        this.@this = marshaler;
      }
      public override FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> Invoke(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> handler)
      {
        // The lifted function still takes IRType and Type; the wrapper created next only narrows
        // how those arguments are typed.
        FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> contextFunc = Builders.LiftToOptionalHandler(this.@this, handler);
        return new Builders.CurriedContextClosure<TIRType,TClrType>(contextFunc);
      }
    }
    /// <summary>
    /// Derives from the OptimizedClosures four-argument form. A caller that uses InvokeFast can
    /// therefore pass context, IR type, CLR type and buffer in one call instead of building three
    /// intermediate closures. The base class still supplies the one-argument Invoke for ordinary
    /// curried use.
    /// </summary>
    [Serializable]
    internal class MarshalerFastClosure : OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, Constructs.IRType, Type, nint, FSharpOption<OfUnmanagedMarshalResult>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> handler;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.OfUnmanagedMarshaler @this;
      internal MarshalerFastClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> handler, Builders.OfUnmanagedMarshaler marshaler) : base()
      {
        this.handler = handler;
        this.@this = marshaler;
      }

        /// <summary>
        /// The stored handler goes first, ahead of the four marshal arguments, so TryMarshalValue
        /// receives it alongside every call.
        /// </summary>
        public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult> Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, global::System.IntPtr buffer)
        {
            return this.@this.TryMarshalValue(this.handler, ctx, irType, clrType, buffer);
        }
    }
    /// <summary>
    /// Final step of the TypeArgumentBinder chain. It passes the buffer pointer to InnerFunc
    /// unchanged and returns that function's option as is.
    /// </summary>
    [Serializable]
    internal class OptionResultWrapper2 : FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> InnerFunc;
      internal OptionResultWrapper2(FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> innerFunc)
      {
        this.InnerFunc = innerFunc;
      }
      public override FSharpOption<OfUnmanagedMarshalResult> Invoke(nint buffer)
      {
        return this.InnerFunc.Invoke(buffer);
      }
    }
    /// <summary>
    /// TClrType is constrained to Type, so clrType reaches InnerFunc as a Type with no conversion.
    /// The returned buffer stage is wrapped, not returned directly.
    /// </summary>
    [Serializable]
    internal class TypeArgumentBinder<TClrType> : FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> where TClrType : System.Type
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> InnerFunc;
      internal TypeArgumentBinder(FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> innerFunc)
      {
        this.InnerFunc = innerFunc;
      }
      public override FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> Invoke(TClrType clrType)
      {
        FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> bufferFunc = this.InnerFunc.Invoke(clrType);
        return new Builders.OptionResultWrapper2(bufferFunc);
      }
    }
    /// <summary>
    /// Applies the IR type, which is usable as IRType because of the constraint, and passes the
    /// resulting CLR-type stage to TypeArgumentBinder, keeping TClrType for the next argument.
    /// </summary>
    [Serializable]
    internal class IRTypeArgumentBinder<TIRType,TClrType> : FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> where TIRType : Constructs.IRType where TClrType : System.Type
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> InnerFunc;
      internal IRTypeArgumentBinder(FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> innerFunc)
      {
        this.InnerFunc = innerFunc;
      }
      public override FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> Invoke(TIRType irType)
      {
        FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> clrTypeFunc = this.InnerFunc.Invoke(irType);
        return new Builders.TypeArgumentBinder<TClrType>(clrTypeFunc);
      }
    }
    /// <summary>
    /// Start of a four-step chain. Applying ctx, irType, clrType and buffer in turn runs
    /// ContextCurryBinder.Invoke, IRTypeArgumentBinder.Invoke, TypeArgumentBinder.Invoke and
    /// OptionResultWrapper2.Invoke. Along the way it creates three wrapper objects, and only the
    /// last call yields the option result.
    /// </summary>
    [Serializable]
    internal class ContextCurryBinder<TIRType,TClrType> : FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> where TIRType : Constructs.IRType where TClrType : System.Type
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> ContextFunc;
      internal ContextCurryBinder(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> contextFunc)
      {
        this.ContextFunc = contextFunc;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> Invoke(OfUnmanagedMarshalContext context)
      {
        FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> irTypeFunc = this.ContextFunc.Invoke(context);
        return new Builders.IRTypeArgumentBinder<TIRType,TClrType>(irTypeFunc);
      }
    }
    /// <summary>
    /// Lifts the handler with LiftToOptionalHandlerAlt and starts the ContextCurryBinder chain on
    /// the result. Each Invoke uses the captured marshaler and produces a fresh chain.
    /// </summary>
    [Serializable]
    internal class ListBuilderFactoryT<TIRType,TClrType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>>> where TIRType : Constructs.IRType where TClrType : System.Type
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.OfUnmanagedMarshaler @this;
      internal ListBuilderFactoryT(Builders.OfUnmanagedMarshaler marshaler)
      {
        this.@this = marshaler;
      }
      public override FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TClrType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> Invoke(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> handler)
      {
        FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> contextFunc = Builders.LiftToOptionalHandlerAlt(this.@this, handler);
        return new Builders.ContextCurryBinder<TIRType,TClrType>(contextFunc);
      }
    }
    /// <summary>
    /// Exposes the marshaler's Marshal2 as a curried four-argument F# function, so it can be passed
    /// wherever a handler returning a plain OfUnmanagedMarshalResult is expected.
    /// </summary>
    [Serializable]
    internal class MarshalInvoker3 : OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, Constructs.IRType, Type, nint, OfUnmanagedMarshalResult>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.OfUnmanagedMarshaler @this;
      internal MarshalInvoker3(Builders.OfUnmanagedMarshaler marshaler) : base()
      {
        this.@this = marshaler;
      }
      public override OfUnmanagedMarshalResult Invoke(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, nint buffer)
      {
        return this.@this.Marshal2(ctx, irType, clrType, buffer);
      }
    }
    /// <summary>
    /// Holds one set of marshal arguments and, given a phase, runs it against a Marshal2-backed
    /// handler. Invoking it with different phases replays the same context, types and buffer into
    /// each.
    /// </summary>
    [Serializable]
    internal class DefaultMarshalMatcher : FSharpFunc<FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>>>, FSharpOption<OfUnmanagedMarshalResult>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.OfUnmanagedMarshaler @this;
      /// <summary>
      /// These four values are fixed at construction and passed unchanged to every phase given to
      /// Invoke.
      /// </summary>
      public OfUnmanagedMarshalContext ctx;
      public Constructs.IRType irType;
      public Type clrType;
      public nint buffer;
      internal DefaultMarshalMatcher(Builders.OfUnmanagedMarshaler marshaler, OfUnmanagedMarshalContext context, Constructs.IRType irType, Type clrType, nint buffer)
      {
        this.@this = marshaler;
        this.ctx = context;
        this.irType = irType;
        this.clrType = clrType;
        this.buffer = buffer;
      }
      public override FSharpOption<OfUnmanagedMarshalResult> Invoke(FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>>> phase)
      {
        // A new MarshalInvoker3 is created on every Invoke. It captures only the marshaler, so
        // instances are interchangeable.
        FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> handler = new Builders.MarshalInvoker3(this.@this);
        // InvokeFast applies the phase to the handler and then to ctx, irType, clrType and buffer.
        // If the phase is an optimized five-argument closure this is a single call; otherwise the
        // arguments are applied one at a time.
        return FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>>, OfUnmanagedMarshalContext>.InvokeFast<Constructs.IRType, Type, nint, FSharpOption<OfUnmanagedMarshalResult>>(phase, handler, ctx, irType, clrType, buffer);
      }
    }

    /// <summary>
    /// Builds IR for a method call from the module context, an optional instance value, the
    /// MethodInfo and the argument values. CompilationMapping ObjectType only marks the interface
    /// for F# reflection.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomCallBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, MethodInfo p2, FSharpList<Constructs.IRValue> p3);
    }

    /// <summary>
    /// Same signature as ICustomCallBuilder. The two are separate types, so a type check for one
    /// does not match an implementation of the other.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomCallByReturnTypeBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, MethodInfo p2, FSharpList<Constructs.IRValue> p3);
    }

    /// <summary>
    /// Receives the target IR type and the constant as an untyped object, so an implementation has
    /// to inspect its runtime type.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomConstantBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, Constructs.IRType p1, object p2);
    }

    /// <summary>
    /// The instance value is an option, which allows field access without an instance value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomFieldGetBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, FieldInfo p2);
    }

    /// <summary>
    /// Same signature as ICustomFieldGetBuilder, kept as a separate interface type.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomFieldGetByFieldTypeBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, FieldInfo p2);
    }

    /// <summary>
    /// Receives the value to store as a plain IRValue, not an option, beside the optional instance
    /// and the FieldInfo.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomFieldSetBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, FieldInfo p2, Constructs.IRValue p3);
    }

    /// <summary>
    /// Receives the IR type of the object, the ConstructorInfo and the constructor argument values.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomNewObjectBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, Constructs.IRType p1, ConstructorInfo p2, FSharpList<Constructs.IRValue> p3);
    }

    /// <summary>
    /// Same arguments as MarshalerFastClosure's Invoke: context, IR type, CLR type and a native
    /// pointer. The result is an option of the marshal result.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomOfUnmanagedMarshaler
    {
      FSharpOption<OfUnmanagedMarshalResult> Marshal(OfUnmanagedMarshalContext p0, Constructs.IRType p1, Type p2, nint p3);
    }

    /// <summary>
    /// An attribute on a field, or on the type declaring it, that gives the field's IR type in a
    /// struct or union; None leaves the field to the other builders.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomStructOrUnionFieldTypeBuilder
    {
      /// <summary>
      /// Receives both the module context and the type-builder context along with the FieldInfo.
      /// </summary>
      FSharpOption<Constructs.IRType> Build(IRModuleBuildingContext p0, IRTypeBuilderContext p1, FieldInfo p2);
    }

    /// <summary>
    /// Receives an optional instance value and the argument list, which allows indexed property
    /// reads.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomPropertyGetBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, PropertyInfo p2, FSharpList<Constructs.IRValue> p3);
    }

    /// <summary>
    /// The value to assign comes last and is not optional; the argument list before it carries any
    /// index values.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomPropertySetBuilder
    {
      FSharpOption<Constructs.IRValue> Build(IRModuleBuildingContext p0, FSharpOption<Constructs.IRValue> p1, PropertyInfo p2, FSharpList<Constructs.IRValue> p3, Constructs.IRValue p4);
    }

    /// <summary>
    /// Returns an option of unit, so the only information in the result is whether it is Some or
    /// None.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomToUnmanagedMarshaler
    {
      FSharpOption<Unit> Marshal(ToUnmanagedMarshalContext p0, Constructs.IRType p1, object p2, nint p3);
    }

    /// <summary>
    /// Maps a CLR Type to an IR type using the module and type-builder contexts, and returns an
    /// option.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface ICustomTypeBuilder
    {
      FSharpOption<Constructs.IRType> Build(IRModuleBuildingContext p0, IRTypeBuilderContext p1, Type p2);
    }
  }
}
