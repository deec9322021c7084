/*
 * Exposes the constant builders for primitive types, strings and tuples, each primitive one paired
 * with the .NET type it serves. It also turns a tuple object into a list of IR field values by
 * walking the field layout of its IR struct type. Tuples whose layout has seven fields are split:
 * the first six fields are read directly and the seventh is expanded recursively from the tuple's
 * Item7 value.
 */
namespace Alea {

  using System;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using static Alea.Builders;
  using static Alea.Constructs;

  public static partial class Overrides {
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CustomConstantBuilders {
      /// <summary>
      /// Each of these properties returns a stored pair of a .NET type and the builder for
      /// constants of that type; the backing fields are static, so every read gives the same pair.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> Unit {
        get {
          return unitBuilder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> Bool {
        get {
          return boolBuilder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> SInt8 {
        get {
          return sint8Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> UInt8 {
        get {
          return uint8Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> SInt16 {
        get {
          return sint16Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> UInt16 {
        get {
          return uint16Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> SInt32 {
        get {
          return sint32Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> UInt32 {
        get {
          return uint32Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> SInt64 {
        get {
          return sint64Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> UInt64 {
        get {
          return uint64Builder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> Single {
        get {
          return singleBuilder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> Double {
        get {
          return doubleBuilder;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<Type, ICustomConstantBuilder> String {
        get {
          return stringBuilder;
        }
      }

      /// <summary>
      /// Unlike the primitive entries, the tuple builder is not paired with a type.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Value)]
      public static ICustomConstantBuilder TupleBuilder {
        get {
          return tupleBuilder;
        }
      }

      /// <summary>
      /// Reads the struct fields of tupleType's layout and maps each to an IR value taken from the
      /// tuple object. The result's order follows the field order of the layout.
      /// </summary>
      internal static FSharpList<IRValue> tupleFieldValues(IRModuleBuildingContext ctx, IRType tupleType, object tuple) {
        FSharpList<IRStructFieldInfo> s = ListModule.OfArray<IRStructFieldInfo>(IRTypeModule.fields(IRTypeModule.layout(tupleType)));
        // An empty field list falls through to the exception at the end.
        if (s.TailOrNull != null) {
          var tail1 = s;
          if (tail1.TailOrNull.TailOrNull != null) {
            var tail2 = tail1.TailOrNull;
            if (tail2.TailOrNull.TailOrNull != null) {
              var tail3 = tail2.TailOrNull;
              if (tail3.TailOrNull.TailOrNull != null) {
                var tail4 = tail3.TailOrNull;
                if (tail4.TailOrNull.TailOrNull != null) {
                  var tail5 = tail4.TailOrNull;
                  if (tail5.TailOrNull.TailOrNull != null) {
                    var tail6 = tail5.TailOrNull;
                    if (tail6.TailOrNull.TailOrNull != null) {
                      var tail7 = tail6.TailOrNull;
                      // Reached only when the layout has exactly seven fields; eight or more fall
                      // through to the throw below.
                      if (tail7.TailOrNull.TailOrNull == null) {
                        var irStructFieldInfo = tail7.HeadOrDefault;
                        var irStructFieldInfo1 = tail6.HeadOrDefault;
                        var irStructFieldInfo2 = tail5.HeadOrDefault;
                        var irStructFieldInfo3 = tail4.HeadOrDefault;
                        var irStructFieldInfo4 = tail3.HeadOrDefault;
                        var irStructFieldInfo5 = tail2.HeadOrDefault;
                        var irStructFieldInfo6 = tail1.HeadOrDefault;
                        // The first six fields are built with LongTupleFieldBuilder. Then the
                        // seventh field's IR type and the value of the tuple's Item7 property are
                        // passed back into this method, and its results are appended after them.
                        return Operators.op_Append<IRValue>(ListModule.Map<IRStructFieldInfo, IRValue>(new LongTupleFieldBuilder(ctx, tuple), FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo6, FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo5, FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo4, FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo3, FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo2, FSharpList<IRStructFieldInfo>.Cons(irStructFieldInfo1, FSharpList<IRStructFieldInfo>.Cons(tail7.HeadOrDefault == irStructFieldInfo ? tail6.HeadOrDefault : tail6.HeadOrDefault, FSharpList<IRStructFieldInfo>.Empty).TailOrNull.IsEmpty ? FSharpList<IRStructFieldInfo>.Empty : FSharpList<IRStructFieldInfo>.Empty))))))), tupleFieldValues(ctx, irStructFieldInfo.typ, tuple.GetType().GetProperty("Item7").GetGetMethod().Invoke(tuple, new object[0])));
                      }
                      // A layout with eight or more fields is rejected.
                      throw new Exception("tupleAccessor");
                    }
                  }
                }
              }
            }
          }
          // A layout with one to six fields maps every field with TupleFieldBuilder, giving one IR
          // value per field.
          return ListModule.Map<IRStructFieldInfo, IRValue>(new TupleFieldBuilder(ctx, tuple), s);
        }
        throw new Exception("tupleAccessor");
      }
    }
  }
}
