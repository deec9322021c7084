/*
 * Turns IR constants into readable text and supplies the small F# function objects used by
 * formatting and cleanup code. DescribeValue checks the native handle first. It then picks the
 * first matching kind of IR type: void, bool, fixed-width integer, floating point, array or
 * struct. Array elements and struct fields are passed one at a time to DescribeArrayElement and
 * DescribeStructField, and the pieces are joined with ", ". The remaining classes are closure
 * types: identity string continuations for PrintFormatToStringThen, wrappers that apply a curried
 * formatter one argument at a time, a predicate and a formatter over IRTypeStaticInfo, a logger
 * that appends to a shared StringBuilder, and an LLVM context disposer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using LLVM = Alea.LLVMInterop;

namespace Alea
{
  public static partial class Constructs
  {
    public partial class IRValue
    {
      /// <summary>
      /// Produces the display text for the constant behind valuePtr, interpreted as the given IR
      /// type. The type checks run in a fixed order and the first match returns. An invalid handle
      /// raises a plain Exception before any type is examined.
      /// </summary>
      [CompilationArgumentCounts(new int[] {1, 1, 1})]
      internal string DescribeValue(IntPtr valuePtr, FSharpOption<Constructs.IRValueProperties> valueProperties, Constructs.IRType type)
      {
        // A result of 0 means the handle is rejected, so no later LLVM call in this method ever
        // receives it.
        if (LLVMInterop.IsValidValue.Value.Invoke(valuePtr) == 0)
        {
          throw new Exception("NULL VALUE");
        }

        // Each Try* property is null when the type is not of that kind, so only one branch below
        // can return.
        if (type.TryVoid != null)
        {
          return "void";
        }

        if (type.TryBool != null)
        {
          // The zero-extended value is cut to sbyte, so only its low 8 bits decide the result: 0
          // prints "false", and 1 or any other nonzero low byte prints "true".
          switch ((sbyte) LLVMInterop.ConstIntGetZExtValue.Value.Invoke(valuePtr))
          {
            case 0:
              return "false";
            default:
              return "true";
          }
        }

        Constructs.IRIntegerType integerType;
        int size;
        bool flag;
        if (type.TryInteger != null)
        {
          integerType = type.Integer;
          size = integerType.Bits;
          flag = integerType.Signed;
          // Only widths 8, 16, 32 and 64 print as numbers. Signed types read through sign
          // extension and unsigned types through zero extension, then narrow to the matching CLR
          // type, so an 8-bit constant with all bits set prints "-1" when signed and "255" when
          // unsigned.
          switch (size)
          {
            case 8:
              if (flag)
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<sbyte, string>>(new Constructs.SByteFormatIdentity(), new PrintfFormat<FSharpFunc<sbyte, string>, Unit, string, string, sbyte>("%d")).Invoke((sbyte) LLVMInterop.ConstIntGetSExtValue.Value.Invoke(valuePtr));
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<byte, string>>(new Constructs.ByteFormatIdentity(), new PrintfFormat<FSharpFunc<byte, string>, Unit, string, string, byte>("%d")).Invoke((byte) LLVMInterop.ConstIntGetZExtValue.Value.Invoke(valuePtr));
            case 16:
              if (flag)
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<short, string>>(new Constructs.Int16FormatIdentity(), new PrintfFormat<FSharpFunc<short, string>, Unit, string, string, short>("%d")).Invoke((short) LLVMInterop.ConstIntGetSExtValue.Value.Invoke(valuePtr));
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ushort, string>>(new Constructs.UInt16FormatIdentity(), new PrintfFormat<FSharpFunc<ushort, string>, Unit, string, string, ushort>("%d")).Invoke((ushort) LLVMInterop.ConstIntGetZExtValue.Value.Invoke(valuePtr));
            case 32:
              if (flag)
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new Constructs.Int32FormatIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("%d")).Invoke((int) LLVMInterop.ConstIntGetSExtValue.Value.Invoke(valuePtr));
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<uint, string>>(new Constructs.UInt32FormatIdentity(), new PrintfFormat<FSharpFunc<uint, string>, Unit, string, string, uint>("%d")).Invoke((uint) LLVMInterop.ConstIntGetZExtValue.Value.Invoke(valuePtr));
            case 64:
              if (flag)
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<long, string>>(new Constructs.Int64FormatIdentity(), new PrintfFormat<FSharpFunc<long, string>, Unit, string, string, long>("%d")).Invoke(LLVMInterop.ConstIntGetSExtValue.Value.Invoke(valuePtr));
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ulong, string>>(new Constructs.UInt64FormatIdentity(), new PrintfFormat<FSharpFunc<ulong, string>, Unit, string, string, ulong>("%d")).Invoke(LLVMInterop.ConstIntGetZExtValue.Value.Invoke(valuePtr));
            // Any other width, for example 24, formats the type itself with %O into "(unknown
            // ...)" through the ThrowingStringFunc2 continuation.
            default:
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Constructs.IRType, string>>(new Constructs.ThrowingStringFunc2(), new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>("(unknown %O)")).Invoke(type);
          }
        }

        FSharpOption<Constructs.IRValueProperties> someProperties;
        Constructs.IRValueProperties props;
        FSharpOption<object> objectSlot, someObject;
        object boxed;
        FloatingPointKind kind;
        if (type.TryFloatingPoint != null)
        {
          // Float text comes from a boxed object in the optional value properties, not from the
          // LLVM handle. Without properties or without an object in the slot, the fixed literal is
          // returned.
          if (valueProperties != null)
          {
            someProperties = valueProperties;
            props = someProperties.Value;
            objectSlot = props.ObjectSlot;
            if (objectSlot == null)
            {
              return "(float %A)";
            }

            someObject = objectSlot;
            boxed = someObject.Value;
            kind = type.FloatingPoint.Kind;
            // The boxed runtime type must match the declared kind: Single needs a float and Double
            // needs a double. A double boxed under a Single type falls through. %f prints six
            // decimals, so 1.5 becomes "1.500000".
            if (kind.IsSingle && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(boxed.GetType(), typeof(float)))
            {
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<float, string>>(new Constructs.IdentityOperatorFunc(), new PrintfFormat<FSharpFunc<float, string>, Unit, string, string, float>("%f")).Invoke((float) boxed);
            }

            if (kind.IsDouble && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(boxed.GetType(), typeof(double)))
            {
              return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<double, string>>(new Constructs.IdentityOperatorFunc2(), new PrintfFormat<FSharpFunc<double, string>, Unit, string, string, double>("%f")).Invoke((double) boxed);
            }

            return "(float %A)";
          }
          else
          {
            return "(float %A)";
          }
        }

        int bound;
        Constructs.IRType indexType;
        Constructs.IRContext context;
        Constructs.IRType elementType;
        string[] items, buffer;
        int index;
        IEnumerable<string> sequence;
        if (type.TryArray != null)
        {
          // At most three elements are shown, because shown = min(Length, 3). A length of 5 gives
          // 3 elements and flag true, which prints "a, b, c..." with no braces. A length of 2
          // prints "{a, b}".
          bound = type.Array.Length;
          int shown;
          if (3 < bound)
          {
            shown = 3;
          }
          else
          {
            shown = bound;
          }

          size = shown;
          flag = type.Array.Length > size;
          context = type.irContext;
          // An unsigned 32-bit integer type from the same context is passed to the helper as its
          // indexType argument.
          indexType = new Constructs.IRIntegerType(context, 32, false);
          elementType = type.Array.ElementType;
          // The non-negative check raises ArgumentException with parameter name "count" before the
          // buffer is allocated.
          if (size < 0)
          {
            throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
          }

          buffer = new string[size];
          index = 0;
          // The loop fills indices 0 through size-1. When size is 0 the body is skipped and the
          // empty buffer joins to "{}".
          bound = size - 1;
          if (bound >= index)
          {
            do
            {
              // The array index is passed as a plain int, so elements are described in order from
              // 0.
              buffer[index] = DescribeArrayElement(this, valuePtr, indexType, elementType, index);
              index = index + 1;
            }
            while (index != bound + 1);
          }

          items = buffer;
          if (flag)
          {
            FSharpFunc<string, string> truncatedFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Constructs.TruncatedArrayFormatIdentity(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s..."));
            sequence = items;
            return truncatedFormat.Invoke(string.Join(", ", SeqModule.ToArray<string>(sequence)));
          }
          else
          {
            FSharpFunc<string, string> fullFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Constructs.ArrayFormatIdentity(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("{%s}"));
            sequence = items;
            return fullFormat.Invoke(string.Join(", ", SeqModule.ToArray<string>(sequence)));
          }
        }

        if (type.TryStruct != null)
        {
          context = type.irContext;
          // Struct fields use the same unsigned 32-bit index type as array elements.
          indexType = new Constructs.IRIntegerType(context, 32, false);
          Constructs.IRStructFieldInfo[] fieldInfos = type.Struct.FieldInfos;
          // A null FieldInfos array raises ArgumentNullException naming "source". An empty array
          // yields "{}".
          if (fieldInfos != null)
          {
          }
          else
          {
            throw new ArgumentNullException("source");
          }

          size = fieldInfos.Length;
          buffer = new string[size];
          index = 0;
          bound = size - 1;
          if (bound >= index)
          {
            do
            {
              // Every field is described, with no truncation, in the order of the FieldInfos
              // array.
              buffer[index] = DescribeStructField(this, valuePtr, indexType, fieldInfos[index]);
              index = index + 1;
            }
            while (index != bound + 1);
          }

          items = buffer;
          // Unlike arrays, struct output always uses the braced "{%s}" form.
          FSharpFunc<string, string> structFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Constructs.StructFormatIdentity(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("{%s}"));
          sequence = items;
          return structFormat.Invoke(string.Join(", ", SeqModule.ToArray<string>(sequence)));
        }

        // Types that match none of the checks above return the same literal as the float fallback.
        return "(float %A)";
      }
    }

    /// <summary>
    /// Exposes IRTypeStaticInfo.CanCache as an F# function value, so it can be passed wherever a
    /// predicate over static infos is needed.
    /// </summary>
    [Serializable]
    internal class CacheabilityPredicate : FSharpFunc<Constructs.IRTypeStaticInfo, bool>
    {
      internal CacheabilityPredicate() { }

      public override bool Invoke(Constructs.IRTypeStaticInfo info)
      {
        return info.CanCache;
      }
    }

    /// <summary>
    /// Wraps FormatStaticInfo as an F# function value. The result is exactly what FormatStaticInfo
    /// returns.
    /// </summary>
    [Serializable]
    internal class StaticInfoFormatter : FSharpFunc<Constructs.IRTypeStaticInfo, string>
    {
      internal StaticInfoFormatter() { }

      public override string Invoke(Constructs.IRTypeStaticInfo info)
      {
        return FormatStaticInfo(info);
      }
    }

    /// <summary>
    /// Returns its argument unchanged, including null. PrimitiveValueFormatter, StringReturnFunc,
    /// ObjectFormatter, PairFormatter and StringPassThroughD behave the same way.
    /// </summary>
    [Serializable]
    internal class MemberNameFormatter : FSharpFunc<string, string>
    {
      internal MemberNameFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PrimitiveValueFormatter : FSharpFunc<string, string>
    {
      internal PrimitiveValueFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class StringReturnFunc : FSharpFunc<string, string>
    {
      internal StringReturnFunc() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// The last stage of a currying chain: ArrayRankFormatter takes the int,
    /// ComposedStringFuncFactory takes the first string, and this class takes the final string and
    /// returns Inner's result.
    /// </summary>
    [Serializable]
    internal class ComposedStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Inner is the partially applied formatter after the first two arguments have been supplied.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal ComposedStringFunc(FSharpFunc<string, string> inner) { this.Inner = inner; }

      public override string Invoke(string arg30)
      {
        return this.Inner.Invoke(arg30);
      }
    }

    [Serializable]
    internal class ComposedStringFuncFactory : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      internal ComposedStringFuncFactory(FSharpFunc<string, FSharpFunc<string, string>> inner) { this.Inner = inner; }

      public override FSharpFunc<string, string> Invoke(string arg20)
      {
        // Inner is applied immediately, so any work it does per argument happens at this stage and
        // not when the final string arrives.
        FSharpFunc<string, string> next = this.Inner.Invoke(arg20);
        return new Constructs.ComposedStringFunc(next);
      }
    }

    [Serializable]
    internal class ArrayRankFormatter : FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

      internal ArrayRankFormatter(FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> inner) { this.Inner = inner; }

      /// <summary>
      /// Applies Inner to the int right away and wraps the resulting two-string function, so each
      /// stage holds only the function still awaiting arguments.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(int arg10)
      {
        FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(arg10);
        return new Constructs.ComposedStringFuncFactory(next);
      }
    }

    /// <summary>
    /// Operators.Identity returns its argument, so this behaves like the plain pass-through
    /// closures. The B, C, D and F variants are the same.
    /// </summary>
    [Serializable]
    internal class IdentityStringOperator : FSharpFunc<string, string>
    {
      internal IdentityStringOperator() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    [Serializable]
    internal class ObjectFormatter : FSharpFunc<string, string>
    {
      internal ObjectFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PairFormatter : FSharpFunc<string, string>
    {
      internal PairFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// The final stage of a two-argument version of the currying chain, driven by
    /// ComposedFormatter.
    /// </summary>
    [Serializable]
    internal class ComposedStringFuncB : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal ComposedStringFuncB(FSharpFunc<string, string> inner) { this.Inner = inner; }

      public override string Invoke(string arg20)
      {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Takes the first string, applies Inner at once, and returns a ComposedStringFuncB that waits
    /// for the second string.
    /// </summary>
    [Serializable]
    internal class ComposedFormatter : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      internal ComposedFormatter(FSharpFunc<string, FSharpFunc<string, string>> inner) { this.Inner = inner; }

      public override FSharpFunc<string, string> Invoke(string arg10)
      {
        FSharpFunc<string, string> next = this.Inner.Invoke(arg10);
        return new Constructs.ComposedStringFuncB(next);
      }
    }

    [Serializable]
    internal class IdentityStringFuncB : FSharpFunc<string, string>
    {
      internal IdentityStringFuncB() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    [Serializable]
    internal class IdentityStringFuncC : FSharpFunc<string, string>
    {
      internal IdentityStringFuncC() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    [Serializable]
    internal class IdentityStringFuncD : FSharpFunc<string, string>
    {
      internal IdentityStringFuncD() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    /// <summary>
    /// The identity continuation StaticInfoLogger uses, so the printf result comes back as a plain
    /// string.
    /// </summary>
    [Serializable]
    internal class StaticInfoLineFormatIdentity : FSharpFunc<string, string>
    {
      internal StaticInfoLineFormatIdentity() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    /// <summary>
    /// A two-argument closure over (int, IRTypeStaticInfo) pairs. Each call appends one line,
    /// indented two spaces, rendered with %A.
    /// </summary>
    [Serializable]
    internal class StaticInfoLogger : OptimizedClosures.FSharpFunc<int, Constructs.IRTypeStaticInfo, Unit>
    {
      /// <summary>
      /// Output is shared with whoever built the logger, so line order follows call order and the
      /// caller reads the text afterwards.
      /// </summary>
      public StringBuilder Output;

      internal StaticInfoLogger(StringBuilder output) { this.Output = output; }

      public override Unit Invoke(int i, Constructs.IRTypeStaticInfo arg)
      {
        var sb = this.Output.AppendLine(
          PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Constructs.IRTypeStaticInfo, string>>(
             new Constructs.StaticInfoLineFormatIdentity(
            ),
             new PrintfFormat<FSharpFunc<Constructs.IRTypeStaticInfo, string>, Unit, string, string, Constructs.IRTypeStaticInfo>(
              "  %A")).Invoke(arg));
        // F# unit is represented as null, so returning null completes the call.
        return null;
      }
    }

    /// <summary>
    /// Always throws an Exception carrying the given message and never returns. The IntPtr return
    /// type lets it stand where a pointer-producing function is expected.
    /// </summary>
    [Serializable]
    internal class ThrowingStringFunc : FSharpFunc<string, IntPtr>
    {
      internal ThrowingStringFunc() { }

      public override IntPtr Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    [Serializable]
    internal class IdentityStringFuncF : FSharpFunc<string, string>
    {
      internal IdentityStringFuncF() { }

      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    [Serializable]
    internal class StringPassThroughD : FSharpFunc<string, string>
    {
      internal StringPassThroughD() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Releases an LLVM context through ContextDispose. The handle must not be used after this
    /// call.
    /// </summary>
    [Serializable]
    internal class LlvmDisposer : FSharpFunc<IntPtr, Unit>
    {
      internal LlvmDisposer() { }

      public override Unit Invoke(IntPtr llvm)
      {
        LLVMInterop.ContextDispose.Value.Invoke(llvm);
        // F# unit is represented as null.
        return null;
      }
    }

    [Serializable]
    internal partial class DataLayoutHolder : FSharpFunc<IntPtr, Unit>
    {
      /// <summary>
      /// The layout string captured at construction, kept for this closure to use when it is
      /// invoked.
      /// </summary>
      public string dataLayout;

      internal DataLayoutHolder(string layout) { this.dataLayout = layout; }
    }
  }
}
