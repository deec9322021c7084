/*
 * Four custom call builders turn a static call on a single floating-point IR value into IR. Each
 * one splices that value into a stored F# quotation and hands the quotation to the shared
 * IRInstructionBuilder. Each Build first checks the call's shape: no instance, exactly one
 * argument, and an argument type that is floating point. Any other shape yields null, which F#
 * reads as None. The argument's floating-point kind is compared with a tag read from embedded data
 * to choose between two quotations, one resolved against float and one against double. The four
 * classes share this structure and differ only in the embedded-data offsets they read.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Alea;
using Licensing;
namespace Alea
{
  public static partial class Overrides
  { 
    public static partial class CustomCallBuilders
    {
      /// <summary>
      /// Has no fields, so any instance gives the same result for the same inputs and can be reused
      /// across calls.
      /// </summary>
      internal sealed class SinglePrecisionCallBuilder : Builders.ICustomCallBuilder
{
/// <summary>
/// Returns Some IR value when the call matches, otherwise null (None). context is handed unchanged
/// to BuildExpr.
/// </summary>
FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
{
// A null instance option means the call has no receiver. A non-null TailOrNull means the argument
// list is not empty, because an empty F# list has a null tail.
if (instance == null && (args.TailOrNull != null)) {
  {
    var argList = args;
    // Checks for exactly one argument. For [x] the tail is the empty list, whose own tail is null,
    // so the check passes. For [x; y] the tail is [y] and the check fails, falling through to
    // return null.
    if ((argList.TailOrNull.TailOrNull == null)) {
      var argument = argList.HeadOrDefault;
      var width = argument.Type;
      // TryFloatingPoint must be non-null before FloatingPoint is read below. An argument of any
      // non-floating-point type returns null.
      if ((width.TryFloatingPoint != null)) {
        Builders.IRInstructionBuilder builder;
        FSharpExpr quotation;
        // Only the kind whose tag equals this embedded value takes the float branch. Every other
        // floating-point kind falls through to the double branch, not just one particular kind.
        if (width.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(84883)) {
          builder = Builders.IRInstructionBuilder.Instance;
          // The type table lists the types the serialized quotation refers to by index. Its length
          // and slot indexes are read from embedded data, so each slot must agree with the indexes
          // encoded in the byte block.
          var singleTypes = new Type[EmbeddedData.ReadInt32(84887)];
          singleTypes[EmbeddedData.ReadInt32(84891)] = typeof(LibDevice);
          singleTypes[EmbeddedData.ReadInt32(84895)] = typeof(float);
          singleTypes[EmbeddedData.ReadInt32(84899)] = typeof(Tuple<, >);
          singleTypes[EmbeddedData.ReadInt32(84903)] = typeof(string);
          singleTypes[EmbeddedData.ReadInt32(84907)] = typeof(Tuple<, , , , >);
          singleTypes[EmbeddedData.ReadInt32(84911)] = typeof(int);
          // Passed to Deserialize40 as the splice-type array. Only its length comes from embedded
          // data, and no entries are assigned.
          var singleGenericArgs = new Type[EmbeddedData.ReadInt32(84915)];
          var singleSplices = new FSharpExpr[EmbeddedData.ReadInt32(84919)];
          // The call's argument expression fills the quotation's splice slot, so the stored
          // expression is instantiated around this particular value.
          singleSplices[EmbeddedData.ReadInt32(84923)] = argument.Properties3.Expr;
          // The buffer's length is read from embedded data, and CopyPackedBlock then fills it from
          // the block at the given offset.
          var singleData = new byte[EmbeddedData.ReadInt32(84927)];
          EmbeddedData.CopyPackedBlock(singleData, 84931);
          // Deserialize40 rebuilds the quotation from the bytes. It uses BuilderRegistry2 as the
          // qualifying type, the type table for referenced types, and the splice array for holes.
          quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), singleTypes, singleGenericArgs, singleSplices, singleData);
          // BuildExpr lowers the spliced quotation through the shared IRInstructionBuilder
          // instance. Wrapping the result in Some tells the caller the call was handled.
          return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
        }
        // Fallback branch: the same steps as above, but its type table puts double where the first
        // branch puts float. Every offset here points at a separate block of embedded data.
        builder = Builders.IRInstructionBuilder.Instance;
        var doubleTypes = new Type[EmbeddedData.ReadInt32(85380)];
        doubleTypes[EmbeddedData.ReadInt32(85384)] = typeof(LibDevice);
        doubleTypes[EmbeddedData.ReadInt32(85388)] = typeof(double);
        doubleTypes[EmbeddedData.ReadInt32(85392)] = typeof(Tuple<, >);
        doubleTypes[EmbeddedData.ReadInt32(85396)] = typeof(string);
        doubleTypes[EmbeddedData.ReadInt32(85400)] = typeof(Tuple<, , , , >);
        doubleTypes[EmbeddedData.ReadInt32(85404)] = typeof(int);
        var doubleGenericArgs = new Type[EmbeddedData.ReadInt32(85408)];
        var doubleSplices = new FSharpExpr[EmbeddedData.ReadInt32(85412)];
        doubleSplices[EmbeddedData.ReadInt32(85416)] = argument.Properties3.Expr;
        var doubleData = new byte[EmbeddedData.ReadInt32(85420)];
        EmbeddedData.CopyPackedBlock(doubleData, 85424);
        // Built and lowered the same way as the float branch, so once the argument is floating
        // point, one of the two branches always returns Some.
        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), doubleTypes, doubleGenericArgs, doubleSplices, doubleData);
        return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
      }
    }
  }
}
// Reached for any call that fails one of the shape checks.
return (null);
}
}

/// <summary>
/// Matches and lowers calls exactly like the builder above. Only the embedded-data offsets differ,
/// so its tag, type tables and quotation bytes come from its own region.
/// </summary>
internal sealed class HalfPrecisionCallBuilder : Builders.ICustomCallBuilder
{
FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
{
if (instance == null && (args.TailOrNull != null)) {
  {
    var argList = args;
    if ((argList.TailOrNull.TailOrNull == null)) {
      var argument = argList.HeadOrDefault;
      var width = argument.Type;
      if ((width.TryFloatingPoint != null)) {
        Builders.IRInstructionBuilder builder;
        FSharpExpr quotation;
        // This builder reads its own tag value, so which floating-point kind takes the float
        // branch is decided independently of the other builders.
        if (width.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(86857)) {
          builder = Builders.IRInstructionBuilder.Instance;
          var singleTypes = new Type[EmbeddedData.ReadInt32(86861)];
          singleTypes[EmbeddedData.ReadInt32(86865)] = typeof(LibDevice);
          singleTypes[EmbeddedData.ReadInt32(86869)] = typeof(float);
          singleTypes[EmbeddedData.ReadInt32(86873)] = typeof(Tuple<, >);
          singleTypes[EmbeddedData.ReadInt32(86877)] = typeof(string);
          singleTypes[EmbeddedData.ReadInt32(86881)] = typeof(Tuple<, , , , >);
          singleTypes[EmbeddedData.ReadInt32(86885)] = typeof(int);
          var singleGenericArgs = new Type[EmbeddedData.ReadInt32(86889)];
          var singleSplices = new FSharpExpr[EmbeddedData.ReadInt32(86893)];
          singleSplices[EmbeddedData.ReadInt32(86897)] = argument.Properties3.Expr;
          var singleData = new byte[EmbeddedData.ReadInt32(86901)];
          EmbeddedData.CopyPackedBlock(singleData, 86905);
          quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), singleTypes, singleGenericArgs, singleSplices, singleData);
          return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
        }
        // Every floating-point kind other than the tagged one reaches this double-typed quotation.
        builder = Builders.IRInstructionBuilder.Instance;
        var doubleTypes = new Type[EmbeddedData.ReadInt32(87353)];
        doubleTypes[EmbeddedData.ReadInt32(87357)] = typeof(LibDevice);
        doubleTypes[EmbeddedData.ReadInt32(87361)] = typeof(double);
        doubleTypes[EmbeddedData.ReadInt32(87365)] = typeof(Tuple<, >);
        doubleTypes[EmbeddedData.ReadInt32(87369)] = typeof(string);
        doubleTypes[EmbeddedData.ReadInt32(87373)] = typeof(Tuple<, , , , >);
        doubleTypes[EmbeddedData.ReadInt32(87377)] = typeof(int);
        var doubleGenericArgs = new Type[EmbeddedData.ReadInt32(87381)];
        var doubleSplices = new FSharpExpr[EmbeddedData.ReadInt32(87385)];
        doubleSplices[EmbeddedData.ReadInt32(87389)] = argument.Properties3.Expr;
        var doubleData = new byte[EmbeddedData.ReadInt32(87393)];
        EmbeddedData.CopyPackedBlock(doubleData, 87397);
        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), doubleTypes, doubleGenericArgs, doubleSplices, doubleData);
        return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
      }
    }
  }
}
// Null (None) for calls with an instance, with no argument or several arguments, or with a
// non-floating argument type.
return (null);
}
}

/// <summary>
/// A third builder of the same structure. Its offsets lie between those of the first two builders,
/// so order in this file does not follow order in the embedded data.
/// </summary>
internal sealed class DoublePrecisionCallBuilder : Builders.ICustomCallBuilder
{
FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
{
if (instance == null && (args.TailOrNull != null)) {
  {
    var argList = args;
    if ((argList.TailOrNull.TailOrNull == null)) {
      var argument = argList.HeadOrDefault;
      var width = argument.Type;
      if ((width.TryFloatingPoint != null)) {
        Builders.IRInstructionBuilder builder;
        FSharpExpr quotation;
        // The tag compared here is read at this builder's own offset. Changing it shifts which
        // kinds use the float quotation.
        if (width.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(85872)) {
          builder = Builders.IRInstructionBuilder.Instance;
          var singleTypes = new Type[EmbeddedData.ReadInt32(85876)];
          singleTypes[EmbeddedData.ReadInt32(85880)] = typeof(LibDevice);
          singleTypes[EmbeddedData.ReadInt32(85884)] = typeof(float);
          singleTypes[EmbeddedData.ReadInt32(85888)] = typeof(Tuple<, >);
          singleTypes[EmbeddedData.ReadInt32(85892)] = typeof(string);
          singleTypes[EmbeddedData.ReadInt32(85896)] = typeof(Tuple<, , , , >);
          singleTypes[EmbeddedData.ReadInt32(85900)] = typeof(int);
          var singleGenericArgs = new Type[EmbeddedData.ReadInt32(85904)];
          var singleSplices = new FSharpExpr[EmbeddedData.ReadInt32(85908)];
          singleSplices[EmbeddedData.ReadInt32(85912)] = argument.Properties3.Expr;
          var singleData = new byte[EmbeddedData.ReadInt32(85916)];
          EmbeddedData.CopyPackedBlock(singleData, 85920);
          quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), singleTypes, singleGenericArgs, singleSplices, singleData);
          return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
        }
        // The double-typed fallback, whose table and byte block are read starting at this
        // builder's second offset range.
        builder = Builders.IRInstructionBuilder.Instance;
        var doubleTypes = new Type[EmbeddedData.ReadInt32(86367)];
        doubleTypes[EmbeddedData.ReadInt32(86371)] = typeof(LibDevice);
        doubleTypes[EmbeddedData.ReadInt32(86375)] = typeof(double);
        doubleTypes[EmbeddedData.ReadInt32(86379)] = typeof(Tuple<, >);
        doubleTypes[EmbeddedData.ReadInt32(86383)] = typeof(string);
        doubleTypes[EmbeddedData.ReadInt32(86387)] = typeof(Tuple<, , , , >);
        doubleTypes[EmbeddedData.ReadInt32(86391)] = typeof(int);
        var doubleGenericArgs = new Type[EmbeddedData.ReadInt32(86395)];
        var doubleSplices = new FSharpExpr[EmbeddedData.ReadInt32(86399)];
        doubleSplices[EmbeddedData.ReadInt32(86403)] = argument.Properties3.Expr;
        var doubleData = new byte[EmbeddedData.ReadInt32(86407)];
        EmbeddedData.CopyPackedBlock(doubleData, 86411);
        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), doubleTypes, doubleGenericArgs, doubleSplices, doubleData);
        return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
      }
    }
  }
}
// Null for any shape the checks above reject, leaving the call unhandled by this builder.
return (null);
}
}

/// <summary>
/// A fourth builder with the same checks and two-quotation choice, reading the highest offsets in
/// the file.
/// </summary>
internal sealed class ExtendedPrecisionCallBuilder : Builders.ICustomCallBuilder
{
FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
{
if (instance == null && (args.TailOrNull != null)) {
  {
    var argList = args;
    if ((argList.TailOrNull.TailOrNull == null)) {
      var argument = argList.HeadOrDefault;
      var width = argument.Type;
      if ((width.TryFloatingPoint != null)) {
        Builders.IRInstructionBuilder builder;
        FSharpExpr quotation;
        // As in the other builders, only an exact tag match selects the float quotation.
        if (width.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(87844)) {
          builder = Builders.IRInstructionBuilder.Instance;
          var singleTypes = new Type[EmbeddedData.ReadInt32(87848)];
          singleTypes[EmbeddedData.ReadInt32(87852)] = typeof(LibDevice);
          singleTypes[EmbeddedData.ReadInt32(87856)] = typeof(float);
          singleTypes[EmbeddedData.ReadInt32(87860)] = typeof(Tuple<, >);
          singleTypes[EmbeddedData.ReadInt32(87864)] = typeof(string);
          singleTypes[EmbeddedData.ReadInt32(87868)] = typeof(Tuple<, , , , >);
          singleTypes[EmbeddedData.ReadInt32(87872)] = typeof(int);
          var singleGenericArgs = new Type[EmbeddedData.ReadInt32(87876)];
          var singleSplices = new FSharpExpr[EmbeddedData.ReadInt32(87880)];
          singleSplices[EmbeddedData.ReadInt32(87884)] = argument.Properties3.Expr;
          var singleData = new byte[EmbeddedData.ReadInt32(87888)];
          EmbeddedData.CopyPackedBlock(singleData, 87892);
          quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), singleTypes, singleGenericArgs, singleSplices, singleData);
          return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
        }
        // Any other floating-point kind uses the double-typed quotation from this builder's second
        // region.
        builder = Builders.IRInstructionBuilder.Instance;
        var doubleTypes = new Type[EmbeddedData.ReadInt32(88340)];
        doubleTypes[EmbeddedData.ReadInt32(88344)] = typeof(LibDevice);
        doubleTypes[EmbeddedData.ReadInt32(88348)] = typeof(double);
        doubleTypes[EmbeddedData.ReadInt32(88352)] = typeof(Tuple<, >);
        doubleTypes[EmbeddedData.ReadInt32(88356)] = typeof(string);
        doubleTypes[EmbeddedData.ReadInt32(88360)] = typeof(Tuple<, , , , >);
        doubleTypes[EmbeddedData.ReadInt32(88364)] = typeof(int);
        var doubleGenericArgs = new Type[EmbeddedData.ReadInt32(88368)];
        var doubleSplices = new FSharpExpr[EmbeddedData.ReadInt32(88372)];
        doubleSplices[EmbeddedData.ReadInt32(88376)] = argument.Properties3.Expr;
        var doubleData = new byte[EmbeddedData.ReadInt32(88380)];
        EmbeddedData.CopyPackedBlock(doubleData, 88384);
        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), doubleTypes, doubleGenericArgs, doubleSplices, doubleData);
        // Returning here means a floating-point argument always produces Some from this builder.
        return (FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, quotation)));
      }
    }
  }
}
// Null (None) when there is an instance, when the argument count is not one, or when the argument
// is not floating point.
return (null);
}
}
    }
  }
}
