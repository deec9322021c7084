/*
 * Supplies the small F# function objects that Constructs passes to higher-order calls when it
 * describes IR types. These include curried wrappers that take type-name and integer formatters
 * one argument at a time, identity and echo string functions, and projections over struct fields
 * and union cases. Struct layout is covered by several pieces. StructFieldOffsetCalculator
 * advances a shared offset cell field by field, and StructFieldSlotBuilder appends field and
 * padding slots to a shared list. IndexSlotPairFactory and FieldSlotToInfoMapper turn numbered
 * slots into field infos, and the two LLVM builders turn a slot array into an LLVM struct type.
 * DebugMemberTypeBuilder makes a debug-info member type from a field and its layout.
 * ExtractFieldNameAndType reads a field name from a quotation and throws when the quotation does
 * not read a field.
 */
using System;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Unit = Microsoft.FSharp.Core.Unit;

namespace Alea
{
  public static partial class Constructs
  {
    internal partial class ApplyIntToTypeNameClosure : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>
    {
      internal ApplyIntToTypeNameClosure(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> Invoke(int arg20)
      {
        // Applying Inner to the int gives a function that still waits for the IRType, so no name
        // is built at this step.
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> cloE = Inner.Invoke(arg20);
        return new global::Alea.Constructs.ForwardingTypeString2(cloE);
      }
    }

    /// <summary>
    /// Outer step of a function shaped int -&gt; int -&gt; IRType -&gt; string. It consumes the
    /// first int and hands the rest on to ApplyIntToTypeNameClosure, which consumes the second.
    /// </summary>
    [global::System.Serializable]
    internal class ApplyTwoIntsToTypeNameClosure : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> Inner;
      internal ApplyTwoIntsToTypeNameClosure(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> Invoke(int arg10)
      {
        // After the first int is applied, the remaining function is int -> IRType -> string. It is
        // wrapped so the next call goes through ApplyIntToTypeNameClosure.
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> cloF = Inner.Invoke(arg10);
        return new global::Alea.Constructs.ApplyIntToTypeNameClosure(cloF);
      }
    }

    /// <summary>
    /// Returns its string argument unchanged, so it can stand wherever a string -&gt; string
    /// formatter is required.
    /// </summary>
    [global::System.Serializable]
    internal class Array2DColumnMajorFormatter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal Array2DColumnMajorFormatter()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Last link of the wrapper chain: it applies the stored IRType -&gt; string function to the
    /// type and returns the name it produces.
    /// </summary>
    [global::System.Serializable]
    internal class TypeNameFuncUnwrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> Inner;
      internal TypeNameFuncUnwrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> inner)
      {
        Inner = inner;
      }
      public override string Invoke(global::Alea.Constructs.IRType arg30)
      {
        return Inner.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of a second curried chain. It applies one int to Inner and wraps the resulting
    /// IRType -&gt; string function in TypeNameFuncUnwrapper.
    /// </summary>
    [global::System.Serializable]
    internal class ApplyIntToTypeNameWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> Inner;
      internal ApplyIntToTypeNameWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> Invoke(int arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string> cloE = Inner.Invoke(arg20);
        return new global::Alea.Constructs.TypeNameFuncUnwrapper(cloE);
      }
    }

    /// <summary>
    /// Outer link of the second chain, for int -&gt; int -&gt; IRType -&gt; string. A call sequence
    /// Invoke(a), then Invoke(b), then Invoke(type) passes through this class,
    /// ApplyIntToTypeNameWrapper and TypeNameFuncUnwrapper before Inner yields the string.
    /// </summary>
    [global::System.Serializable]
    internal class ApplyTwoIntsToTypeNameWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> Inner;
      internal ApplyTwoIntsToTypeNameWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> Invoke(int arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> cloF = Inner.Invoke(arg10);
        return new global::Alea.Constructs.ApplyIntToTypeNameWrapper(cloF);
      }
    }

    /// <summary>
    /// Maps a (name, IR type) pair to that type's static info. The name in the first item is read
    /// but plays no part in the result.
    /// </summary>
    [global::System.Serializable]
    internal class TypeStaticInfoSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Alea.Constructs.IRType>, global::Alea.Constructs.IRTypeStaticInfo>
    {
      internal TypeStaticInfoSelector()
      {
      }
      public override global::Alea.Constructs.IRTypeStaticInfo Invoke(global::System.Tuple<string, global::Alea.Constructs.IRType> tupledArg)
      {
        string _arg8 = tupledArg.Item1;
        global::Alea.Constructs.IRType it = tupledArg.Item2;
        return it.StaticInfo;
      }
    }

    /// <summary>
    /// Returns its argument through Operators.Identity, so the result equals the input.
    /// </summary>
    [global::System.Serializable]
    internal class NameIdentityFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal NameIdentityFunc()
      {
      }
      public override string Invoke(string x)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x);
      }
    }

    /// <summary>
    /// Same identity behaviour as NameIdentityFunc: the result is the input string.
    /// </summary>
    [global::System.Serializable]
    internal class TypeNameIdentityFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal TypeNameIdentityFunc()
      {
      }
      public override string Invoke(string x_1)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_1);
      }
    }

    /// <summary>
    /// Returns the input string as it is.
    /// </summary>
    [global::System.Serializable]
    internal class NameEchoFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal NameEchoFunc()
      {
      }
      public override string Invoke(string x_2)
      {
        return x_2;
      }
    }

    /// <summary>
    /// Returns the input string as it is.
    /// </summary>
    [global::System.Serializable]
    internal class LabelEchoFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal LabelEchoFunc()
      {
      }
      public override string Invoke(string x_3)
      {
        return x_3;
      }
    }

    /// <summary>
    /// Returns its argument through Operators.Identity; nothing is reformatted despite the class
    /// name.
    /// </summary>
    [global::System.Serializable]
    internal class FieldTypeFormatter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal FieldTypeFormatter()
      {
      }
      public override string Invoke(string x_4)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_4);
      }
    }

    /// <summary>
    /// Identity over strings through Operators.Identity.
    /// </summary>
    [global::System.Serializable]
    internal class FieldNameIdentityFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal FieldNameIdentityFunc()
      {
      }
      public override string Invoke(string x_5)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_5);
      }
    }

    /// <summary>
    /// Identity over strings through Operators.Identity; the input comes back unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class StructTypeFormatter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal StructTypeFormatter()
      {
      }
      public override string Invoke(string x_6)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_6);
      }
    }

    /// <summary>
    /// Two-argument closure that builds a debug-info member type for one struct field. It captures
    /// the debug builder, the type-build helper and the file handle that every member it creates
    /// refers to.
    /// </summary>
    [global::System.Serializable]
    internal class DebugMemberTypeBuilder : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.Constructs.IRStructFieldInfo, global::Alea.Constructs.IRStructFieldLayout, nint>
    {
      /// <summary>
      /// Builder whose LLVM handle is passed to the member-type call and which is also used to
      /// build the field's own debug type.
      /// </summary>
      public global::Alea.Constructs.DIBuilder diBuilder;
      /// <summary>
      /// Helper passed along when the field type's debug type is obtained.
      /// </summary>
      public global::Alea.Constructs.DITypeBuildHelper diHelper;
      /// <summary>
      /// File handle recorded on each member type this closure creates.
      /// </summary>
      public nint @file;
      internal DebugMemberTypeBuilder(global::Alea.Constructs.DIBuilder builder, global::Alea.Constructs.DITypeBuildHelper helper, nint fileHandle)
      {
        diBuilder = builder;
        diHelper = helper;
        @file = fileHandle;
      }
      public override nint Invoke(global::Alea.Constructs.IRStructFieldInfo info, global::Alea.Constructs.IRStructFieldLayout layout)
      {
        // The member takes its name from the field info's name2.
        string name = info.name2;
        // Size, alignment and offset are taken from the layout's byte values and converted to
        // bits.
        ulong num = (ulong)(layout.SizeBytes * 8);
        // Debug info measures in bits. For example, 4 bytes of alignment become 32 bits and an
        // offset of 12 bytes becomes 96 bits.
        ulong alignInBits = (ulong)(layout.AlignmentBytes * 8);
        ulong offsetInBits = (ulong)(layout.OffsetBytes * 8);
        // The field's own debug type is obtained from its IR type with the same builder and
        // helper, so nested types share the builder.
        nint debugType = info.fieldType.GetOrCreateDIType(diBuilder, diHelper);
        // The call passes a zero handle as the scope, zero for the line and the flags, the name
        // and the file, the bit size, alignment and offset, and the field's debug type. The result
        // is the new member's handle.
        return LLVMInterop.DIBuilderCreateMemberType.Value.Invoke(diBuilder.LLVM, (nint)(0.0 * 0), name, @file, 0, num, alignInBits, offsetInBits, 0, debugType);
      }
    }

    /// <summary>
    /// Adds two ints. As an OptimizedClosures function it can take both arguments in one Invoke
    /// instead of two curried calls.
    /// </summary>
    [global::System.Serializable]
    internal class IntSumFunc : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, int>
    {
      internal IntSumFunc()
      {
      }
      public override int Invoke(int x, int y)
      {
        return x + y;
      }
    }

    /// <summary>
    /// Projects a struct field info to its CLR field index.
    /// </summary>
    [global::System.Serializable]
    internal class FieldInfoIndexSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRStructFieldInfo, int>
    {
      internal FieldInfoIndexSelector()
      {
      }
      public override int Invoke(global::Alea.Constructs.IRStructFieldInfo fieldInfo)
      {
        return fieldInfo.clrIndex;
      }
    }

    /// <summary>
    /// Turns an (IR field index, slot) pair into field info. Field slots give Some info, and any
    /// other slot gives None, which is null in the F# option representation.
    /// </summary>
    [global::System.Serializable]
    internal class FieldSlotToInfoMapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Alea.Constructs.IRStructFieldSlot>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRStructFieldInfo>>
    {
      internal FieldSlotToInfoMapper()
      {
      }
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRStructFieldInfo> Invoke(global::System.Tuple<int, global::Alea.Constructs.IRStructFieldSlot> tupledArg)
      {
        int _arg4 = tupledArg.Item1;
        global::Alea.Constructs.IRStructFieldSlot it = tupledArg.Item2;
        // Only Field slots carry a CLR index, name and type; padding and other slots have none to
        // report.
        if (it is global::Alea.Constructs.IRStructFieldSlot.Field)
        {
          global::Alea.Constructs.IRStructFieldSlot.Field _arg1 = (global::Alea.Constructs.IRStructFieldSlot.Field) it;
          global::Alea.Constructs.IRType irFieldType = _arg1.item3;
          string fieldName = _arg1.item2;
          int clrIndex = _arg1.item1;
          // The CLR index comes from the slot, while the IR index comes from the pair's first
          // item. The two can differ once padding slots take IR positions.
          return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRStructFieldInfo>.Some(new global::Alea.Constructs.IRStructFieldInfo(clrIndex, _arg4, fieldName, irFieldType));
        }
        else
        {
          // Null is F# None, so the slot is dropped by an option-filtering map.
          return null;
        }
      }
    }

    /// <summary>
    /// Pairs an IR field index with its slot, giving the tuple shape that FieldSlotToInfoMapper
    /// takes.
    /// </summary>
    [global::System.Serializable]
    internal class IndexSlotPairFactory : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Alea.Constructs.IRStructFieldSlot, global::System.Tuple<int, global::Alea.Constructs.IRStructFieldSlot>>
    {
      internal IndexSlotPairFactory()
      {
      }
      public override global::System.Tuple<int, global::Alea.Constructs.IRStructFieldSlot> Invoke(int irFieldIndex, global::Alea.Constructs.IRStructFieldSlot slot)
      {
        return new global::System.Tuple<int, global::Alea.Constructs.IRStructFieldSlot>(irFieldIndex, slot);
      }
    }

    /// <summary>
    /// Builds the LLVM struct type for an IR struct in a given LLVM context from the struct's full
    /// fieldSlots array, packed or not as the struct says.
    /// </summary>
    [global::System.Serializable]
    internal class StructLlvmTypeBuilder : global::Microsoft.FSharp.Core.FSharpFunc<nint, nint>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Constructs.IRStructType @this;
      internal StructLlvmTypeBuilder(global::Alea.Constructs.IRStructType structType)
      {
        @this = structType;
      }
      public override nint Invoke(nint llvmContext)
      {
        nint[] _result = null;
        global::Alea.Constructs.IRStructFieldSlot[] _arg1 = @this.fieldSlots;
        // The null check and the ArgumentNullException named "array" follow Array.map's behaviour
        // on a null array.
        if (_arg1 != null)
        {
        }
        else
        {
          throw new ArgumentNullException("array");
        }
        int _arg2 = _arg1.Length;
        // One LLVM type handle per slot, in slot order, so element positions in the LLVM struct
        // match slot positions.
        nint[] _result_1 = new nint[_arg2];
        int _n173 = 0;
        int _m173 = _arg2 - 1;
        // With an empty slot array the upper bound is -1, the loop body never runs and the struct
        // is built with no elements.
        if (_m173 >= _n173)
        {
          do
          {
            // Each slot is resolved to its LLVM type through ResolveFieldSlotStorage. For example,
            // 3 slots give indices 0 to 2 and the loop stops when the counter reaches 3.
            _result_1[_n173] = global::Alea.Constructs.ResolveFieldSlotStorage(llvmContext, _arg1[_n173]);
            _n173 = _n173 + 1;
          }
          while (_n173 != _m173 + 1);
        }
        _result = _result_1;
        nint llvmContext_1 = llvmContext;
        nint[] fieldTypesDebug = _result;
        int packed;
        // LLVM takes packing as an int flag: 0 for the default layout and 1 for packed.
        if (!@this.packed)
        {
          packed = 0;
        }
        else
        {
          packed = 1;
        }
        return LLVMInterop.LLVMStructTypeInContextEx(llvmContext_1, fieldTypesDebug, packed);
      }
    }

    /// <summary>
    /// Same construction as StructLlvmTypeBuilder, but over fieldSlotsWithoutTailPadding and with
    /// ResolveFieldSlotLLVM resolving each slot. The resulting LLVM struct can therefore lack
    /// trailing padding slots.
    /// </summary>
    [global::System.Serializable]
    internal class TaillessStructLlvmTypeBuilder : global::Microsoft.FSharp.Core.FSharpFunc<nint, nint>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Constructs.IRStructType @this;
      internal TaillessStructLlvmTypeBuilder(global::Alea.Constructs.IRStructType structType)
      {
        @this = structType;
      }
      public override nint Invoke(nint llvmContext)
      {
        nint[] _result = null;
        // A null slot array is rejected with the same ArgumentNullException named "array" that
        // Array.map raises.
        global::Alea.Constructs.IRStructFieldSlot[] _arg1 = @this.fieldSlotsWithoutTailPadding;
        if (_arg1 != null)
        {
        }
        else
        {
          throw new ArgumentNullException("array");
        }
        int _arg2 = _arg1.Length;
        nint[] _result_1 = new nint[_arg2];
        int _n175 = 0;
        // An empty slot array makes this bound -1, so the loop is skipped and an element-less
        // struct is built.
        int _m175 = _arg2 - 1;
        if (_m175 >= _n175)
        {
          do
          {
            // Each element type is resolved with ResolveFieldSlotLLVM, not the storage resolver
            // the full builder uses.
            _result_1[_n175] = global::Alea.Constructs.ResolveFieldSlotLLVM(llvmContext, _arg1[_n175]);
            _n175 = _n175 + 1;
          }
          while (_n175 != _m175 + 1);
        }
        _result = _result_1;
        nint llvmContext_1 = llvmContext;
        nint[] fieldTypesDebug = _result;
        int packed;
        // The packed flag is passed as 0 or 1, as in the full builder.
        if (!@this.packed)
        {
          packed = 0;
        }
        else
        {
          packed = 1;
        }
        return LLVMInterop.LLVMStructTypeInContextEx(llvmContext_1, fieldTypesDebug, packed);
      }
    }

    /// <summary>
    /// The name of a field given as a quotation that reads it (a property or a field), paired with
    /// its IR type; any other quotation is reported.
    /// </summary>
    internal static global::System.Tuple<string, global::Alea.Constructs.IRType> ExtractFieldNameAndType(global::Microsoft.FSharp.Quotations.FSharpExpr expr, global::Alea.Constructs.IRType irType)
    {
      // PropertyGetPattern yields an F# option; a null result is None, meaning the quotation is
      // not a property read.
      var propertyGet = global::Microsoft.FSharp.Quotations.PatternsModule.PropertyGetPattern(expr);
      if (propertyGet != null)
        return new global::System.Tuple<string, global::Alea.Constructs.IRType>(propertyGet.Value.Item2.Name, irType);
      // Field reads are tried only after property reads.
      var fieldGet = global::Microsoft.FSharp.Quotations.PatternsModule.FieldGetPattern(expr);
      if (fieldGet != null)
        return new global::System.Tuple<string, global::Alea.Constructs.IRType>(fieldGet.Value.Item2.Name, irType);
      // Formats "Not a field: %A" with the quotation and passes the text to
      // StringToNameTypePairFunc, which throws it as an Exception. This path never returns a pair.
      return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::System.Tuple<string, global::Alea.Constructs.IRType>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::System.Tuple<string, global::Alea.Constructs.IRType>>>(new global::Alea.Constructs.StringToNameTypePairFunc(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::System.Tuple<string, global::Alea.Constructs.IRType>>, global::Microsoft.FSharp.Core.Unit, string, global::System.Tuple<string, global::Alea.Constructs.IRType>, global::Microsoft.FSharp.Quotations.FSharpExpr>("Not a field: %A")).Invoke(expr);
    }

    /// <summary>
    /// Continuation for the failure message in ExtractFieldNameAndType. Its return type matches the
    /// method's result, but it always throws an Exception carrying the message.
    /// </summary>
    [global::System.Serializable]
    internal class StringToNameTypePairFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Tuple<string, global::Alea.Constructs.IRType>>
    {
      internal StringToNameTypePairFunc()
      {
      }
      public override global::System.Tuple<string, global::Alea.Constructs.IRType> Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Identity continuation for string formatting: the formatted text is returned as it is.
    /// </summary>
    [global::System.Serializable]
    internal class OperatorIdentityStringFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal OperatorIdentityStringFunc()
      {
      }
      public override string Invoke(string x_7)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_7);
      }
    }

    /// <summary>
    /// Names an unnamed field by its position, pairing "f" followed by the index with the field's
    /// IR type. For example, index 3 gives ("f3", type).
    /// </summary>
    [global::System.Serializable]
    internal class FormatIndexedNameTypePair : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Alea.Constructs.IRType, global::System.Tuple<string, global::Alea.Constructs.IRType>>
    {
      internal FormatIndexedNameTypePair()
      {
      }
      public override global::System.Tuple<string, global::Alea.Constructs.IRType> Invoke(int i, global::Alea.Constructs.IRType irFieldType)
      {
        // The "f%d" format is completed with OperatorIdentityStringFunc, so the formatted string
        // itself becomes the name.
        return new global::System.Tuple<string, global::Alea.Constructs.IRType>(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>(new global::Alea.Constructs.OperatorIdentityStringFunc(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, string>, global::Microsoft.FSharp.Core.Unit, string, string, int>("f%d")).Invoke(i), irFieldType);
      }
    }

    /// <summary>
    /// Returns its string argument unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class IdentityFormatter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal IdentityFormatter()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    [global::System.Serializable]
    internal class FormatIntFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
      internal FormatIntFunc(global::Microsoft.FSharp.Core.FSharpFunc<int, string> inner)
      {
        Inner = inner;
      }
      public override string Invoke(int arg50)
      {
        return Inner.Invoke(arg50);
      }
    }

    /// <summary>
    /// Applies the fourth of five ints and wraps what remains, an int -&gt; string function, in
    /// FormatIntFunc.
    /// </summary>
    [global::System.Serializable]
    internal class FormatIntIntFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;
      internal FormatIntIntFunc(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg40)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<int, string> cloC = Inner.Invoke(arg40);
        return new global::Alea.Constructs.FormatIntFunc(cloC);
      }
    }

    /// <summary>
    /// Applies the third of five ints and wraps the remaining int -&gt; int -&gt; string function
    /// in FormatIntIntFunc.
    /// </summary>
    [global::System.Serializable]
    internal class ThreeIntFormatWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> Inner;
      internal ThreeIntFormatWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(int arg30)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> cloD = Inner.Invoke(arg30);
        return new global::Alea.Constructs.FormatIntIntFunc(cloD);
      }
    }

    /// <summary>
    /// Applies the second of five ints and passes the rest to ThreeIntFormatWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class FourArgFormatWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> Inner;
      internal FourArgFormatWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> Invoke(int arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> cloE = Inner.Invoke(arg20);
        return new global::Alea.Constructs.ThreeIntFormatWrapper(cloE);
      }
    }

    /// <summary>
    /// Outer link for a formatter shaped int -&gt; int -&gt; int -&gt; int -&gt; int -&gt; string.
    /// Each Invoke applies one int and wraps the remainder, descending through
    /// FourArgFormatWrapper, ThreeIntFormatWrapper, FormatIntIntFunc and FormatIntFunc until the
    /// fifth int produces the string.
    /// </summary>
    [global::System.Serializable]
    internal class FieldLayoutFormatter : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> Inner;
      internal FieldLayoutFormatter(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> inner)
      {
        Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> Invoke(int arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> cloF = Inner.Invoke(arg10);
        return new global::Alea.Constructs.FourArgFormatWrapper(cloF);
      }
    }

    /// <summary>
    /// Computes each field's byte offset in turn, keeping the running offset in a shared reference
    /// cell that persists between calls. The cell must start at the struct's first offset, and
    /// fields must be visited in index order.
    /// </summary>
    [global::System.Serializable]
    internal class StructFieldOffsetCalculator : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Alea.Constructs.IRType, int>
    {
      /// <summary>
      /// Size in bytes of each field, indexed by field position.
      /// </summary>
      public int[] fieldSizes;
      /// <summary>
      /// Alignment that the position after field i is rounded up to, indexed like fieldSizes.
      /// </summary>
      public int[] nextFieldAlignments;
      /// <summary>
      /// Running offset shared with the caller. Each call moves it past the current field and its
      /// trailing alignment.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<int> currentOffset;
      internal StructFieldOffsetCalculator(int[] sizes, int[] alignments, global::Microsoft.FSharp.Core.FSharpRef<int> offset)
      {
        fieldSizes = sizes;
        nextFieldAlignments = alignments;
        currentOffset = offset;
      }
      /// <summary>
      /// Returns the offset at which field i starts, which is the cell's value before this call.
      /// The IR type argument does not enter the computation.
      /// </summary>
      public override int Invoke(int i, global::Alea.Constructs.IRType irType)
      {
        int _arg3 = global::Microsoft.FSharp.Core.Operators.op_Dereference<int>(currentOffset);
        // End of field i before any rounding.
        int _arg2 = _arg3 + fieldSizes[i];
        int _arg1 = nextFieldAlignments[i];
        int _result;
        // When the alignment is a power of two, the rounding uses a mask; any other alignment uses
        // the remainder.
        if ((_arg1 & _arg1 - 1) == 0)
        {
          // Example: with end 10 and alignment 8, (10 + 7) & ~7 is 16. With end 16 the result
          // stays 16.
          _result = _arg2 + _arg1 - 1 & ~(_arg1 - 1);
        }
        else
        {
          // Example for a non-power-of-two alignment: end 10 with alignment 12 leaves remainder
          // 10, so 2 is added to reach 12. An exact multiple is kept as it is.
          if (_arg2 % _arg1 == 0)
          {
            _result = _arg2;
          }
          else
          {
            _result = _arg2 + (_arg1 - _arg2 % _arg1);
          }
        }
        // The rounded end becomes the start offset for the next field.
        global::Microsoft.FSharp.Core.Operators.op_ColonEquals<int>(currentOffset, _result);
        return _arg3;
      }
    }

    /// <summary>
    /// Adds two ints in a single two-argument Invoke.
    /// </summary>
    [global::System.Serializable]
    internal class IntAddFunc : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, int>
    {
      internal IntAddFunc()
      {
      }
      public override int Invoke(int x, int y)
      {
        return x + y;
      }
    }

    /// <summary>
    /// Appends the slot sequence for one CLR field to a shared list: optional leading padding, the
    /// field itself, then optional explicit padding. Calling it in field order builds the struct's
    /// full slot list.
    /// </summary>
    [global::System.Serializable]
    internal class StructFieldSlotBuilder : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, string, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Constructs.IRStructType @this;
      /// <summary>
      /// List owned by the caller. Slots are only appended to it, so their order follows the order
      /// of the calls.
      /// </summary>
      public global::System.Collections.Generic.List<global::Alea.Constructs.IRStructFieldSlot> slots;
      internal StructFieldSlotBuilder(global::Alea.Constructs.IRStructType structType, global::System.Collections.Generic.List<global::Alea.Constructs.IRStructFieldSlot> slotList)
      {
        @this = structType;
        slots = slotList;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(int clrIdx, string name)
      {
        // Layout of this field, looked up by its CLR index in the struct's fieldLayouts.
        global::Alea.Constructs.IRStructFieldLayout _arg2 = @this.fieldLayouts[clrIdx];
        bool test;
        // Leading padding is added only for the first field. The test is true when field 0 does
        // not start at offset 0.
        if (clrIdx == 0)
        {
          test = (_arg2.OffsetBytes == 0 ? 1 : 0) == 0;
        }
        else
        {
          test = false;
        }
        if (test)
        {
          // Example: if field 0 starts at byte 4, a padding slot of 4 bytes goes in ahead of it so
          // the first field lands at its offset.
          slots.Add(global::Alea.Constructs.IRStructFieldSlot.NewPadding(_arg2.OffsetBytes));
        }
        // The field slot records the CLR index, the name and the IR type taken from fieldTypes at
        // the same index.
        slots.Add(global::Alea.Constructs.IRStructFieldSlot.NewField(clrIdx, name, @this.fieldTypes[clrIdx]));
        // An explicit padding slot is added only when the field's padding differs from its natural
        // padding. Otherwise the gap is left to the default layout.
        if (_arg2.PaddingBytes != _arg2.NaturalPaddingBytes)
        {
          slots.Add(global::Alea.Constructs.IRStructFieldSlot.NewPadding(_arg2.PaddingBytes));
          // Null is F# unit, so this closure's result carries no value.
          return null;
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Returns its argument through Operators.Identity.
    /// </summary>
    [global::System.Serializable]
    internal class FieldNameKeyFormatter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal FieldNameKeyFormatter()
      {
      }
      public override string Invoke(string x_13)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_13);
      }
    }

    /// <summary>
    /// Returns its argument through Operators.Identity.
    /// </summary>
    [global::System.Serializable]
    internal class CaseNameIdentityFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal CaseNameIdentityFunc()
      {
      }
      public override string Invoke(string x_14)
      {
        return global::Microsoft.FSharp.Core.Operators.Identity(x_14);
      }
    }

    /// <summary>
    /// Returns the input string unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class StructNameEchoFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal StructNameEchoFunc()
      {
      }
      public override string Invoke(string x_15)
      {
        return x_15;
      }
    }

    /// <summary>
    /// Keeps only union-case fields whose IR type has a size.
    /// </summary>
    [global::System.Serializable]
    internal class CaseFieldFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.DUCaseFieldInfo, bool>
    {
      internal CaseFieldFilter()
      {
      }
      public override bool Invoke(global::Alea.Constructs.DUCaseFieldInfo fieldInfo)
      {
        return fieldInfo.fieldType.HasSize;
      }
    }

    /// <summary>
    /// Keys a union case by its tag number from the union case info.
    /// </summary>
    [global::System.Serializable]
    internal class CaseTagPairFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.DUCaseInfo, global::System.Tuple<int, global::Alea.Constructs.DUCaseInfo>>
    {
      internal CaseTagPairFactory()
      {
      }
      public override global::System.Tuple<int, global::Alea.Constructs.DUCaseInfo> Invoke(global::Alea.Constructs.DUCaseInfo caseInfo)
      {
        return new global::System.Tuple<int, global::Alea.Constructs.DUCaseInfo>(caseInfo.unionCaseInfo.Tag, caseInfo);
      }
    }

    /// <summary>
    /// Keys a union case by its case name.
    /// </summary>
    [global::System.Serializable]
    internal class CaseNamePairFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.DUCaseInfo, global::System.Tuple<string, global::Alea.Constructs.DUCaseInfo>>
    {
      internal CaseNamePairFactory()
      {
      }
      public override global::System.Tuple<string, global::Alea.Constructs.DUCaseInfo> Invoke(global::Alea.Constructs.DUCaseInfo caseInfo)
      {
        return new global::System.Tuple<string, global::Alea.Constructs.DUCaseInfo>(caseInfo.unionCaseInfo.Name, caseInfo);
      }
    }

    /// <summary>
    /// Builds a union field info from a field name and its IR type.
    /// </summary>
    [global::System.Serializable]
    internal class UnionFieldInfoFactory : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, global::Alea.Constructs.IRType, global::Alea.Constructs.IRUnionFieldInfo>
    {
      internal UnionFieldInfoFactory()
      {
      }
      public override global::Alea.Constructs.IRUnionFieldInfo Invoke(string fieldName, global::Alea.Constructs.IRType fieldType)
      {
        return new global::Alea.Constructs.IRUnionFieldInfo(fieldName, fieldType);
      }
    }

    /// <summary>
    /// Failure continuation whose return type is an (IRType, int) pair. Operators.FailWith throws
    /// an exception carrying the message, so this never returns a pair.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithTypeIntTupleFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Tuple<global::Alea.Constructs.IRType, int>>
    {
      internal FailWithTypeIntTupleFunc()
      {
      }
      public override global::System.Tuple<global::Alea.Constructs.IRType, int> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::System.Tuple<global::Alea.Constructs.IRType, int>>(message);
      }
    }

    [global::System.Serializable]
    internal partial class IRTypeThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.Constructs.IRType>
    {
      /// <summary>
      /// IR context captured when the thunk is created and kept for the point when it is invoked
      /// with unit to give an IR type.
      /// </summary>
      public global::Alea.Constructs.IRContext irContext;
      internal IRTypeThunk(global::Alea.Constructs.IRContext context)
      {
        irContext = context;
      }
    }
  }
}
