/*
 * Wraps a set of matchers as F# function values that take a quoted expression and return an
 * optional tuple, so each can be passed wherever an FSharpFunc is expected. Every wrapper holds no
 * state: its Invoke hands the expression to one UnaryCallPattern, BinaryCallPattern or
 * InstanceCallPattern member and returns that result unchanged, so a None there is a None here.
 * Results come in three shapes: a type list with one expression, a type list with two expressions,
 * or an optional expression with a type list and an expression list. The four ExceptionRaiser
 * classes map a string to an expression but never return, throwing an Exception with the given
 * message instead.
 */
namespace Licensing {
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using System;
using System.Runtime.CompilerServices;
using System.Numerics;


internal static partial class ExpressionBuilders {
  internal partial class UnusedPairMatcher : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    /// <summary>
    /// Forwards arg10 to UnaryCallPattern04; the declared shape, a type list plus one expression,
    /// has to match that member's result type because the value is returned directly.
    /// </summary>
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern04.Invoke(arg10);
    }
  }

  /// <summary>
  /// With no fields, a serialized instance records only its type, so deserializing it gives back an
  /// equivalent function; the same holds for every serializable wrapper here.
  /// </summary>
  [Serializable]
  internal class PropertyGetPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal PropertyGetPatternWrapper() { }
    /// <summary>
    /// Passes the input to UnaryCallPattern06 and returns its option as is, so both a null input
    /// and a non-match are decided entirely by that member.
    /// </summary>
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern06.Invoke(arg10);
    }
  }

  /// <summary>
  /// This is the two-expression shape: on a match, the tuple's second and third items are the two
  /// expressions reported by BinaryCallPattern09.
  /// </summary>
  [Serializable]
  internal class BinaryCallPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    /// <summary>
    /// The internal constructor limits creation to this assembly, as with each wrapper that
    /// follows.
    /// </summary>
    internal BinaryCallPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern09.Invoke(arg10);
    }
  }

  /// <summary>
  /// Has the same two-expression shape as the wrapper above but forwards to BinaryCallPattern11, so
  /// the two differ only in which member decides the match.
  /// </summary>
  [Serializable]
  internal class BinaryOperatorPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    internal BinaryOperatorPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern11.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern08 with the one-expression shape.
  /// </summary>
  [Serializable]
  internal class UnaryCallPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal UnaryCallPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern08.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern10.
  /// </summary>
  [Serializable]
  internal class NewObjectPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal NewObjectPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern10.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern12.
  /// </summary>
  [Serializable]
  internal class TupleGetPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal TupleGetPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern12.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to BinaryCallPattern13 with the two-expression shape.
  /// </summary>
  [Serializable]
  internal class SequentialPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    internal SequentialPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern13.Invoke(arg10);
    }
  }

  /// <summary>
  /// This is the three-item shape produced by InstanceCallPattern02. Its first item is itself an
  /// option, so a successful match can still carry no expression in that slot.
  /// </summary>
  [Serializable]
  internal class InstanceCallPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> {
    internal InstanceCallPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10) {
      return InstanceCallPattern02.Invoke(arg10);
    }
  }

  /// <summary>
  /// Has the same three-item shape as the wrapper above, forwarded to InstanceCallPattern04.
  /// </summary>
  [Serializable]
  internal class StaticCallPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> {
    internal StaticCallPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10) {
      return InstanceCallPattern04.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to InstanceCallPattern06 with the three-item shape.
  /// </summary>
  [Serializable]
  internal class ArrayAccessPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> {
    internal ArrayAccessPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10) {
      return InstanceCallPattern06.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to BinaryCallPattern15 with the two-expression shape.
  /// </summary>
  [Serializable]
  internal class LetBindingPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    internal LetBindingPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern15.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern14.
  /// </summary>
  [Serializable]
  internal class ConditionalPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal ConditionalPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern14.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to BinaryCallPattern17.
  /// </summary>
  [Serializable]
  internal class WhileLoopPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    internal WhileLoopPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern17.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern16.
  /// </summary>
  [Serializable]
  internal class LambdaPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal LambdaPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern16.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern18.
  /// </summary>
  [Serializable]
  internal class CoercionPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal CoercionPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern18.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to UnaryCallPattern20.
  /// </summary>
  [Serializable]
  internal class TypeTestPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> {
    internal TypeTestPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return UnaryCallPattern20.Invoke(arg10);
    }
  }

  /// <summary>
  /// Forwards to BinaryCallPattern19 with the two-expression shape.
  /// </summary>
  [Serializable]
  internal class ForLoopPatternWrapper : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> {
    internal ForLoopPatternWrapper() { }
    public override FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>> Invoke(FSharpExpr arg10) {
      return BinaryCallPattern19.Invoke(arg10);
    }
  }

  /// <summary>
  /// Typed as string to FSharpExpr so it fits where an expression-producing function is required,
  /// though Invoke never yields a value.
  /// </summary>
  [Serializable]
  internal class ExceptionRaiserOne : FSharpFunc<string, FSharpExpr> {
    internal ExceptionRaiserOne() { }
    public override FSharpExpr Invoke(string message) {
      // Throws the base Exception type carrying the message as given; a null message leaves the
      // exception with its default message.
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Has the same body as ExceptionRaiserOne, so a caller can only tell the raisers apart by the
  /// message text it passes in.
  /// </summary>
  [Serializable]
  internal class ExceptionRaiserTwo : FSharpFunc<string, FSharpExpr> {
    internal ExceptionRaiserTwo() { }
    public override FSharpExpr Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Also throws on every call.
  /// </summary>
  [Serializable]
  internal class ExceptionRaiserThree : FSharpFunc<string, FSharpExpr> {
    internal ExceptionRaiserThree() { }
    public override FSharpExpr Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Also throws on every call.
  /// </summary>
  [Serializable]
  internal class ExceptionRaiserFour : FSharpFunc<string, FSharpExpr> {
    internal ExceptionRaiserFour() { }
    public override FSharpExpr Invoke(string message) {
      throw new Exception(message);
    }
  }
}

}
