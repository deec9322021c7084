/*
 * Supplies custom call builders that turn selected static .NET calls into IR values while a module
 * is built, along with constant-builder lookups and small F# closure types. Each
 * ICustomCallBuilder checks that the call has no instance, and most also check that the F#
 * argument list has the expected length. A builder then returns a value wrapped in Some, or null,
 * which is F#'s None. The console-write builders reshape their arguments into one flat list,
 * format first and then values, and pass it with a newline flag to the shared
 * _ConsoleWriteBuilder. The constant-builder properties read their pairs from
 * Licensing.BuilderRegistry2 on each access and hold no state of their own.
 */
namespace Alea
{
  using System;

  public static partial class Overrides
  {
    public static partial class CustomCallBuilders
    {
      /// <summary>
      /// Handles a static call with exactly one argument by emitting a libdevice call. The function
      /// name comes from the string pool, and System.Double is passed to CreateCall as the type.
      /// </summary>
      internal class DoubleLibDeviceCallBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        /// <summary>
        /// Parameters follow ICustomCallBuilder: instance is an F# option, and args is an immutable
        /// F# list of IR values that are already built.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          // An F# list ends in an empty node whose TailOrNull is null, so a non-null TailOrNull
          // means at least one element. A null instance option is None, so calls with a receiver
          // are declined.
          if (instance == null && args.TailOrNull != null)
          {
            var list = args;
            // For args = [x], TailOrNull is the empty list and its TailOrNull is null, so only
            // exactly one argument passes. [x; y] fails this test and falls through to null.
            if (list.TailOrNull.TailOrNull == null)
            {
              // The whole args list, not just its head, is forwarded to CreateCall.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Intrinsic.LibDeviceFunctionAttribute.CreateCall(ctx, global::Licensing.StringPool.ReadString(59779), typeof(System.Double), args));
            }
          }
          // Null is F#'s None and signals that this builder produced no value for the call.
          return null;
        }
      }

      /// <summary>
      /// Expects one argument whose attached object is an F# function from bool to IR value. The
      /// result comes from calling that function with a flag read from embedded data.
      /// </summary>
      internal class BoolPropertyCallBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          if (instance == null && args.TailOrNull != null)
          {
            var list = args;
            if (list.TailOrNull.TailOrNull == null)
            {
              var arg = list.HeadOrDefault;
              // UnboxGeneric throws if Properties3.Object is not an FSharpFunc<bool, IRValue>. The
              // flag is true exactly when the stored integer is non-zero.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Microsoft.FSharp.Core.FSharpFunc<bool, global::Alea.Constructs.IRValue>>(arg.Properties3.Object).Invoke(global::Licensing.EmbeddedData.ReadInt32(96456) != 0));
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Same argument checks and unboxing as BoolPropertyCallBuilder; only the embedded offset
      /// that supplies the bool differs.
      /// </summary>
      internal class BoolFlagCallBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          if (instance == null && args.TailOrNull != null)
          {
            var list = args;
            if (list.TailOrNull.TailOrNull == null)
            {
              var arg = list.HeadOrDefault;
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Microsoft.FSharp.Core.FSharpFunc<bool, global::Alea.Constructs.IRValue>>(arg.Properties3.Object).Invoke(global::Licensing.EmbeddedData.ReadInt32(96460) != 0));
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Identity function over strings as an F# closure object. It fits wherever an
      /// FSharpFunc&lt;string, string&gt; is needed and returns its argument unchanged.
      /// </summary>
      [global::System.Serializable()]
      internal class StringFormatter : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public StringFormatter() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class IdentityStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public IdentityStringFunc() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      /// <summary>
      /// Forwarding wrapper: Invoke hands the string to InnerFunc, so results and exceptions are
      /// those of the wrapped function. A null InnerFunc makes Invoke throw NullReferenceException.
      /// </summary>
      [global::System.Serializable()]
      internal class WrappedStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        public WrappedStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override string Invoke(string arg20)
        {
          return this.InnerFunc.Invoke(arg20);
        }
      }
      
      /// <summary>
      /// Curried two-step function. Applying the first string runs InnerFunc once and wraps the
      /// returned second-stage function in WrappedStringFunc, so the final string is InnerFunc
      /// applied to both strings in order.
      /// </summary>
      [global::System.Serializable()]
      internal class ObjectArgumentFormatter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
        public ObjectArgumentFormatter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg10)
        {
          // The first argument is applied here, right away, rather than held until the second
          // string arrives.
          var next = this.InnerFunc.Invoke(arg10);
          return new WrappedStringFunc(next);
        }
      }

      /// <summary>
      /// Never returns normally: every Invoke throws a System.Exception carrying the given message.
      /// The type parameter only lets it stand in for a function with any result type.
      /// </summary>
      [global::System.Serializable()]
      internal class FormatStringClosure<TResult> : Microsoft.FSharp.Core.FSharpFunc<string, TResult>
      {
        public FormatStringClosure() : base () {}
        public override TResult Invoke(string message)
        {
          throw new Exception(message);
        }
      }

      /// <summary>
      /// Passes an IRType to InnerFunc and returns its result as is.
      /// </summary>
      [global::System.Serializable()]
      internal class WrappedTypeFunc<TResult> : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult> InnerFunc;
        public WrappedTypeFunc(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override TResult Invoke(global::Alea.Constructs.IRType arg20)
        {
          return this.InnerFunc.Invoke(arg20);
        }
      }
      
      /// <summary>
      /// Curried over a string, then an IRType. The string is applied to InnerFunc immediately, and
      /// the partial result is wrapped in WrappedTypeFunc for the IRType step.
      /// </summary>
      [global::System.Serializable()]
      internal class FormatFunctionClosure<TResult> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult>>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult>> InnerFunc;
        public FormatFunctionClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult>> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, TResult> Invoke(string arg10)
        {
          // Exceptions from the first application surface here, before any IRType is supplied.
          var next = this.InnerFunc.Invoke(arg10);
          return new WrappedTypeFunc<TResult>(next);
        }
      }

      [global::System.Serializable()]
      internal class PrecisionFormatClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public PrecisionFormatClosure() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class EchoStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public EchoStringFunc() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class IntegerFormatClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public IntegerFormatClosure() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class IntegerPrecisionClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public IntegerPrecisionClosure() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class FloatPrecisionFormatter : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public FloatPrecisionFormatter() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class CopyStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public CopyStringFunc() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class SameStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public SameStringFunc() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      [global::System.Serializable()]
      internal class EmptyStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        public EmptyStringFunc() : base () {}
        public override string Invoke(string x)
        {
          return x;
        }
      }

      /// <summary>
      /// Last stage of a three-argument curried chain; it forwards the third string to the function
      /// built from the first two.
      /// </summary>
      [global::System.Serializable()]
      internal class ChainedStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        public ChainedStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override string Invoke(string arg30)
        {
          return this.InnerFunc.Invoke(arg30);
        }
      }

      /// <summary>
      /// Middle stage: applies the second string to InnerFunc and wraps the returned function in
      /// ChainedStringFunc.
      /// </summary>
      [global::System.Serializable()]
      internal class ChainedStringFuncFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
        public ChainedStringFuncFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg20)
        {
          var next = this.InnerFunc.Invoke(arg20);
          return new ChainedStringFunc(next);
        }
      }
      
      /// <summary>
      /// Outer stage of the chain. For an inner function f given a, b and c, this class applies a,
      /// ChainedStringFuncFactory applies b and ChainedStringFunc applies c, giving f a b c.
      /// </summary>
      [global::System.Serializable()]
      internal class ChainedStringFuncCurried : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;
        public ChainedStringFuncCurried(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc) : base ()
        {
          this.InnerFunc = innerFunc;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg10)
        {
          var next = this.InnerFunc.Invoke(arg10);
          return new ChainedStringFuncFactory(next);
        }
      }

      /// <summary>
      /// Two-argument optimized closure that writes an IR value into field i of the struct
      /// referenced by irBufferRef. The context and buffer are fixed at construction, so one
      /// instance serves every index.
      /// </summary>
      [global::System.Serializable()]
      internal class IndexedElementPrinter : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Alea.Constructs.IRValue, Microsoft.FSharp.Core.Unit>
      {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Alea.IRModuleBuildingContext ctx;
        public global::Alea.Constructs.IRValue irBufferRef;
        public IndexedElementPrinter(Alea.IRModuleBuildingContext context, global::Alea.Constructs.IRValue bufferRef) : base ()
        {
          this.ctx = context;
          this.irBufferRef = bufferRef;
        }
        public override Microsoft.FSharp.Core.Unit Invoke(int i, global::Alea.Constructs.IRValue irValue)
        {
          global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(this.ctx, this.irBufferRef, i, irValue);
          // Null is the runtime form of F# unit, so this is the normal return and not a failure.
          return null;
        }
      }

      /// <summary>
      /// Forwards every static call, whatever its argument count, to _ConsoleWriteBuilder with the
      /// newLine flag set at construction; the arguments are passed unchanged.
      /// </summary>
      internal class ConsoleWriteBuilder2 : global::Alea.Builders.ICustomCallBuilder
      {
        public bool newLine;
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          // Only a null instance option, F# None, is handled; a call with a receiver returns None.
          if (instance == null)
          {
            return _ConsoleWriteBuilder(ctx, this.newLine, args);
          }
          return null;
        }

          /// <summary>
          /// The flag is set once here, so each instance carries a single newline setting.
          /// </summary>
          internal ConsoleWriteBuilder2(bool newLine)
          {
            this.newLine = newLine;
          }
      }

      /// <summary>
      /// Handles a static call with no arguments by building a constant text value itself, so
      /// _ConsoleWriteBuilder receives a one-element list rather than an empty one.
      /// </summary>
      internal class EmptyConsoleWriteBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          // args.TailOrNull is null only for the empty list, so any argument at all makes this
          // builder return None.
          if (instance == null && args.TailOrNull == null)
          {
            var emptyText = global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, "");
            // The newline flag comes from embedded data and is true when the stored integer is
            // non-zero.
            return _ConsoleWriteBuilder(ctx, global::Licensing.EmbeddedData.ReadInt32(96464) != 0, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Cons(emptyText, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Empty));
          }
          return null;
        }
      }

      /// <summary>
      /// Accepts exactly two arguments, a format value and a value holding an IRValue array, and
      /// flattens them into one list for _ConsoleWriteBuilder.
      /// </summary>
      internal class ConsoleWriteArgsBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          if (instance == null && args.TailOrNull != null)
          {
            var list = args;
            // Requires at least two elements: for [f; a] the tail is [a], whose tail is the empty
            // list and so is non-null.
            if (list.TailOrNull.TailOrNull != null)
            {
              var rest = list.TailOrNull;
              // rest is the tail, and requiring its tail's tail to be null caps the length at two.
              // HasObject requires the second argument to carry an attached object.
              if (rest.TailOrNull.TailOrNull == null && rest.HeadOrDefault.HasObject)
              {
                var argArray = rest.HeadOrDefault;
                var format = list.HeadOrDefault;
                // The cast throws InvalidCastException unless the attached object is an IRValue
                // array. For format f and array [v0; v1], the list passed on is [f; v0; v1]; an
                // empty array gives just [f].
                var values = Microsoft.FSharp.Collections.ListModule.OfArray<global::Alea.Constructs.IRValue>((global::Alea.Constructs.IRValue[])argArray.Properties3.Object);
                return _ConsoleWriteBuilder(ctx, global::Licensing.EmbeddedData.ReadInt32(96468) != 0, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Cons(format, values));
              }
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Same matching and flattening as ConsoleWriteArgsBuilder; only the embedded offset that
      /// supplies the newline flag differs.
      /// </summary>
      internal class ConsoleWriteLineArgsBuilder : global::Alea.Builders.ICustomCallBuilder
      {
        public Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Build(global::Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
        {
          if (instance == null && args.TailOrNull != null)
          {
            var list = args;
            if (list.TailOrNull.TailOrNull != null)
            {
              var rest = list.TailOrNull;
              if (rest.TailOrNull.TailOrNull == null && rest.HeadOrDefault.HasObject)
              {
                var argArray = rest.HeadOrDefault;
                var format = list.HeadOrDefault;
                var values = Microsoft.FSharp.Collections.ListModule.OfArray<global::Alea.Constructs.IRValue>((global::Alea.Constructs.IRValue[])argArray.Properties3.Object);
                // Cons places the format at the head, ahead of the spread values, which is the
                // order _ConsoleWriteBuilder is given in every builder here.
                return _ConsoleWriteBuilder(ctx, global::Licensing.EmbeddedData.ReadInt32(96472) != 0, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Cons(format, values));
              }
            }
          }
          return null;
        }
      }
    }
  }

  public static partial class Overrides
  {
    public static partial class CustomConstantBuilders
    {
      /// <summary>
      /// Each property reads its type and builder pair from BuilderRegistry2 on every access, and
      /// this class keeps no field of its own.
      /// </summary>
      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> Unit
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair1;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> Bool
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair2;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> SInt8
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair3;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> UInt8
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair4;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> SInt16
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair5;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> UInt16
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair6;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> SInt32
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair7;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> UInt32
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair8;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> SInt64
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair9;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> UInt64
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair10;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> Single
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair11;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> Double
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair12;
        }
      }

      public static Tuple<Type, global::Alea.Builders.ICustomConstantBuilder> String
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilderPair13;
        }
      }

      /// <summary>
      /// Unlike the typed entries above, this returns the builder alone, with no Type paired to it.
      /// </summary>
      public static global::Alea.Builders.ICustomConstantBuilder TupleBuilder
      {
        get
        {
          return global::Licensing.BuilderRegistry2.ConstantBuilder;
        }
      }
    }
  }
}
