/*
 * Exposes pairs that link Console.Write and Console.WriteLine overloads (integer, floating-point,
 * string, object and format arguments) to custom call builders, along with a combined list of such
 * pairs, all read from BuilderRegistry2. The nested builder classes implement
 * Builders.ICustomCallBuilder.Build. Build receives the module building context, an optional
 * receiver, the called MethodInfo and the argument values. It returns an IR value for the call, or
 * null (F# None) to decline it. Every builder here requires the receiver to be absent and checks
 * the exact argument count by walking the F# list tails before it produces a value. The values
 * come from the shared IRTypeBuilder and IRCommonInstructionBuilder instances, from LLVM interop
 * calls on the context's IR builder, or from the conversion helpers on CustomCallBuilders.
 */
using Alea;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Reflection;

namespace Alea {
public static partial class Overrides {
  public static partial class CustomCallBuilders {
    
    /// <summary>
    /// Each getter returns a fixed pair from BuilderRegistry2: a MethodInfo to match and the
    /// builder to use for it. The Write and WriteLine pairs for one argument type sit on adjacent
    /// registry slots, with WriteLine first; for Int64 these are slots 96 and 97.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineInt64 {
      get {
        return BuilderRegistry2.CallBuilderPair96;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteInt64 {
      get {
        return BuilderRegistry2.CallBuilderPair97;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineUInt32 {
      get {
        return BuilderRegistry2.CallBuilderPair98;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteUInt32 {
      get {
        return BuilderRegistry2.CallBuilderPair99;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineUInt64 {
      get {
        return BuilderRegistry2.CallBuilderPair100;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteUInt64 {
      get {
        return BuilderRegistry2.CallBuilderPair101;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineSingle {
      get {
        return BuilderRegistry2.CallBuilderPair102;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteSingle {
      get {
        return BuilderRegistry2.CallBuilderPair103;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineDouble {
      get {
        return BuilderRegistry2.CallBuilderPair104;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteDouble {
      get {
        return BuilderRegistry2.CallBuilderPair105;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineString {
      get {
        return BuilderRegistry2.CallBuilderPair106;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteString {
      get {
        return BuilderRegistry2.CallBuilderPair107;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineObject {
      get {
        return BuilderRegistry2.CallBuilderPair108;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteObject {
      get {
        return BuilderRegistry2.CallBuilderPair109;
      }
    }
    
    /// <summary>
    /// The numbered Format pairs (slots 110 to 117) and the FormatN pair (slots 118 and 119) keep
    /// the same WriteLine-then-Write order. The overload each one matches is fixed by the
    /// MethodInfo held in its registry slot, not by the property name.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineFormat1 {
      get {
        return BuilderRegistry2.CallBuilderPair110;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteFormat1 {
      get {
        return BuilderRegistry2.CallBuilderPair111;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineFormat2 {
      get {
        return BuilderRegistry2.CallBuilderPair112;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteFormat2 {
      get {
        return BuilderRegistry2.CallBuilderPair113;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineFormat3 {
      get {
        return BuilderRegistry2.CallBuilderPair114;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteFormat3 {
      get {
        return BuilderRegistry2.CallBuilderPair115;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineFormat4 {
      get {
        return BuilderRegistry2.CallBuilderPair116;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteFormat4 {
      get {
        return BuilderRegistry2.CallBuilderPair117;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteLineFormatN {
      get {
        return BuilderRegistry2.CallBuilderPair118;
      }
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<MethodInfo,Builders.ICustomCallBuilder> ConsoleWriteFormatN {
      get {
        return BuilderRegistry2.CallBuilderPair119;
      }
    }
    
    /// <summary>
    /// Returns the registry's prepared F# list rather than assembling one from the properties
    /// above, so adding a property here does not by itself put its pair into this list.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpList<Tuple<MethodInfo,Builders.ICustomCallBuilder>> builders {
      get {
        return BuilderRegistry2.CallBuilderPairList;
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class DefaultValueCallBuilder : Builders.ICustomCallBuilder {
      
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        // Both conditions must hold: there is no receiver, and the argument list is empty. An
        // empty F# list has a null TailOrNull.
        if ((_ == null ? (args.TailOrNull == null) : false)) {
          // minfo must be a constructed generic method. For a non-generic one, GetGenericArguments
          // returns an empty array and this index throws IndexOutOfRangeException.
          Type type = minfo.GetGenericArguments()[0];
          Constructs.IRType retType = Builders.IRTypeBuilder.Instance.Build(m, type);
          // For a method instantiated with Int32, the default value is built for whatever IR type
          // IRTypeBuilder maps Int32 to, so the result's type follows that mapping.
          return new FSharpOption<Constructs.IRValue>(Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(m, retType));
        } else {
          // Any other call shape, such as a receiver or one or more arguments, returns None.
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class TupleItemGetBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Handles a call with no receiver and exactly one argument, a tuple value, and reads its
      /// field 0 through BuildTupleItemGet.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        // The list must be non-empty here, and the inner test then requires its tail to be empty.
        // For args [t], the tail is the empty list and its TailOrNull is null. For [t; u], the
        // tail is [u], so the call is declined.
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue vp = _arg1.HeadOrDefault;
            return new FSharpOption<Constructs.IRValue>(Builders.IRCommonInstructionBuilder.Instance.BuildTupleItemGet(m, vp, 0));
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class TupleItemGetOtherBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Same shape check as TupleItemGetBuilder, but this one reads field 1 of the tuple, so the
      /// two builders cover the first and second items.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue vp = _arg1.HeadOrDefault;
            return new FSharpOption<Constructs.IRValue>(Builders.IRCommonInstructionBuilder.Instance.BuildTupleItemGet(m, vp, 1));
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ForwardArgCallBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// With no receiver and exactly one argument, returns that argument unchanged and emits no
      /// instruction, so the call's value has the argument's IR type.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue value = _arg1.HeadOrDefault;
            return new FSharpOption<Constructs.IRValue>(value);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class NegationCallBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Negates a single argument and chooses the LLVM instruction by its IR type: integer types
      /// get neg and floating-point types get fneg. The result keeps the argument's IR type, so an
      /// Int32 5 becomes an Int32 -5.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue value = _arg1.HeadOrDefault;
            Constructs.IRType type = value.Type;
            // The integer test comes first. A type that reports neither integer nor floating point
            // falls through to None.
            if ((type.TryInteger != null)) {
              // The instruction is appended through the context's current IR builder, so it lands
              // wherever that builder is positioned.
              IntPtr builder = m.IRBuilder.LLVM;
              IntPtr v = value.LLVM;
              // The string passed to BuildNeg only names the resulting LLVM value in the IR text;
              // it does not change the operation.
              return new FSharpOption<Constructs.IRValue>(new Constructs.IRValue(LLVMInterop.BuildNeg.Value.Invoke(builder, v, "ptr_to_int"), type));
            } else {
              if ((type.TryFloatingPoint != null)) {
                IntPtr builder_1 = m.IRBuilder.LLVM;
                IntPtr v_1 = value.LLVM;
                return new FSharpOption<Constructs.IRValue>(new Constructs.IRValue(LLVMInterop.BuildFNeg.Value.Invoke(builder_1, v_1, "ptr_to_fp"), type));
              } else {
                return null;
              }
            }
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class IntegerBitsInlineAsmBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Emits PTX bfind inline assembly for one integer argument. Only 64-bit and 32-bit integers
      /// are handled; other widths such as 8 or 16 bits, and non-integer arguments, return None.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue arg = _arg1.HeadOrDefault;
            Constructs.IRType type = arg.Type;
            if ((type.TryInteger != null)) {
              // funType takes the argument's IR type as its return type and also as its
              // one-element parameter list, so the asm maps a value of that type to a value of the
              // same type.
              Constructs.IRType funType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(m, type, FSharpList<Constructs.IRType>.Cons(type, FSharpList<Constructs.IRType>.Empty));
              int bits = type.Integer.Bits;
              // The outer switch handles 64 and the nested switch handles 32; any other width
              // reaches the inner default.
              switch (bits) {
                case 64:
                  // PTX bfind returns the bit position of the most significant set bit. The "l"
                  // constraint binds the argument as a 64-bit register and "r" as a 32-bit one.
                  // The result is built with funType, so it has the argument's IR type.
                  // bfind always writes a 32-bit result, so it is widened to 64 bits inside the asm.
                  return new FSharpOption<Constructs.IRValue>(Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(m, funType, "{ .reg .u32 t; bfind.u64 t,$1; cvt.s64.s32 $0,t; }", "=l,l", FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty), null, null));
                default:
                  switch (bits) {
                    case 32:
                      // At 32 bits, bfind writes directly into the 32-bit output, so no conversion
                      // is needed. "=r" marks $0 as the output register and "r" binds $1 to arg.
                      return new FSharpOption<Constructs.IRValue>(Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(m, funType, "bfind.u32 $0,$1;", "=r,r", FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty), null, null));
                    default:
                      return null;
                  }
              }
            } else {
              return null;
            }
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class BitwiseNotCallBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Applies LLVM not to the single argument and keeps its IR type. Unlike negation, there is
      /// no integer check, so the argument goes to BuildNot whatever its type. For an 8-bit 0x0F
      /// the result is 0xF0.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue arg = _arg1.HeadOrDefault;
            IntPtr builder = m.IRBuilder.LLVM;
            IntPtr v = arg.LLVM;
            return new FSharpOption<Constructs.IRValue>(new Constructs.IRValue(LLVMInterop.BuildNot.Value.Invoke(builder, v, "popcount"), arg.Type));
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class FirstUnaryTypedBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Converts a single argument to the IR type of minfo's return type through ConvertToNumeric,
      /// with None as the last argument. The helper's option is returned as is, so the helper can
      /// also decline.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        // The return type is mapped before the receiver and argument checks, so it is built even
        // for calls that are then declined.
        Constructs.IRType retType = Builders.IRTypeBuilder.Instance.Build(m, minfo.ReturnType);
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue array = _arg1.HeadOrDefault;
            return Overrides.CustomCallBuilders.ConvertToNumeric(m, retType, array, null);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class SecondUnaryTypedBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Behaves like FirstUnaryTypedBuilder, including mapping the return type first, except that
      /// the conversion goes through ConvertToSingle.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        Constructs.IRType retType = Builders.IRTypeBuilder.Instance.Build(m, minfo.ReturnType);
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue array = _arg1.HeadOrDefault;
            return Overrides.CustomCallBuilders.ConvertToSingle(m, retType, array, null);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ThirdUnaryTypedBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Behaves like FirstUnaryTypedBuilder, including mapping the return type first, except that
      /// the conversion goes through ConvertToDouble.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        Constructs.IRType retType = Builders.IRTypeBuilder.Instance.Build(m, minfo.ReturnType);
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue array = _arg1.HeadOrDefault;
            return Overrides.CustomCallBuilders.ConvertToDouble(m, retType, array, null);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ForwardArgAltCallBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Same behaviour as ForwardArgCallBuilder: with no receiver and exactly one argument, it
      /// returns that argument unchanged; otherwise it returns None.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue value = _arg1.HeadOrDefault;
            return new FSharpOption<Constructs.IRValue>(value);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ForwardArgOtherCallBuilder : Builders.ICustomCallBuilder {
      
      /// <summary>
      /// Also returns the single argument unchanged under the same no-receiver, one-argument check,
      /// so it emits no IR of its own.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext m, FSharpOption<Constructs.IRValue> _, MethodInfo minfo, FSharpList<Constructs.IRValue> args) {
        if ((_ == null ? !(args.TailOrNull == null) : false)) {
          FSharpList<Constructs.IRValue> _arg1 = args;
          if ((_arg1.TailOrNull.TailOrNull == null)) {
            Constructs.IRValue value = _arg1.HeadOrDefault;
            return new FSharpOption<Constructs.IRValue>(value);
          } else {
            return null;
          }
        } else {
          return null;
        }
      }
    }
  }
}

}
