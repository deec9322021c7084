/*
 * Holds small F# closure objects (FSharpFunc subclasses) that quotation-processing code can pass
 * around as function values. Three of them take a tuple of types and expressions, rearrange it
 * into a type list and an expression list, and hand that pair to a shared static list-combinator
 * closure on ExpressionBuilders. Others wrap an immutable FSharpMap of Var-to-Expr bindings as a
 * lookup function, check arity, or pair binding variables with argument expressions. A long run of
 * parameterless classes each forward one expression to a single static pattern closure and return
 * its option unchanged. The only state is the list or map a constructor captures, and none of the
 * closures modify it.
 */
namespace Licensing
{
  internal static partial class ExpressionBuilders
  {
    internal partial class GenericInstanceRewriter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr>
    {
      /// <summary>
      /// Unpacks the four-tuple into two types and two expressions. It builds the type list [first
      /// type; WrapperTypeDefinition closed over a generic-argument array; second type] and the
      /// expression list [third item; fourth item], then passes both lists to ListCombinatorY.
      /// Whatever ListCombinatorY returns is returned directly, so this closure only reshapes its
      /// arguments and adds no logic of its own.
      /// </summary>
      public override global::Microsoft.FSharp.Quotations.FSharpExpr Invoke(global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr> tupledArg)
      {
        global::System.Type item = tupledArg.Item1;
        global::System.Type item2 = tupledArg.Item2;
        global::Microsoft.FSharp.Quotations.FSharpExpr item3 = tupledArg.Item3;
        global::Microsoft.FSharp.Quotations.FSharpExpr item4 = tupledArg.Item4;
        // The static ListCombinatorY closure is read once into a local before the lists are built,
        // and it is the only consumer of what this method assembles.
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> listCombinator = ListCombinatorY;
        global::System.Type type = item;
        global::System.Type item5 = WrapperTypeDefinition;
        // MakeGenericType throws unless the array length equals WrapperTypeDefinition's generic
        // parameter count and no element is null. The length and the index read from EmbeddedData
        // must therefore agree with that definition, and item2 must be a type that satisfies its
        // constraints.
        global::System.Type[] array = new global::System.Type[EmbeddedData.ReadInt32(152999)];
        array[EmbeddedData.ReadInt32(153003)] = item2;
        // Cons builds F# lists from the tail inward, so the head is the first tuple item. For
        // example, with item = int and item2 = float and a one-slot array, the types arrive as
        // [int; Wrapper<float>; float] and the expressions as [item3; item4]. Position in each
        // list is the contract with ListCombinatorY, so reordering either list changes what it
        // receives.
        return listCombinator.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(type, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(item5.MakeGenericType(array), global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(item2, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty))), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(item3, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(item4, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Empty))));
      }
    }

    /// <summary>
    /// Takes an already built (type list, expression list) pair and forwards it unchanged to
    /// ListCombinatorAb. As a class, it can stand wherever an FSharpFunc over that tuple is
    /// expected.
    /// </summary>
    [global::System.Serializable]
    internal class CallArgumentsForwarder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr>
    {
      internal CallArgumentsForwarder()
      {
        
      }

      public override global::Microsoft.FSharp.Quotations.FSharpExpr Invoke(global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>> tupledArg)
      {
        global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> item = tupledArg.Item1;
        global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr> item2 = tupledArg.Item2;
        // A fresh Tuple holding the same two lists is created rather than passing tupledArg
        // through. The lists themselves are not copied, so ListCombinatorAb sees the caller's list
        // instances.
        return ListCombinatorAb.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>(item, item2));
      }
    }

    /// <summary>
    /// Turns a (type, expression, expression) triple into a one-element type list and a two-element
    /// expression list for ListCombinatorAa.
    /// </summary>
    [global::System.Serializable]
    internal class UnaryCallBuilder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr>
    {
      internal UnaryCallBuilder()
      {
        
      }

      public override global::Microsoft.FSharp.Quotations.FSharpExpr Invoke(global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr> tupledArg)
      {
        global::System.Type item = tupledArg.Item1;
        global::Microsoft.FSharp.Quotations.FSharpExpr item2 = tupledArg.Item2;
        global::Microsoft.FSharp.Quotations.FSharpExpr item3 = tupledArg.Item3;
        // The type list is [item] and the expression list is [item2; item3] in that order. For
        // example, the triple (int, e1, e2) becomes ([int], [e1; e2]) before ListCombinatorAa is
        // invoked.
        return ListCombinatorAa.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(item, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(item2, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(item3, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Empty))));
      }
    }

    /// <summary>
    /// A two-argument closure (OptimizedClosures form, so both arguments can be passed in one
    /// call). It tests whether a list of variables has as many entries as a captured list of
    /// argument groups.
    /// </summary>
    [global::System.Serializable]
    internal class VarArityMatcher : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>, bool>
    {
      /// <summary>
      /// Captured list of argument lists. Only its outer length is used, not the number of
      /// expressions inside each group.
      /// </summary>
      public global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>> args;

      internal VarArityMatcher(global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>> argumentLists)
      {
        args = argumentLists;
      }

      /// <summary>
      /// Returns true when the count of vs equals the count of argument groups in args. The second
      /// parameter, arg, is not read. Example: vs = [x; y] and args = [[a]; [b; c]] gives 2 == 2,
      /// so true, even though three expressions are present. An empty vs matches only an empty
      /// args. Length walks the whole F# list, so each call is linear in both lengths.
      /// </summary>
      public override bool Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar> vs, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr> arg)
      {
        int length = vs.Length;
        int length2 = args.Length;
        return length == length2;
      }
    }

    /// <summary>
    /// Two-argument closure that pairs each variable with the expression at the same position.
    /// </summary>
    [global::System.Serializable]
    internal class VarExprZipper : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal VarExprZipper()
      {
        
      }

      public override global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar> list1, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr> list2)
      {
        // List.zip requires equal lengths and throws ArgumentException otherwise. Example: [x; y]
        // with [e1; e2] gives [(x, e1); (y, e2)], while [x] with [e1; e2] throws instead of
        // truncating. Callers must ensure the counts agree before invoking it.
        return global::Microsoft.FSharp.Collections.ListModule.Zip<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>(list1, list2);
      }
    }

    /// <summary>
    /// Exposes a captured Var-to-Expr map as a function returning an option. It can be passed where
    /// an FSharpFunc&lt;Var, Expr option&gt; is expected, for example as a substitution callback.
    /// </summary>
    [global::System.Serializable]
    internal class VarMapLookup : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>>
    {
      /// <summary>
      /// Immutable F# map captured at construction. Lookups never change it, so sharing one
      /// instance between calls is harmless.
      /// </summary>
      public global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> tab;

      internal VarMapLookup(global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> table)
      {
        tab = table;
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr> Invoke(global::Microsoft.FSharp.Quotations.FSharpVar arg00)
      {
        // TryFind returns Some expr when the variable is a key and None, which is null at runtime,
        // when it is absent. A missing variable therefore produces null rather than an exception.
        return tab.TryFind(arg00);
      }
    }

    /// <summary>
    /// Two-argument closure that matches binding variables against an argument expression and
    /// returns the (Var, Expr) pairs that bind them. It handles three shapes: one variable, a tuple
    /// expression, or anything else.
    /// </summary>
    [global::System.Serializable]
    internal class TupledBindingMatcher : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TupledBindingMatcher()
      {
        
      }

      public override global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar> vs, global::Microsoft.FSharp.Quotations.FSharpExpr arg)
      {
        // A non-null tail whose own tail is null means vs has exactly one element; an empty list
        // has a null tail and is excluded. A single variable binds the whole argument, even a
        // tuple expression. For example, [t] with (1, 2) gives [(t, (1, 2))], not a split.
        if (!(vs.TailOrNull is null) && vs.TailOrNull.TailOrNull is null)
        {
          global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> item = new global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>(vs.HeadOrDefault, arg);
          return global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>.Cons(item, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>.Empty);
        }
        // With two or more variables, or none, the argument is taken apart when it is a NewTuple
        // expression. NewTuplePattern yields its element expressions, or None (null) for any other
        // expression.
        global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>> fSharpOption = global::Microsoft.FSharp.Quotations.PatternsModule.NewTuplePattern(arg);
        if (!(fSharpOption is null))
        {
          // Pairs variables with tuple elements by position. For example, [a; b] with (1, 2) gives
          // [(a, 1); (b, 2)]. Zip throws if the tuple's arity differs from the number of
          // variables.
          return global::Microsoft.FSharp.Collections.ListModule.Zip<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>(vs, fSharpOption.Value);
        }
        // Otherwise the argument is treated as a one-element list. Because the single-variable
        // case returned earlier, vs here is empty or has two or more entries, so the lengths
        // differ and Zip throws ArgumentException.
        return global::Microsoft.FSharp.Collections.ListModule.Zip<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>(vs, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(arg, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Empty));
      }
    }

    /// <summary>
    /// Same lookup as VarMapLookup: TryFind on the captured map, with None (null) for an unknown
    /// variable. It is a separate closure type over its own captured table.
    /// </summary>
    [global::System.Serializable]
    internal class VarMapFinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>>
    {
      public global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> tab;

      internal VarMapFinder(global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> table)
      {
        tab = table;
      }

      /// <summary>
      /// Returns Some expr for a key present in tab and None otherwise. The map is not modified.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr> Invoke(global::Microsoft.FSharp.Quotations.FSharpVar arg00)
      {
        return tab.TryFind(arg00);
      }
    }

    /// <summary>
    /// A third closure with the identical map-lookup behaviour. Each instance resolves only against
    /// the table given to its own constructor.
    /// </summary>
    [global::System.Serializable]
    internal class VarMapResolver : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>>
    {
      public global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> tab;

      internal VarMapResolver(global::Microsoft.FSharp.Collections.FSharpMap<global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr> table)
      {
        tab = table;
      }

      /// <summary>
      /// An absent variable yields None (null), so callers must treat null as "no binding" rather
      /// than dereferencing the result.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr> Invoke(global::Microsoft.FSharp.Quotations.FSharpVar arg00)
      {
        return tab.TryFind(arg00);
      }
    }

    /// <summary>
    /// Wraps the static ExpressionBuilders.InlineAll as an F# function value so it can be passed to
    /// higher-order code such as a map over expressions.
    /// </summary>
    [global::System.Serializable]
    internal class ExprNormalizer : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>
    {
      internal ExprNormalizer()
      {
        
      }

      public override global::Microsoft.FSharp.Quotations.FSharpExpr Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr p)
      {
        // The result is whatever InlineAll returns for p. This closure adds no checks or caching
        // of its own.
        return ExpressionBuilders.InlineAll(p);
      }
    }

    /// <summary>
    /// Adapts the static op_DestSequential closure into its own class. It yields Some (type list,
    /// expression, expression) or None when that pattern does not apply.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchTypedCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchTypedCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option is returned as is. A None (null) result means the pattern did not match, and
        // callers must test for it before reading Value.
        return ExpressionBuilders.op_DestSequential.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestVarSet. Its result shape differs from most classes here: an optional
    /// expression first, then a type list, then an expression list.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchReceiverCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>>>
    {
      internal TryMatchReceiverCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The leading FSharpOption inside the tuple can itself be None (null) even when the outer
        // match succeeds. Callers therefore need two null checks, one for the match and one for
        // the inner option.
        return ExpressionBuilders.op_DestVarSet.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same result shape as TryMatchReceiverCall but delegates to op_DestVarGet instead, so the two
    /// can be tried one after the other against the same expression.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchReceiverCallAlt : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>>>
    {
      internal TryMatchReceiverCallAlt()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The outer None (null) signals no match, exactly as in the other forwarders.
        return ExpressionBuilders.op_DestVarGet.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestWhile. The result pairs a type list with a single expression, not two.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchTypeArgsCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchTypeArgsCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // Returns op_DestWhile's option unchanged.
        return ExpressionBuilders.op_DestWhile.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestTupleApplication, returning Some (type list, expression, expression) on a
    /// match.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchPropertyGet : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchPropertyGet()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // No work happens besides the delegation, so any change in matching behaviour belongs in
        // op_DestTupleApplication.
        return ExpressionBuilders.op_DestTupleApplication.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestTupleSequential, with the same (type list, expression, expression) result
    /// shape as its neighbours.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchPropertySet : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchPropertySet()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from op_DestTupleSequential is passed back without inspection.
        return ExpressionBuilders.op_DestTupleSequential.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestTupleFirst.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchMethodInvoke : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchMethodInvoke()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // Returns Some (type list, expression, expression) or None exactly as op_DestTupleFirst
        // produces it.
        return ExpressionBuilders.op_DestTupleFirst.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestTupleSecond, with the three-part result shape used throughout this group.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchFieldGet : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchFieldGet()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from op_DestTupleSecond is returned unchanged.
        return ExpressionBuilders.op_DestTupleSecond.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestTupleLast.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchFieldSet : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchFieldSet()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from op_DestTupleLast is returned unchanged; null means no match.
        return ExpressionBuilders.op_DestTupleLast.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestIfThenElse and returns its (type list, expression, expression) option.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchArrayIndex : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchArrayIndex()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // No extra check is made here, so the matching behaviour is entirely op_DestIfThenElse's.
        return ExpressionBuilders.op_DestIfThenElse.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_LetRecFun, using the same three-part result shape.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchArrayAssign : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchArrayAssign()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from op_LetRecFun is returned unchanged.
        return ExpressionBuilders.op_LetRecFun.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to op_DestLet.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchDelegateInvoke : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchDelegateInvoke()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // Returns op_DestLet's option unchanged; callers see None (null) when the expression does
        // not fit.
        return ExpressionBuilders.op_DestLet.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to the static BinaryCallPattern01 closure, returning Some (type list, expression,
    /// expression) on a match.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchEventHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchEventHandler()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from BinaryCallPattern01 is passed straight back.
        return ExpressionBuilders.BinaryCallPattern01.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to BinaryCallPattern03, with the same result shape as the other binary-call
    /// forwarders.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchConstructorCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchConstructorCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from BinaryCallPattern03 is returned unchanged.
        return ExpressionBuilders.BinaryCallPattern03.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to BinaryCallPattern05.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchCastCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchCastCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from BinaryCallPattern05 is returned unchanged.
        return ExpressionBuilders.BinaryCallPattern05.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to BinaryCallPattern07, completing the run of binary-call forwarders.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchConversionCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchConversionCall()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from BinaryCallPattern07 is returned unchanged; a null result means no match.
        return ExpressionBuilders.BinaryCallPattern07.Invoke(arg10);
      }
    }

    /// <summary>
    /// Forwards to UnaryCallPattern02. The result pairs a type list with one expression rather than
    /// two, matching the unary shape.
    /// </summary>
    [global::System.Serializable]
    internal class TryMatchTupleExpr : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      internal TryMatchTupleExpr()
      {
        
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr>> Invoke(global::Microsoft.FSharp.Quotations.FSharpExpr arg10)
      {
        // The option from UnaryCallPattern02 is returned unchanged, with None (null) meaning no
        // match.
        return ExpressionBuilders.UnaryCallPattern02.Invoke(arg10);
      }
    }

    [global::System.Serializable]
    internal partial class UnusedPairMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Quotations.FSharpExpr>>>
    {
      /// <summary>
      /// Parameterless, like the other closures here. Its declared function type maps an expression
      /// to an optional (type list, expression) pair, the same shape TryMatchTupleExpr returns.
      /// </summary>
      internal UnusedPairMatcher()
      {
        
      }
    }
  }
}
