/*
 * Supplies intrinsic builders that the IR compiler calls for marked methods: each attribute
 * implements ICustomCallBuilder and either returns Some IR value or null (the F# None) when the
 * call shape is not its own. WarpSize emits a constant read from the compile options' target.
 * LaneID and WarpID pick between two lowerings based on the options' arch: a deserialized
 * quotation compiled through BuildQuotation, or inline assembly. LaneMask builds its assembly text
 * from a printf template and its op field, using the small Format closures to chain the curried
 * printer. The many Failure closures each raise with the message passed in.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
  public static partial class Intrinsic____
  {
    /// <summary>
    /// An F# closure from a message to FSharpRef&lt;U&gt; that never returns a value, because it
    /// raises an exception with that message.
    /// </summary>
    [Serializable]
    internal class FailWithRef<U> : FSharpFunc<string, FSharpRef<U>>
    {
      internal FailWithRef()
      {
      }

      public override FSharpRef<U> Invoke(string message)
      {
        // FailWith throws, so the FSharpRef<U> return type only lets the closure fit where that
        // result type is expected.
        return Operators.FailWith<FSharpRef<U>>(message);
      }
    }

    /// <summary>
    /// Builds a warp-size intrinsic as a compile-time constant rather than a runtime read.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class WarpSizeAttribute : Attribute, Builders.ICustomCallBuilder
    {
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
      {
        // Returning null means None, so the builder declines any call that has a receiver or any
        // argument; an empty F# list has a null TailOrNull. For a static call with no arguments,
        // the result is an Int32 constant holding target.warpThreads from the context's compile
        // options.
        return instance != null || args.TailOrNull != null ? null : FSharpOption<Constructs.IRValue>.Some(Proxies.ConstInt32.Invoke(Proxies.ValueBuilder.Invoke(), context, Proxies.GetOptions.Invoke(context).target.warpThreads));
      }
    }

    /// <summary>
    /// Raising closure typed string to int; its Invoke throws with the given message.
    /// </summary>
    [Serializable]
    internal class WarpSizeFailure : FSharpFunc<string, int>
    {
      internal WarpSizeFailure()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Builds a lane-index intrinsic, lowered either from a stored quotation or as inline assembly,
    /// depending on the target arch in the compile options.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class LaneIDAttribute : Attribute, Builders.ICustomCallBuilder
    {
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
      {
        // The arch test runs before the shape check, so the options are read on every call, even
        // when the builder then returns None.
        bool flag = Proxies.ArchToInt32.Invoke(Proxies.GetOptions.Invoke(context).arch) == Proxies.Data.Int32(81377);
        // Only a static call with no arguments is handled; anything else yields None so another
        // path can build it.
        if (instance != null || args.TailOrNull != null)
          return null;
        if (flag)
        {
          // The quotation bytes refer to these types and splices by position, so the size and
          // order of referencedTypes and spliceExprs must stay in step with the bytes filled
          // below.
          Type[] referencedTypes = new Type[Proxies.Data.Int32(81381)];
          referencedTypes[Proxies.Data.Int32(81385)] = typeof (Operators);
          referencedTypes[Proxies.Data.Int32(81389)] = typeof (int);
          referencedTypes[Proxies.Data.Int32(81393)] = typeof (Intrinsic____);
          referencedTypes[Proxies.Data.Int32(81397)] = typeof (Tuple<,>);
          referencedTypes[Proxies.Data.Int32(81401)] = typeof (string);
          referencedTypes[Proxies.Data.Int32(81405)] = typeof (Tuple<,,,,>);
          referencedTypes[Proxies.Data.Int32(81409)] = typeof (DeviceArch);
          referencedTypes[Proxies.Data.Int32(81413)] = typeof (IRModuleBuildingContext);
          referencedTypes[Proxies.Data.Int32(81417)] = typeof (CompileOptions);
          Type[] spliceTypes = new Type[Proxies.Data.Int32(81421)];
          FSharpExpr[] spliceExprs = new FSharpExpr[Proxies.Data.Int32(81425)];
          // The current building context is spliced in as a named value, so the rebuilt quotation
          // can refer to the context it is compiled in.
          spliceExprs[Proxies.Data.Int32(81429)] = FSharpExpr.ValueWithName<IRModuleBuildingContext>(context, Proxies.Strings.Get(61026));
          byte[] bytes = new byte[Proxies.Data.Int32(81433)];
          Proxies.Data.FillBytes(bytes, 81437);
          // Deserialize40 rebuilds the expression from the bytes and tables; Cast<int> fails if
          // the rebuilt expression is not typed int.
          FSharpExpr<int> fsharpExpr = FSharpExpr.Cast<int>(FSharpExpr.Deserialize40(typeof (Proxies.QuotationScope), referencedTypes, spliceTypes, spliceExprs, bytes));
          // The quotation is lowered into IR with the same context, and its value becomes the
          // intrinsic's result.
          return FSharpOption<Constructs.IRValue>.Some(Proxies.BuildQuotation.Invoke(Proxies.QuotationBuilder.Invoke(), context, fsharpExpr));
        }
        else
        {
          // Other arches use inline assembly: the managed type unit -> int is mapped to an IR
          // type, then to a function type for the asm callee.
          Constructs.IRType funcType = Proxies.TypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, typeof (FSharpFunc<Unit, int>));
          Constructs.IRType asmType = Proxies.FunctionTypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, funcType);
          // The asm has no operands (empty list); the boolean option is derived by testing a
          // stored number against zero.
          Constructs.IRValue irValue1 = Proxies.InlineAsm.Invoke(Proxies.ValueBuilder.Invoke(), context, asmType, Proxies.Strings.Get(61033), Proxies.Strings.Get(61076), FSharpList<Constructs.IRValue>.Empty, FSharpOption<bool>.Some(Proxies.Data.Int32(82692) != 0), null);
          return FSharpOption<Constructs.IRValue>.Some(irValue1);
        }
      }
    }

    /// <summary>
    /// Raising closure typed string to int; Invoke throws with its message.
    /// </summary>
    [Serializable]
    internal class LaneIdFailure : FSharpFunc<string, int>
    {
      internal LaneIdFailure()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Builds a warp-index intrinsic with the same two-way structure as LaneIDAttribute, using its
    /// own arch value, quotation bytes and asm text.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class WarpIDAttribute : Attribute, Builders.ICustomCallBuilder
    {
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
      {
        // Evaluated before the shape check, as in LaneIDAttribute.
        bool flag = Proxies.ArchToInt32.Invoke(Proxies.GetOptions.Invoke(context).arch) == Proxies.Data.Int32(82696);
        if (instance != null || args.TailOrNull != null)
          return null;
        if (flag)
        {
          // Slot order here must match the serialized quotation read below, as the bytes index
          // these tables by position.
          Type[] referencedTypes = new Type[Proxies.Data.Int32(82700)];
          referencedTypes[Proxies.Data.Int32(82704)] = typeof (Operators);
          referencedTypes[Proxies.Data.Int32(82708)] = typeof (int);
          referencedTypes[Proxies.Data.Int32(82712)] = typeof (Intrinsic____);
          referencedTypes[Proxies.Data.Int32(82716)] = typeof (Tuple<,>);
          referencedTypes[Proxies.Data.Int32(82720)] = typeof (string);
          referencedTypes[Proxies.Data.Int32(82724)] = typeof (Tuple<,,,,>);
          referencedTypes[Proxies.Data.Int32(82728)] = typeof (DeviceArch);
          referencedTypes[Proxies.Data.Int32(82732)] = typeof (IRModuleBuildingContext);
          referencedTypes[Proxies.Data.Int32(82736)] = typeof (CompileOptions);
          Type[] spliceTypes = new Type[Proxies.Data.Int32(82740)];
          FSharpExpr[] spliceExprs = new FSharpExpr[Proxies.Data.Int32(82744)];
          spliceExprs[Proxies.Data.Int32(82748)] = FSharpExpr.ValueWithName<IRModuleBuildingContext>(context, Proxies.Strings.Get(61026));
          byte[] bytes = new byte[Proxies.Data.Int32(82752)];
          Proxies.Data.FillBytes(bytes, 82756);
          FSharpExpr<int> fsharpExpr = FSharpExpr.Cast<int>(FSharpExpr.Deserialize40(typeof (Proxies.QuotationScope), referencedTypes, spliceTypes, spliceExprs, bytes));
          return FSharpOption<Constructs.IRValue>.Some(Proxies.BuildQuotation.Invoke(Proxies.QuotationBuilder.Invoke(), context, fsharpExpr));
        }
        else
        {
          Constructs.IRType funcType = Proxies.TypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, typeof (FSharpFunc<Unit, int>));
          Constructs.IRType asmType = Proxies.FunctionTypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, funcType);
          // Same operand-less unit -> int asm form as LaneID, differing only in the asm text.
          Constructs.IRValue irValue1 = Proxies.InlineAsm.Invoke(Proxies.ValueBuilder.Invoke(), context, asmType, Proxies.Strings.Get(61081), Proxies.Strings.Get(61076), FSharpList<Constructs.IRValue>.Empty, FSharpOption<bool>.Some(Proxies.Data.Int32(84012) != 0), null);
          return FSharpOption<Constructs.IRValue>.Some(irValue1);
        }
      }
    }

    /// <summary>
    /// Raising closure typed string to int; Invoke throws with its message.
    /// </summary>
    [Serializable]
    internal class WarpIdFailure : FSharpFunc<string, int>
    {
      internal WarpIdFailure()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Builds a lane-mask intrinsic as inline assembly returning uint, with the text chosen by op.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class LaneMaskAttribute : Attribute, Builders.ICustomCallBuilder
    {
      /// <summary>
      /// Text placed into the second hole of the asm template; the same attribute code serves
      /// different masks through this value.
      /// </summary>
      internal string op;

      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
      {
        // Handles only static calls with no arguments; otherwise falls through to None.
        if (instance == null && args.TailOrNull == null)
        {
          Constructs.IRType funcType = Proxies.TypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, typeof (FSharpFunc<Unit, uint>));
          Constructs.IRType asmType = Proxies.FunctionTypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, funcType);
          // Makes a curried printer from a format with two string holes, so it takes two strings
          // and yields the finished asm text.
          FSharpFunc<string, FSharpFunc<string, string>> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(Proxies.NewFormatIdentity.Invoke(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Proxies.Strings.Get(61124)));
          // Wraps the printer so that applying the first string yields a function ready for the
          // second.
          FSharpFunc<string, FSharpFunc<string, string>> curried = Proxies.NewFormatCurried.Invoke(printer);
          string first = Proxies.Strings.Get(52877);
          string operation = this.op;
          // InvokeFast applies both strings in one call: first fills the template's first hole and
          // op fills the second.
          string asm = FSharpFunc<string, string>.InvokeFast<string>(curried, first, operation);
          // The asm callee has type unit -> uint and receives no operands.
          Constructs.IRValue irValue1 = Proxies.InlineAsm.Invoke(Proxies.ValueBuilder.Invoke(), context, asmType, asm, Proxies.Strings.Get(61076), FSharpList<Constructs.IRValue>.Empty, FSharpOption<bool>.Some(Proxies.Data.Int32(84016) != 0), null);
          return FSharpOption<Constructs.IRValue>.Some(irValue1);
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Identity continuation: returns the formatted text unchanged.
    /// </summary>
    [Serializable]
    internal class FormatIdentity : FSharpFunc<string, string>
    {
      internal FormatIdentity()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards its single argument to the stored next closure, giving the last step of the curried
    /// printer a concrete closure type.
    /// </summary>
    [Serializable]
    internal class FormatResult : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> next;

      internal FormatResult(FSharpFunc<string, string> next)
      {
        this.next = next;
      }

      public override string Invoke(string arg)
      {
        return this.next.Invoke(arg);
      }
    }

    /// <summary>
    /// Holds a two-argument curried function and applies it one argument at a time.
    /// </summary>
    [Serializable]
    internal class FormatCurried : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> inner;

      internal FormatCurried(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.inner = inner;
      }

      public override FSharpFunc<string, string> Invoke(string arg)
      {
        // After the first argument, the partial result is wrapped through NewFormatResult before
        // it is handed back for the second.
        return Proxies.NewFormatResult.Invoke(this.inner.Invoke(arg));
      }
    }

    /// <summary>
    /// Raising closure typed string to uint; Invoke throws with its message.
    /// </summary>
    [Serializable]
    internal class UIntFailure1 : FSharpFunc<string, uint>
    {
      internal UIntFailure1()
      {
      }

      public override uint Invoke(string message)
      {
        return Operators.FailWith<uint>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to uint, the same as UIntFailure1.
    /// </summary>
    [Serializable]
    internal class UIntFailure2 : FSharpFunc<string, uint>
    {
      internal UIntFailure2()
      {
      }

      public override uint Invoke(string message)
      {
        return Operators.FailWith<uint>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to uint.
    /// </summary>
    [Serializable]
    internal class UIntFailure3 : FSharpFunc<string, uint>
    {
      internal UIntFailure3()
      {
      }

      public override uint Invoke(string message)
      {
        return Operators.FailWith<uint>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to uint.
    /// </summary>
    [Serializable]
    internal class UIntFailure4 : FSharpFunc<string, uint>
    {
      internal UIntFailure4()
      {
      }

      public override uint Invoke(string message)
      {
        return Operators.FailWith<uint>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to Unit; it never completes normally.
    /// </summary>
    [Serializable]
    internal class UnitFailure1 : FSharpFunc<string, Unit>
    {
      internal UnitFailure1()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to int.
    /// </summary>
    [Serializable]
    internal class IntFailure1 : FSharpFunc<string, int>
    {
      internal IntFailure1()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to int.
    /// </summary>
    [Serializable]
    internal class IntFailure2 : FSharpFunc<string, int>
    {
      internal IntFailure2()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to int.
    /// </summary>
    [Serializable]
    internal class IntFailure3 : FSharpFunc<string, int>
    {
      internal IntFailure3()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to Unit.
    /// </summary>
    [Serializable]
    internal class UnitFailure2 : FSharpFunc<string, Unit>
    {
      internal UnitFailure2()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to Unit.
    /// </summary>
    [Serializable]
    internal class UnitFailure3 : FSharpFunc<string, Unit>
    {
      internal UnitFailure3()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    /// <summary>
    /// Raising closure typed string to Unit.
    /// </summary>
    [Serializable]
    internal class UnitFailure4 : FSharpFunc<string, Unit>
    {
      internal UnitFailure4()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    /// <summary>
    /// Builds a one-argument intrinsic as inline assembly over an int.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class AllAttribute : Attribute, Builders.ICustomCallBuilder
    {
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
      {
        // Requires no receiver and a non-empty argument list; the next test narrows this to
        // exactly one argument.
        if (instance == null && args.TailOrNull != null)
        {
          FSharpList<Constructs.IRValue> fsharpList1 = args;
          // For args [x], the tail is the empty list, whose TailOrNull is null, so it matches; for
          // [x; y], the tail's tail is non-null and the builder declines.
          if (fsharpList1.TailOrNull.TailOrNull == null)
          {
            Constructs.IRValue irValue1 = fsharpList1.HeadOrDefault;
            Constructs.IRType intType = Proxies.TypeOf.Invoke(Proxies.TypeBuilder.Invoke(), context, typeof (int));
            // The callee type uses int as both its result and its sole parameter.
            Constructs.IRType instantiation = Proxies.FunctionType.Invoke(Proxies.TypeBuilder.Invoke(), context, intType, FSharpList<Constructs.IRType>.Cons(intType, FSharpList<Constructs.IRType>.Empty));
            // The single argument is passed as the asm's one operand, so the asm consumes the
            // caller's int and yields an int.
            Constructs.IRValue irValue2 = Proxies.InlineAsm.Invoke(Proxies.ValueBuilder.Invoke(), context, instantiation, Proxies.Strings.Get(61179), Proxies.Strings.Get(53289), FSharpList<Constructs.IRValue>.Cons(irValue1, FSharpList<Constructs.IRValue>.Empty), FSharpOption<bool>.Some(Proxies.Data.Int32(84020) != 0), null);
            return FSharpOption<Constructs.IRValue>.Some(irValue2);
          }
        }
        // Reached for any other call shape; null is None, meaning this builder does not handle the
        // call.
        return null;
      }
    }

    /// <summary>
    /// Raising closure typed string to int; Invoke throws with its message.
    /// </summary>
    [Serializable]
    internal class AllFailure : FSharpFunc<string, int>
    {
      internal AllFailure()
      {
      }

      public override int Invoke(string message)
      {
        return Operators.FailWith<int>(message);
      }
    }
  }
}
