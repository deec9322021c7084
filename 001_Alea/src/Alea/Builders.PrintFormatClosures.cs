/*
 * Holds the closures that IR building uses when compiling print calls and object construction.
 * Some build a format string constant: a printf-style format from the string pool is applied,
 * through curried wrapper closures, to a format text and a line ending chosen by the
 * operating-system tag, and the result becomes an IR constant. Others adjust the pieces of a split
 * format to the IR types of the arguments. Small continuations turn a formatted message into a
 * thrown exception. The rest forward captured build arguments to a phase function, or to a custom
 * constructor builder taken from an attribute object.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using Alea;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Linq;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Reflection;
using Unit = Microsoft.FSharp.Core.Unit;

namespace Alea
{
  /// <summary>
  /// Builders for compiler.
  /// </summary>
  public static partial class Builders
  {
    /// <summary>
    /// Continuation for PrintFormatToStringThen in PlatformConstantBuilder: it returns the
    /// formatted string unchanged, so the printer's final result is just that string.
    /// </summary>
    [Serializable]
    internal class PlatformConstantFormatIdentity : FSharpFunc<string, string>
    {
      internal PlatformConstantFormatIdentity()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Last step of the curried printer in PlatformConstantBuilder; it forwards the second string
    /// argument to the partially applied inner function.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> @Inner;
      internal StringFuncWrapper(FSharpFunc<string, string> @inner)
      {
        this.@Inner = @inner;
      }
      public override string Invoke(string @value)
      {
        return this.@Inner.Invoke(@value);
      }
    }

    /// <summary>
    /// Wraps a two-argument curried string printer. Applying it to the first string returns a
    /// StringFuncWrapper around the inner partial application, and the second string then goes
    /// through that wrapper.
    /// </summary>
    [Serializable]
    internal class StringCurriedWrapper : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> @Inner;
      internal StringCurriedWrapper(FSharpFunc<string, FSharpFunc<string, string>> @inner)
      {
        this.@Inner = @inner;
      }
      public override FSharpFunc<string, string> Invoke(string @value)
      {
        FSharpFunc<string, string> @partial = this.@Inner.Invoke(@value);
        return new Builders.StringFuncWrapper(@partial);
      }
    }

    /// <summary>
    /// Deferred builder for the format constant; taking unit means the pool reads and the constant
    /// creation happen only when Invoke is called. It captures the context and the format text.
    /// </summary>
    [Serializable]
    internal class PlatformConstantBuilder : FSharpFunc<Unit, Constructs.IRValue>
    {
      public IRModuleBuildingContext ctx;
      public string @strFormat;
      internal PlatformConstantBuilder(IRModuleBuildingContext @context, string @format)
      {
        this.ctx = @context;
        this.@strFormat = @format;
      }
      public override Constructs.IRValue Invoke(Unit @unit)
      {
        Builders.IRCommonInstructionBuilder @builder = Builders.IRCommonInstructionBuilder.Instance;
        IRModuleBuildingContext @context = this.ctx;
        FSharpFunc<string, string> @identity = new Builders.PlatformConstantFormatIdentity();
        // The pooled format's type parameters make the printer take two strings and produce a
        // string; here those two strings are the format text and the line ending.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> @printFormat = new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Licensing.StringPool.ReadString(59005));
        // PrintFormatToStringThen formats into a string and passes it to the continuation; with
        // the identity continuation the final result is the formatted text itself.
        FSharpFunc<string, FSharpFunc<string, string>> @printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(@identity, @printFormat);
        FSharpFunc<string, FSharpFunc<string, string>> @curried = new Builders.StringCurriedWrapper(@printer);
        string @text = this.@strFormat;
        PlatformUtil @platform = PlatformUtil.Instance;
        // Set on both branches below: the operating-system tag is compared with a stored tag
        // value, and one of two pooled strings is picked.
        string @lineEnding;
        if (@platform.operatingSystem.Tag == Licensing.EmbeddedData.ReadInt32(117459))
        {
          @lineEnding = Licensing.StringPool.ReadString(1214);
        }
        else
        {
          @lineEnding = Licensing.StringPool.ReadString(1219);
        }
        // The curried wrapper is not an OptimizedClosures type, so InvokeFast falls back to two
        // Invoke calls: first with the text, which yields a StringFuncWrapper, and then with the
        // line ending. The formatted string becomes an IR constant in the context.
        return @builder.BuildConstant(@context, FSharpFunc<string, string>.InvokeFast<string>(@curried, @text, @lineEnding));
      }
    }

    /// <summary>
    /// Emits a print of either the plain format or the format with the line ending, selected by the
    /// bool argument.
    /// </summary>
    [Serializable]
    internal class PrintNewLineBuilder : FSharpFunc<bool, Constructs.IRValue>
    {
      public IRModuleBuildingContext ctx;
      public Constructs.IRValue @irFormat;
      /// <summary>
      /// Lazy, so the line-ending variant of the format is built only when a print asks for it.
      /// Once built, Lazy caches the value for later calls.
      /// </summary>
      public Lazy<Constructs.IRValue> @irFormatNewLine;
      internal PrintNewLineBuilder(IRModuleBuildingContext @context, Constructs.IRValue @format, Lazy<Constructs.IRValue> @formatNewLine)
      {
        this.ctx = @context;
        this.@irFormat = @format;
        this.@irFormatNewLine = @formatNewLine;
      }
      public override Constructs.IRValue Invoke(bool @newLine)
      {
        // FormatString forces the lazy value only when newLine is true; otherwise the plain format
        // is used and the lazy factory never runs.
        Constructs.IRValue @formatValue = Builders.FormatString(this.@irFormat, this.@irFormatNewLine, @newLine);
        // A null pointer to byte, in the generic address space and with qualifier flags read from
        // embedded data, is passed to BuildPrint as the argument pointer.
        Constructs.IRValue @nullPointer = Builders.IRCommonInstructionBuilder.Instance.BuildNullPointer(this.ctx, Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(byte)), new TypeQualifier(Licensing.EmbeddedData.ReadInt32(117463) != 0, Licensing.EmbeddedData.ReadInt32(117467) != 0), AddressSpace.Generic);
        Constructs.IRValue @print = Builders.IRCommonInstructionBuilder.Instance.BuildPrint(this.ctx, @formatValue, @nullPointer);
        // The value handed back is a no-op built after the print, not the value returned by
        // BuildPrint.
        return Builders.IRCommonInstructionBuilder.Instance.BuildNop(this.ctx);
      }
    }

    /// <summary>
    /// Continuation for a printf-style error path whose declared result is an IR type list; it
    /// never returns a list.
    /// </summary>
    [Serializable]
    internal class TypeListProviderA : FSharpFunc<string, FSharpList<Constructs.IRType>>
    {
      internal TypeListProviderA()
      {
      }

        public override FSharpList<Constructs.IRType> Invoke(string message)
        {
          // A printf continuation that ends in an error: the formatted message is thrown.
          throw new Exception(message);
        }
    }

    /// <summary>
    /// A second continuation with the same shape as TypeListProviderA; it also throws the formatted
    /// message.
    /// </summary>
    [Serializable]
    internal class TypeListProviderB : FSharpFunc<string, FSharpList<Constructs.IRType>>
    {
      internal TypeListProviderB()
      {
      }

        public override FSharpList<Constructs.IRType> Invoke(string message)
        {
          // A printf continuation that ends in an error: the formatted message is thrown.
          throw new Exception(message);
        }
    }

    /// <summary>
    /// Unit-typed error continuation: whatever message the printer produces is raised as a plain
    /// Exception.
    /// </summary>
    [Serializable]
    internal class ExceptionThrower3 : FSharpFunc<string, Unit>
    {
      internal ExceptionThrower3()
      {
      }
      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Chooses the IR type for argument i of a split format, based on the argument's IR type and
    /// the conversion's type code. Bool becomes uint. Integers of two particular bit widths become
    /// int or uint. Floating-point types, except one kind, become double. Every other type passes
    /// through unchanged.
    /// </summary>
    [Serializable]
    internal class IntegerTypeNormalizer : OptimizedClosures.FSharpFunc<int, Constructs.IRType, Constructs.IRType>
    {
      public IRModuleBuildingContext ctx;
      /// <summary>
      /// One entry per conversion: text before it, the regex match of the conversion, and text
      /// after it. The index i passed to Invoke must lie inside this array.
      /// </summary>
      public Tuple<string, Match, string>[] @strFormatSplitted;
      internal IntegerTypeNormalizer(IRModuleBuildingContext @context, Tuple<string, Match, string>[] @formatSplitted)
      {
        this.ctx = @context;
        this.@strFormatSplitted = @formatSplitted;
      }
      public override Constructs.IRType Invoke(int i, Constructs.IRType irType)
      {
        // An i outside the bounds of strFormatSplitted raises IndexOutOfRangeException before any
        // type is examined.
        Tuple<string, Match, string> @part = this.@strFormatSplitted[i];
        Match @data = @part.Item2;
        // The type code is read from a named group of the conversion's match. If that group did
        // not take part in the match, Value is empty and none of the codes below is equal to it.
        string @typeCode = @data.Groups[Licensing.StringPool.ReadString(76467)].Value;
        Constructs.IRType @candidate = irType;
        if (@candidate.TryBool != null)
        {
          return Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(uint));
        }
        else
        {
          if (@candidate.TryInteger != null)
          {
            int @bits = irType.Integer.Bits;
            // Integers of any width other than the two stored widths are returned as they are.
            // Only those two widths are mapped to a 32-bit type.
            if (@bits != Licensing.EmbeddedData.ReadInt32(117471) && @bits != Licensing.EmbeddedData.ReadInt32(117475))
            {
              return irType;
            }
            if (irType.Integer.Signed)
            {
              // A signed integer is mapped to int only when the conversion's type code equals one
              // of four pooled codes; with any other code it is mapped to uint.
              if (string.Equals(@typeCode, Licensing.StringPool.ReadString(70586))
                || string.Equals(@typeCode, Licensing.StringPool.ReadString(70589))
                || string.Equals(@typeCode, Licensing.StringPool.ReadString(58662))
                || string.Equals(@typeCode, Licensing.StringPool.ReadString(70592)))
              {
                return Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(int));
              }
              else
              {
                return Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(uint));
              }
            }
            else
            {
              // Unsigned integers of the two widths always become uint, whatever the type code is.
              return Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(uint));
            }
          }
          else
          {
            if (@candidate.TryFloatingPoint != null)
            {
              // One floating-point kind, matched by its tag, keeps its own type; every other
              // floating-point kind is built as double.
              if (@candidate.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(117479))
              {
                return irType;
              }
              else
              {
                return Builders.IRTypeBuilder.Instance.Build(this.ctx, typeof(double));
              }
            }
            else
            {
              return irType;
            }
          }
        }
      }
    }

    /// <summary>
    /// Forwards an IR type to the partially applied inner function; ConstrainedFormatApplier uses
    /// it for the second step of a curried call.
    /// </summary>
    [Serializable]
    internal class TypeFuncWrapper<TResult> : FSharpFunc<Constructs.IRType, TResult>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRType, TResult> @Inner;
      internal TypeFuncWrapper(FSharpFunc<Constructs.IRType, TResult> @inner)
      {
        this.@Inner = @inner;
      }
      public override TResult Invoke(Constructs.IRType @value)
      {
        return this.@Inner.Invoke(@value);
      }
    }

    /// <summary>
    /// Wraps a curried function that takes a string and then an IR type. The first application
    /// returns a TypeFuncWrapper around the inner partial result.
    /// </summary>
    [Serializable]
    internal class ConstrainedFormatApplier<TResult> : FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>> @Inner;
      internal ConstrainedFormatApplier(FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>> @inner)
      {
        this.@Inner = @inner;
      }
      public override FSharpFunc<Constructs.IRType, TResult> Invoke(string @value)
      {
        FSharpFunc<Constructs.IRType, TResult> @partial = this.@Inner.Invoke(@value);
        return new Builders.TypeFuncWrapper<TResult>(@partial);
      }
    }

    /// <summary>
    /// Generic error continuation: whatever the result type, invoking it throws the formatted
    /// message as an Exception.
    /// </summary>
    [Serializable]
    internal class FormatSink<TResult> : FSharpFunc<string, TResult>
    {
      internal FormatSink()
      {
      }
      public override TResult Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Identity continuation that returns a formatted string unchanged; StringFuncWrapperB and the
    /// curried wrappers B and C form the matching chain.
    /// </summary>
    [Serializable]
    internal class StringIdentityB : FSharpFunc<string, string>
    {
      internal StringIdentityB()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class StringFuncWrapperB : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> @Inner;
      internal StringFuncWrapperB(FSharpFunc<string, string> @inner)
      {
        this.@Inner = @inner;
      }
      public override string Invoke(string @value)
      {
        return this.@Inner.Invoke(@value);
      }
    }

    /// <summary>
    /// Curried wrapper for two string arguments; its partial result is wrapped in
    /// StringFuncWrapperB.
    /// </summary>
    [Serializable]
    internal class StringCurriedWrapperB : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> @Inner;
      internal StringCurriedWrapperB(FSharpFunc<string, FSharpFunc<string, string>> @inner)
      {
        this.@Inner = @inner;
      }
      public override FSharpFunc<string, string> Invoke(string @value)
      {
        FSharpFunc<string, string> @partial = this.@Inner.Invoke(@value);
        return new Builders.StringFuncWrapperB(@partial);
      }
    }

    /// <summary>
    /// Curried wrapper for three string arguments. The first application gives a
    /// StringCurriedWrapperB, so the remaining two arguments pass through the B wrappers in turn.
    /// </summary>
    [Serializable]
    internal class StringCurriedWrapperC : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> @Inner;
      internal StringCurriedWrapperC(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> @inner)
      {
        this.@Inner = @inner;
      }
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string @value)
      {
        FSharpFunc<string, FSharpFunc<string, string>> @partial = this.@Inner.Invoke(@value);
        return new Builders.StringCurriedWrapperB(@partial);
      }
    }

    /// <summary>
    /// Maps each piece of a split format, by index, to its rewritten text. The index must be valid
    /// for irBufferTypesExtended.
    /// </summary>
    [Serializable]
    internal class BufferTypeExtender : OptimizedClosures.FSharpFunc<int, Tuple<string, Match, string>, string>
    {
      public Constructs.IRType[] @irBufferTypesOrigin;
      public Constructs.IRType[] @irBufferTypesExtended;
      internal BufferTypeExtender(Constructs.IRType[] @bufferTypesOrigin, Constructs.IRType[] @bufferTypesExtended)
      {
        this.@irBufferTypesOrigin = @bufferTypesOrigin;
        this.@irBufferTypesExtended = @bufferTypesExtended;
      }

        /// <summary>
        /// Rewrites piece i of a split format, (text before, conversion, text after), for the argument
        /// type the buffer holds: a conversion whose argument was widened to a 64-bit integer gets the
        /// "ll" length modifier the device printf reads it with; any other conversion stays as written.
        /// </summary>
        public override string Invoke(int i, Tuple<string, Match, string> part)
        {
          string conversion = part.Item2.Value;
          Constructs.IRType extended = this.@irBufferTypesExtended[i];
          // Example: "%d" with a 64-bit extended type has length 2, so "%" plus "ll" plus "d"
          // gives "%lld". A conversion such as "%lld" already contains "ll" and is left as it is.
          if (extended.TryInteger != null && extended.Integer.Bits == 64 && !conversion.Contains("ll"))
          {
            conversion = conversion.Substring(0, conversion.Length - 1) + "ll" + conversion.Substring(conversion.Length - 1);
          }
          // Pieces are joined in the order text before, conversion, text after. Concatenating
          // every piece rebuilds the whole format.
          return part.Item1 + conversion + part.Item3;
        }
    }

    /// <summary>
    /// Deferred creation of an IR constant from an already rewritten format string; nothing is
    /// built until the closure is invoked with unit.
    /// </summary>
    [Serializable]
    internal class ConstantFormatBuilder : FSharpFunc<Unit, Constructs.IRValue>
    {
      public IRModuleBuildingContext ctx;
      public string @strFormatNew;
      internal ConstantFormatBuilder(IRModuleBuildingContext @context, string @formatNew)
      {
        this.ctx = @context;
        this.@strFormatNew = @formatNew;
      }
      public override Constructs.IRValue Invoke(Unit @unit)
      {
        return Builders.IRCommonInstructionBuilder.Instance.BuildConstant(this.ctx, this.@strFormatNew);
      }
    }

    /// <summary>
    /// Identity continuation for the printer in PlatformFormatBuilder: the formatted text is
    /// returned as it is.
    /// </summary>
    [Serializable]
    internal class PlatformFormatIdentity : FSharpFunc<string, string>
    {
      internal PlatformFormatIdentity()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Second step of PlatformFormatBuilder's curried printer; it applies the partial printer to
    /// the line ending.
    /// </summary>
    [Serializable]
    internal class PlatformFormatLineEndingStep : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> @Inner;
      internal PlatformFormatLineEndingStep(FSharpFunc<string, string> @inner)
      {
        this.@Inner = @inner;
      }
      public override string Invoke(string @value)
      {
        return this.@Inner.Invoke(@value);
      }
    }

    /// <summary>
    /// First step of the curried printer. It applies the inner printer to the format text and wraps
    /// the partial result in a PlatformFormatLineEndingStep.
    /// </summary>
    [Serializable]
    internal class PlatformFormatTextStep : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> @Inner;
      internal PlatformFormatTextStep(FSharpFunc<string, FSharpFunc<string, string>> @inner)
      {
        this.@Inner = @inner;
      }
      public override FSharpFunc<string, string> Invoke(string @value)
      {
        FSharpFunc<string, string> @partial = this.@Inner.Invoke(@value);
        return new Builders.PlatformFormatLineEndingStep(@partial);
      }
    }

    /// <summary>
    /// Same steps as PlatformConstantBuilder, but it formats the rewritten format text and compares
    /// the operating-system tag with its own stored value.
    /// </summary>
    [Serializable]
    internal class PlatformFormatBuilder : FSharpFunc<Unit, Constructs.IRValue>
    {
      public IRModuleBuildingContext ctx;
      public string @strFormatNew;
      internal PlatformFormatBuilder(IRModuleBuildingContext @context, string @formatNew)
      {
        this.ctx = @context;
        this.@strFormatNew = @formatNew;
      }
      public override Constructs.IRValue Invoke(Unit @unit)
      {
        Builders.IRCommonInstructionBuilder @builder = Builders.IRCommonInstructionBuilder.Instance;
        IRModuleBuildingContext @context = this.ctx;
        FSharpFunc<string, string> @identity = new Builders.PlatformFormatIdentity();
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> @printFormat = new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Licensing.StringPool.ReadString(59005));
        FSharpFunc<string, FSharpFunc<string, string>> @printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(@identity, @printFormat);
        FSharpFunc<string, FSharpFunc<string, string>> @curried = new Builders.PlatformFormatTextStep(@printer);
        string @text = this.@strFormatNew;
        PlatformUtil @platform = PlatformUtil.Instance;
        string @lineEnding;
        // The tag comparison picks which of two pooled strings is appended as the line ending.
        if (@platform.operatingSystem.Tag == Licensing.EmbeddedData.ReadInt32(117491))
        {
          @lineEnding = Licensing.StringPool.ReadString(1214);
        }
        else
        {
          @lineEnding = Licensing.StringPool.ReadString(1219);
        }
        // InvokeFast applies the curried printer to the text and then to the line ending, and the
        // formatted result becomes an IR constant.
        return @builder.BuildConstant(@context, FSharpFunc<string, string>.InvokeFast<string>(@curried, @text, @lineEnding));
      }
    }

    [Serializable]
    internal partial class BufferValueWriter : OptimizedClosures.FSharpFunc<int, Constructs.IRType, Constructs.IRType, Unit>
    {
      /// <summary>
      /// Context in which the values are written to the buffer.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext ctx;
      /// <summary>
      /// Reference to the buffer that receives the argument values.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Constructs.IRValue @irBufferRef;
      /// <summary>
      /// Array of IR value lists; each element is an F# list of values.
      /// </summary>
      public FSharpList<Constructs.IRValue>[] @irValues;
      internal BufferValueWriter(IRModuleBuildingContext @context, Constructs.IRValue @bufferRef, FSharpList<Constructs.IRValue>[] @values)
      {
        this.ctx = @context;
        this.@irBufferRef = @bufferRef;
        this.@irValues = @values;
      }
    }

    internal partial class DefaultBuildStep : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>>, FSharpOption<Constructs.IRValue>>
    {
      /// <summary>
      /// Captures the six arguments of a build phase so that a phase function can be applied to
      /// them later.
      /// </summary>
      internal DefaultBuildStep(FSharpFunc<FSharpExpr, Constructs.IRValue> @exprValueConverter, IRModuleBuildingContext @context, FSharpOption<Constructs.IRValue> @objectValue, PropertyInfo @property, FSharpList<Constructs.IRValue> @parameters, Constructs.IRValue @value)
      {
        this.ExprValueConverter = @exprValueConverter;
        this.ctx = @context;
        this.irObject = @objectValue;
        this.info = @property;
        this.irParams = @parameters;
        this.irValue = @value;
      }
      public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>> @phase)
      {
        FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>> @phaseFunc = @phase;
        FSharpFunc<FSharpExpr, Constructs.IRValue> @converter = this.ExprValueConverter;
        IRModuleBuildingContext @context = this.ctx;
        FSharpOption<Constructs.IRValue> @objectValue = this.irObject;
        PropertyInfo @property = this.info;
        FSharpList<Constructs.IRValue> @parameters = this.irParams;
        Constructs.IRValue @value = this.irValue;
        // InvokeFast applies the curried phase to the converter, context, optional object,
        // property and parameters in a single call. The returned function is then applied to the
        // value, so the arguments reach the phase in the order they are declared.
        return FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>(@phaseFunc, @converter, @context, @objectValue, @property, @parameters).Invoke(@value);
      }
    }

    /// <summary>
    /// Tries one custom constructor builder with the captured context, IR type, constructor and
    /// parameters, and returns the builder's option result unchanged.
    /// </summary>
    [Serializable]
    internal class ConstructorBuildAttempt : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
    {
      public IRModuleBuildingContext ctx;
      public Constructs.IRType irType;
      public ConstructorInfo info;
      public FSharpList<Constructs.IRValue> irParams;
      internal ConstructorBuildAttempt(IRModuleBuildingContext @context, Constructs.IRType @type, ConstructorInfo @constructor, FSharpList<Constructs.IRValue> @parameters)
      {
        this.ctx = @context;
        this.irType = @type;
        this.info = @constructor;
        this.irParams = @parameters;
      }
      public override FSharpOption<Constructs.IRValue> Invoke(object attr)
      {
        // The attribute object must implement ICustomNewObjectBuilder; an object of any other type
        // makes the unbox throw InvalidCastException before Build runs.
        return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomNewObjectBuilder>(attr).Build(this.ctx, this.irType, this.info, this.irParams);
      }
    }

    /// <summary>
    /// Has the same fields and Invoke as ConstructorBuildAttempt: it unboxes the attribute to
    /// ICustomNewObjectBuilder and passes it the captured arguments.
    /// </summary>
    [Serializable]
    internal class ConstructorBuildAttemptCopy : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
    {
      public IRModuleBuildingContext ctx;
      public Constructs.IRType irType;
      public ConstructorInfo info;
      public FSharpList<Constructs.IRValue> irParams;
      internal ConstructorBuildAttemptCopy(IRModuleBuildingContext @context, Constructs.IRType @type, ConstructorInfo @constructor, FSharpList<Constructs.IRValue> @parameters)
      {
        this.ctx = @context;
        this.irType = @type;
        this.info = @constructor;
        this.irParams = @parameters;
      }
      public override FSharpOption<Constructs.IRValue> Invoke(object attr)
      {
        return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomNewObjectBuilder>(attr).Build(this.ctx, this.irType, this.info, this.irParams);
      }
    }

      /// <summary>
      /// The format to print with: the one with the line ending, built only now, when newLine is set,
      /// the plain one otherwise.
      /// </summary>
      internal static Constructs.IRValue FormatString(Constructs.IRValue format, Lazy<Constructs.IRValue> formatNewLine, bool newLine)
      {
        // Reading Value runs the lazy factory only on first access; later prints with newLine set
        // reuse the cached format value.
        return newLine ? formatNewLine.Value : format;
      }
  }
}
