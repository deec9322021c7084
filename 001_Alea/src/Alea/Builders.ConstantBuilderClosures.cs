/*
 * Supplies the curried F# function objects that let an IRConstantBuilder try to turn a CLR object
 * into an optional IR constant value. Each Build*Constant helper captures the builder and a build
 * function in a three-argument closure. Once that closure has a module-building context, an IR
 * type and a CLR object, it hands all of them, with the build function, to one TryBuild* method of
 * the builder and returns that method's option unchanged. The factory classes take a build
 * function, call the matching helper, and wrap the result in a context, type and object chain that
 * only retypes the arguments to the generic TIRType and TObject. StructFieldReader reads one CLR
 * field by reflection and passes its value, with the IR field type, to a getter.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
namespace Alea
{
  public static partial class Builders
  {
    internal partial class ConstantBuilderStep1 : FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<IRValue>>>>
    {
      /// <summary>
      /// Applies Inner to the IR type alone, which gives a function still waiting for the CLR
      /// object and the Type. That partial function is wrapped in a ContextValueOptionMapper, and
      /// the wrapper is returned as that remaining function.
      /// </summary>
      public override FSharpFunc<object, FSharpFunc<Type, FSharpOption<IRValue>>> Invoke(IRType arg10)
      {
        var mapper = Inner.Invoke(arg10);
        return new Builders.ContextValueOptionMapper(mapper);
      }
    }

    /// <summary>
    /// No work happens here: builder and build are only captured, and TryBuildFromCustomAttributes
    /// runs once a context, an IR type and a CLR object have all been supplied.
    /// ContextClosureFactory wraps this result in its typed chain.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> BuildContextConstant(IRConstantBuilder builder, FSharpFunc<IRType, FSharpFunc<object, IRValue>> build)
    {
      return new ConstantBuildContextClosure(build, builder);
    }

    /// <summary>
    /// Same capture pattern, but the deferred call goes to TryBuildFromCustomBuilders.
    /// PrimitiveConstantBuilder wraps this result.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> BuildPrimitiveConstant(IRConstantBuilder builder, FSharpFunc<IRType, FSharpFunc<object, IRValue>> build)
    {
      return new ConstantBuildSecondContextClosure(build, builder);
    }

    /// <summary>
    /// Same capture pattern, but the deferred call goes to TryBuildFromGenericCustomBuilders.
    /// ArrayConstantBuilder wraps this result.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> BuildArrayConstant(IRConstantBuilder builder, FSharpFunc<IRType, FSharpFunc<object, IRValue>> build)
    {
      return new ConstantBuildThirdContextClosure(build, builder);
    }

    /// <summary>
    /// Same capture pattern, but the deferred call goes to TryBuildDynamic through
    /// ConstantBuildClosure.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> BuildConstantFunctionAlt(IRConstantBuilder builder, FSharpFunc<IRType, FSharpFunc<object, IRValue>> build)
    {
      return new ConstantBuildClosure(build, builder);
    }

    /// <summary>
    /// Same signature as the helpers above, with build and builder captured in a
    /// ConstantBuildClosure2. The result can be retyped by ConstantBuilderStage, which accepts any
    /// closure of this shape.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> BuildConstantFunction(IRConstantBuilder builder, FSharpFunc<IRType, FSharpFunc<object, IRValue>> build)
    {
      return new ConstantBuildClosure2(build, builder);
    }

    /// <summary>
    /// Builds an IRValue for one IR struct field by reading the matching CLR field of a fixed
    /// object. clrObject and clrType are set once per instance, so the same reader can be applied
    /// to any number of field descriptions of that one object.
    /// </summary>
    [Serializable]
    internal class StructFieldReader : FSharpFunc<IRStructFieldInfo, IRValue>
    {
      /// <summary>
      /// Curried converter, applied first to the IR field type and then to the field's boxed CLR
      /// value. Whatever it returns is the reader's result.
      /// </summary>
      public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Getter;
      /// <summary>
      /// Instance whose field values are read. GetValue is called on it for every field
      /// description.
      /// </summary>
      public object clrObject;
      /// <summary>
      /// Type searched for each field name. It must expose a field with the IR field's name under
      /// the binding flags used in Invoke.
      /// </summary>
      public Type clrType;
      internal StructFieldReader(FSharpFunc<IRType, FSharpFunc<object, IRValue>> getter, object clrObject, Type clrType)
      {
        Getter = getter;
        this.clrObject = clrObject;
        this.clrType = clrType;
      }
      public override IRValue Invoke(IRStructFieldInfo irFieldInfo)
      {
        // The lookup matches on the IR field's name2 string. The binding flags are read from
        // Licensing.EmbeddedData at run time, not written as a literal enum value.
        FieldInfo field = clrType.GetField(irFieldInfo.name2, (BindingFlags)Licensing.EmbeddedData.GetValue(117455));
        // InvokeFast applies both curried arguments to Getter in one call when Getter is an
        // optimized two-argument closure, and one at a time otherwise; the result is the same
        // either way. FieldInfo.GetValue returns value-type fields boxed as object.
        return FSharpFunc<IRType, object>.InvokeFast<IRValue>(Getter, irFieldInfo.fieldType, field.GetValue(clrObject));
      }
    }

    [Serializable]
    internal partial class ConstantBuildClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, object, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Build function passed through unchanged to TryBuildDynamic on every call.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
      /// <summary>
      /// Builder whose TryBuildDynamic does the actual work; the closure adds no logic of its own.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ConstantBuildClosure(FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner, Builders.IRConstantBuilder builder)
      {
        Inner = inner;
        @this = builder;
      }

        /// <summary>
        /// Because this three-argument Invoke is overridden on an OptimizedClosures base,
        /// InvokeFast with all three arguments reaches it directly. Curried one-argument calls are
        /// collected by the base class before they get here.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, IRType irType, object clrObject)
        {
            return this.@this.TryBuildDynamic(this.Inner, ctx, irType, clrObject);
        }
    }

    /// <summary>
    /// Last link of the first typed chain. It accepts a TObject and forwards it as object to the
    /// untyped closure, so a value-type TObject is boxed at this call.
    /// </summary>
    [Serializable]
    internal class FirstObjectClosure<TObject> : FSharpFunc<TObject, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpOption<IRValue>> Inner;
      internal FirstObjectClosure(FSharpFunc<object, FSharpOption<IRValue>> inner)
      {
        Inner = inner;
      }
      public override FSharpOption<IRValue> Invoke(TObject arg30)
      {
        return Inner.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of the first chain. The constraint TIRType : IRType lets the generic argument go
    /// straight into Inner, which expects an IRType.
    /// </summary>
    [Serializable]
    internal class FirstTypedClosure<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> Inner;
      internal FirstTypedClosure(FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TObject, FSharpOption<IRValue>> Invoke(TIRType arg20)
      {
        FSharpFunc<object, FSharpOption<IRValue>> irval;
        // Applying Inner to the IR type alone yields the function that still waits for the CLR
        // object. It is wrapped so callers see TObject rather than object.
        irval = Inner.Invoke(arg20);
        return new Builders.FirstObjectClosure<TObject>(irval);
      }
    }

    /// <summary>
    /// Outer link of the first chain: it turns the untyped context closure into one whose later
    /// arguments are TIRType and TObject.
    /// </summary>
    [Serializable]
    internal class FirstContextClosure<TIRType, TObject> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> Inner;
      internal FirstContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg10)
      {
        // One-argument application on the three-argument closure makes a partial application
        // holding the context. Every call builds a new typed wrapper, and no result is cached
        // between contexts.
        var orig = Inner.Invoke(arg10);
        return new Builders.FirstTypedClosure<TIRType, TObject>(orig);
      }
    }

    /// <summary>
    /// Entry point of the chain that ends in TryBuildFromCustomAttributes. Trace: Invoke(build)
    /// gives a FirstContextClosure; applying it to ctx gives a FirstTypedClosure, then applying t
    /// gives a FirstObjectClosure. Applying o last calls TryBuildFromCustomAttributes(build, ctx,
    /// t, o).
    /// </summary>
    [Serializable]
    internal class ContextClosureFactory<TIRType, TObject> : FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ContextClosureFactory(Builders.IRConstantBuilder builder)
      {
        @this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> Invoke(FSharpFunc<IRType, FSharpFunc<object, IRValue>> arg00)
      {
        // The builder captured at construction is shared by every closure this factory produces.
        var moreArgs = Builders.BuildContextConstant(@this, arg00);
        return new Builders.FirstContextClosure<TIRType, TObject>(moreArgs);
      }
    }

    [Serializable]
    internal partial class ConstantBuildContextClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, object, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Build function handed to TryBuildFromCustomAttributes on each call.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
      /// <summary>
      /// Builder whose TryBuildFromCustomAttributes produces the result.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ConstantBuildContextClosure(FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner, Builders.IRConstantBuilder builder)
      {
        Inner = inner;
        @this = builder;
      }

        /// <summary>
        /// Reached directly by three-argument InvokeFast calls; one-argument curried calls are
        /// collected by the base class first.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, IRType irType, object clrObject)
        {
            return this.@this.TryBuildFromCustomAttributes(this.Inner, ctx, irType, clrObject);
        }
    }

    /// <summary>
    /// Last link of the second typed chain, which ends in TryBuildFromCustomBuilders. It forwards
    /// the TObject as object, boxing value types.
    /// </summary>
    [Serializable]
    internal class SecondObjectClosure<TObject> : FSharpFunc<TObject, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpOption<IRValue>> Inner;
      internal SecondObjectClosure(FSharpFunc<object, FSharpOption<IRValue>> inner)
      {
        Inner = inner;
      }
      public override FSharpOption<IRValue> Invoke(TObject arg30)
      {
        return Inner.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of the second chain. It passes the TIRType argument on as an IRType and wraps
    /// the partial result.
    /// </summary>
    [Serializable]
    internal class SecondTypedClosure<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> Inner;
      internal SecondTypedClosure(FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TObject, FSharpOption<IRValue>> Invoke(TIRType arg20)
      {
        FSharpFunc<object, FSharpOption<IRValue>> irval;
        irval = Inner.Invoke(arg20);
        return new Builders.SecondObjectClosure<TObject>(irval);
      }
    }

    /// <summary>
    /// Outer link of the second chain. Each context it receives yields a new SecondTypedClosure.
    /// </summary>
    [Serializable]
    internal class SecondContextClosure<TIRType, TObject> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> Inner;
      internal SecondContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg10)
      {
        var orig = Inner.Invoke(arg10);
        return new Builders.SecondTypedClosure<TIRType, TObject>(orig);
      }
    }

    /// <summary>
    /// Entry point of the second chain. Applying it to build, then ctx, t and o, ends in
    /// TryBuildFromCustomBuilders(build, ctx, t, o) through BuildPrimitiveConstant.
    /// </summary>
    [Serializable]
    internal class PrimitiveConstantBuilder<TIRType, TObject> : FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal PrimitiveConstantBuilder(Builders.IRConstantBuilder builder)
      {
        @this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> Invoke(FSharpFunc<IRType, FSharpFunc<object, IRValue>> arg00)
      {
        var moreArgs = Builders.BuildPrimitiveConstant(@this, arg00);
        return new Builders.SecondContextClosure<TIRType, TObject>(moreArgs);
      }
    }

    [Serializable]
    internal partial class ConstantBuildSecondContextClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, object, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Build function handed to TryBuildFromCustomBuilders on each call.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ConstantBuildSecondContextClosure(FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner, Builders.IRConstantBuilder builder)
      {
        Inner = inner;
        @this = builder;
      }

        /// <summary>
        /// Three-argument entry point; the option from TryBuildFromCustomBuilders is returned as
        /// is.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, IRType irType, object clrObject)
        {
            return this.@this.TryBuildFromCustomBuilders(this.Inner, ctx, irType, clrObject);
        }
    }

    /// <summary>
    /// Last link of the third typed chain, which ends in TryBuildFromGenericCustomBuilders. The
    /// TObject is forwarded as object.
    /// </summary>
    [Serializable]
    internal class ThirdObjectClosure<TObject> : FSharpFunc<TObject, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpOption<IRValue>> Inner;
      internal ThirdObjectClosure(FSharpFunc<object, FSharpOption<IRValue>> inner)
      {
        Inner = inner;
      }
      public override FSharpOption<IRValue> Invoke(TObject arg30)
      {
        return Inner.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of the third chain. It applies Inner to the IR type and wraps the remaining
    /// object function.
    /// </summary>
    [Serializable]
    internal class ThirdTypedClosure<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> Inner;
      internal ThirdTypedClosure(FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TObject, FSharpOption<IRValue>> Invoke(TIRType arg20)
      {
        FSharpFunc<object, FSharpOption<IRValue>> irval;
        irval = Inner.Invoke(arg20);
        return new Builders.ThirdObjectClosure<TObject>(irval);
      }
    }

    /// <summary>
    /// Outer link of the third chain. A new ThirdTypedClosure is made for each context.
    /// </summary>
    [Serializable]
    internal class ThirdContextClosure<TIRType, TObject> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> Inner;
      internal ThirdContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg10)
      {
        var orig = Inner.Invoke(arg10);
        return new Builders.ThirdTypedClosure<TIRType, TObject>(orig);
      }
    }

    /// <summary>
    /// Entry point of the third chain. Applying it to build, then ctx, t and o, reaches
    /// TryBuildFromGenericCustomBuilders(build, ctx, t, o) through BuildArrayConstant.
    /// </summary>
    [Serializable]
    internal class ArrayConstantBuilder<TIRType, TObject> : FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ArrayConstantBuilder(Builders.IRConstantBuilder builder)
      {
        @this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> Invoke(FSharpFunc<IRType, FSharpFunc<object, IRValue>> arg00)
      {
        var moreArgs = Builders.BuildArrayConstant(@this, arg00);
        return new Builders.ThirdContextClosure<TIRType, TObject>(moreArgs);
      }
    }

    [Serializable]
    internal partial class ConstantBuildThirdContextClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, object, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Build function handed to TryBuildFromGenericCustomBuilders on each call.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRConstantBuilder @this;
      internal ConstantBuildThirdContextClosure(FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner, Builders.IRConstantBuilder builder)
      {
        Inner = inner;
        @this = builder;
      }

        /// <summary>
        /// Three-argument entry point that only forwards to the builder, with the arguments in the
        /// same order.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, IRType irType, object clrObject)
        {
            return this.@this.TryBuildFromGenericCustomBuilders(this.Inner, ctx, irType, clrObject);
        }
    }

    /// <summary>
    /// Last link of the fourth typed chain. It forwards the TObject as object to whatever untyped
    /// closure ConstantBuilderStage was given.
    /// </summary>
    [Serializable]
    internal class FourthObjectClosure<TObject> : FSharpFunc<TObject, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpOption<IRValue>> Inner;
      internal FourthObjectClosure(FSharpFunc<object, FSharpOption<IRValue>> inner)
      {
        Inner = inner;
      }
      public override FSharpOption<IRValue> Invoke(TObject arg30)
      {
        return Inner.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of the fourth chain. It passes the TIRType argument on as an IRType and wraps
    /// the partial result.
    /// </summary>
    [Serializable]
    internal class FourthTypedClosure<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> Inner;
      internal FourthTypedClosure(FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TObject, FSharpOption<IRValue>> Invoke(TIRType arg20)
      {
        FSharpFunc<object, FSharpOption<IRValue>> irval;
        irval = Inner.Invoke(arg20);
        return new Builders.FourthObjectClosure<TObject>(irval);
      }
    }

    /// <summary>
    /// Unlike the three factories, this stage receives an already built untyped context closure
    /// instead of a build function. It can therefore retype the result of any helper here, such as
    /// BuildConstantFunction's, into the generic TIRType and TObject form.
    /// </summary>
    [Serializable]
    internal class ConstantBuilderStage<TIRType, TObject> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>>> where TIRType : IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> Inner;
      internal ConstantBuilderStage(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> inner)
      {
        Inner = inner;
      }
      public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg10)
      {
        // Applies the wrapped closure to the context alone; the typed wrapper then waits for the
        // IR type.
        var orig = Inner.Invoke(arg10);
        return new Builders.FourthTypedClosure<TIRType, TObject>(orig);
      }
    }
  }
}
