// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Licensing
{
    [global::Microsoft.FSharp.Core.CompilationRepresentation(global::Microsoft.FSharp.Core.CompilationRepresentationFlags.ModuleSuffix)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    internal static partial class ExpressionBuilders
    {
        /// <summary>
        /// BindTypePairLambda is exposed as an F# module value: CompilationMapping with
        /// SourceConstructFlags.Value makes F# callers see a value binding rather than a method.
        /// The function takes one System.Tuple of two Types, an expression, a quotation variable
        /// and a second expression, and returns a new FSharpExpr.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairLambda
        {
            
            get
            {
                
                // The getter only forwards to OperatorImplementations and adds no checks of its
                // own, so a null or mismatched item inside the tuple reaches that implementation
                // unchanged.
                return OperatorImplementations.BindTypePairLambda;
            }
        }



        /// <summary>
        /// ListCombinatorA maps a pair of F# lists, one of System.Type and one of quotation
        /// expressions, to a single expression. Both lists travel in one Tuple because the
        /// FSharpFunc takes exactly one argument, so a call from C# looks like
        /// Invoke(Tuple.Create(types, exprs)).
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorA
        {
            
            get
            {
                
                // No copy of the function is kept in this class; every read of the property goes
                // through to OperatorImplementations.
                return OperatorImplementations.ListCombinatorA;
            }
        }



        /// <summary>
        /// ListCombinatorB has exactly the same list-pair signature as ListCombinatorA. The
        /// compiler cannot tell the two apart by type, so a call that uses the wrong name still
        /// builds and only differs in which implementation handles the lists.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorB
        {
            
            get
            {
                
                return OperatorImplementations.ListCombinatorB;
            }
        }
        

        /// <summary>
        /// BindExprLambda has the BindTypePairLambda shape with one Type instead of two: a Type, an
        /// expression, a variable and a body expression in one Tuple, giving back an FSharpExpr.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindExprLambda
        {
            get
            {
                // Each read returns the same kind of FSharpFunc reference, which is applied with
                // Invoke and can also be stored and passed around like any other object.
                return OperatorImplementations.BindExprLambda;
            }
        }



        /// <summary>
        /// ListCombinatorC receives immutable FSharpList values, so it cannot alter the caller's
        /// lists. An empty list arrives as FSharpList.Empty rather than as null.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorC
        {
            get
            {
                // Forwarding keeps the F# module surface here while the behaviour stays in
                // OperatorImplementations, so changes to how the lists are combined belong there.
                return OperatorImplementations.ListCombinatorC;
            }
        }
        

        /// <summary>
        /// ListCombinatorD uses the same (Type list, expression list) to expression signature as
        /// the other ListCombinator members. Any pairing rule between the two lists, such as equal
        /// length, is enforced, if at all, by the implementation behind it and not by this
        /// property.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorD
        {
            
            get
            {
                
                // The property has no setter, so C# code cannot swap the function through this
                // class.
                return OperatorImplementations.ListCombinatorD;
            }
        }



        /// <summary>
        /// BindTypePairLambdaB shares BindTypePairLambda's five-item tuple exactly: two Types, an
        /// expression, an FSharpVar and an expression. Swapping one for the other type-checks
        /// silently.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairLambdaB
        {
            
            get
            {
                
                // Read on demand from OperatorImplementations; the value is whatever that member
                // holds at the moment of access.
                return OperatorImplementations.BindTypePairLambdaB;
            }
        }


        /// <summary>
        /// ListCombinatorE belongs to the list-pair family. Its single tuple argument means that
        /// partial application of one list alone is not available from this signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorE
        {
            
            get
            {
                
                // Each call through the returned function yields a fresh FSharpExpr; quotation
                // expressions are immutable, so results can be shared between callers.
                return OperatorImplementations.ListCombinatorE;
            }
        }



        /// <summary>
        /// ListCombinatorF has the same list-pair signature. Lists are passed by reference inside
        /// the Tuple, and because they are immutable, no defensive copy is needed before calling.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorF
        {
            get
            {
                // Pure forwarding; the property itself performs no evaluation or allocation beyond
                // the lookup.
                return OperatorImplementations.ListCombinatorF;
            }
        }



        /// <summary>
        /// BindTypeExpr is the smallest binder here: one Type and one expression in a two-item
        /// Tuple, returning an expression.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypeExpr
        {
            
            get
            {
                
                // Returned as the F# value, so F# code reads it without parentheses while C# code
                // reads the property.
                return OperatorImplementations.BindTypeExpr;
            }
        }



        /// <summary>
        /// ListCombinatorG follows the list-pair signature. A null Tuple or null list is not
        /// filtered here and goes straight to the implementation.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorG
        {
            
            get
            {
                
                // Forwards without wrapping, so exceptions raised by the implementation surface
                // directly to the caller of Invoke.
                return OperatorImplementations.ListCombinatorG;
            }
        }



        /// <summary>
        /// ListCombinatorH has the same list-pair signature as its siblings; only the name chosen
        /// at the call site selects the behaviour.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorH
        {
            
            get
            {
                
                // Reading this property does not run the combinator; work happens only when the
                // returned function is invoked.
                return OperatorImplementations.ListCombinatorH;
            }
        }


        /// <summary>
        /// BindTypeExprPair takes a Type and two expressions in one three-item Tuple and yields one
        /// expression, with no variable binding involved, unlike the lambda binders.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypeExprPair
        {
            
            get
            {
                
                // Forwarded unchanged from OperatorImplementations.
                return OperatorImplementations.BindTypeExprPair;
            }
        }


        /// <summary>
        /// ListCombinatorI is another (Type list, expression list) combinator; the two list
        /// positions are fixed by the Tuple type, so the Type list always comes first.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorI
        {
            
            get
            {
                
                // Forwarding is the whole body; there is no state in ExpressionBuilders to keep in
                // sync.
                return OperatorImplementations.ListCombinatorI;
            }
        }



        /// <summary>
        /// ListCombinatorJ has the same list-pair signature as the rest of its family.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorJ
        {
            
            get
            {
                
                // Each read goes straight to OperatorImplementations and returns whatever function
                // it holds.
                return OperatorImplementations.ListCombinatorJ;
            }
        }
        

        /// <summary>
        /// BindTypePairLambdaC is a third member with the two-Type, expression, variable,
        /// expression tuple shape; callers must pick it by name, because the signature gives no
        /// guard against confusing it with the others of that shape.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairLambdaC
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.BindTypePairLambdaC;
            }
        }



        /// <summary>
        /// ListCombinatorK takes the shared list-pair tuple and returns a single quotation
        /// expression.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorK
        {
            
            get
            {
                
                // The F# list inside the tuple is a linked list, so an implementation that indexes
                // it pays linear cost per access.
                return OperatorImplementations.ListCombinatorK;
            }
        }
        

        /// <summary>
        /// ListCombinatorL also uses the list-pair signature; callers build the lists with
        /// FSharpList.Cons onto FSharpList.Empty, the same way CompileDelegate builds its variable
        /// list.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorL
        {
            
            get
            {
                
                // Forwarded unchanged from OperatorImplementations.
                return OperatorImplementations.ListCombinatorL;
            }
        }
        

        /// <summary>
        /// BindTypePairLambdaD repeats the five-item binder shape, with the FSharpVar in the fourth
        /// slot, between the two expressions.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairLambdaD
        {
            
            get
            {
                
                // No caching and no checks; the value comes from OperatorImplementations on each
                // read.
                return OperatorImplementations.BindTypePairLambdaD;
            }
        }



        /// <summary>
        /// ListCombinatorM takes the list-pair tuple and yields one expression.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorM
        {
            
            get
            {
                
                // Pure pass-through getter.
                return OperatorImplementations.ListCombinatorM;
            }
        }



        /// <summary>
        /// ListCombinatorN shares the list-pair signature of the combinator family.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorN
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorN;
            }
        }
        

        /// <summary>
        /// BindTypePairLambdaE is the last of the five-item binders; all of them are typed
        /// identically, so tests should call each one by name.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairLambdaE
        {
            
            get
            {
                
                // Pass-through to OperatorImplementations.
                return OperatorImplementations.BindTypePairLambdaE;
            }
        }

        /// <summary>
        /// ListCombinatorO has the list-pair signature, with Types first and expressions second.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorO
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorO;
            }
        }



        /// <summary>
        /// ListCombinatorP belongs to the same family of list-pair combinators.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorP
        {
            
            get
            {
                
                // Pass-through getter with no logic of its own.
                return OperatorImplementations.ListCombinatorP;
            }
        }
        

        /// <summary>
        /// BindExprLambdaB has the single-Type binder shape of BindExprLambda: a Type, an
        /// expression, a variable and a body expression.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindExprLambdaB
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.BindExprLambdaB;
            }
        }



        /// <summary>
        /// ListCombinatorQ has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorQ
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorQ;
            }
        }
        

        /// <summary>
        /// ListCombinatorR has the list-pair signature; an empty Type or expression list is a valid
        /// FSharpList value and is passed on as is.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorR
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorR;
            }
        }



        /// <summary>
        /// BindExprLambdaC is the third single-Type binder with the same four-item tuple.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindExprLambdaC
        {
            
            get
            {
                
                // Pass-through to OperatorImplementations.
                return OperatorImplementations.BindExprLambdaC;
            }
        }



        /// <summary>
        /// ListCombinatorS has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorS
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorS;
            }
        }



        /// <summary>
        /// ListCombinatorT has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorT
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorT;
            }
        }
        

        /// <summary>
        /// BindLoopExpression takes thirteen inputs. System.Tuple holds at most seven items
        /// directly and puts the rest in a nested eighth item, so the outer tuple carries four
        /// Types, two expressions and a variable, and the inner tuple carries expression, variable,
        /// expression, variable, variable, expression. Callers must build that nested tuple
        /// explicitly.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindLoopExpression
        {
            
            get
            {
                
                // Forwarded unchanged; the nesting of the tuple is kept as is when it is handed to
                // the implementation.
                return OperatorImplementations.BindLoopExpression;
            }
        }



        /// <summary>
        /// ListCombinatorU has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorU
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorU;
            }
        }



        /// <summary>
        /// ListCombinatorV has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorV
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorV;
            }
        }
        

        /// <summary>
        /// BindLoopExpressionB has exactly the same nested thirteen-item tuple as
        /// BindLoopExpression, so one tuple value can be passed to either function.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::System.Tuple<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpVar, global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindLoopExpressionB
        {
            
            get
            {
                
                // Pass-through to OperatorImplementations.
                return OperatorImplementations.BindLoopExpressionB;
            }
        }



        /// <summary>
        /// ListCombinatorW has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorW
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorW;
            }
        }
        

        /// <summary>
        /// ListCombinatorX has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorX
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorX;
            }
        }



        /// <summary>
        /// BindParameterExpression works on System.Linq.Expressions types rather than F#
        /// quotations: two Types, an Expression and a ParameterExpression go in, and an Expression
        /// comes out. It operates after conversion to LINQ trees, the stage CompileDelegate
        /// produces.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::System.Linq.Expressions.Expression, global::System.Linq.Expressions.ParameterExpression>, global::System.Linq.Expressions.Expression> BindParameterExpression
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.BindParameterExpression;
            }
        }
        

        /// <summary>
        /// EvaluateListArgs takes a Type list with a list of plain objects instead of expressions
        /// and returns an object, so it works on runtime values rather than on quotations; results
        /// need a cast by the caller.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> EvaluateListArgs
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.EvaluateListArgs;
            }
        }
        

        /// <summary>
        /// EvaluateListArgsB has the same Type list and object list to object signature as
        /// EvaluateListArgs; boxed value types in the object list stay boxed until the
        /// implementation unboxes them.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> EvaluateListArgsB
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.EvaluateListArgsB;
            }
        }



        
        /// <summary>
        /// Builds a one-parameter delegate quotation from parameter and body and turns it into a
        /// LINQ expression tree through QuotationEvaluation.ConvertToLinqExpression. The result is
        /// an Expression describing the delegate, not a compiled delegate, so the caller still has
        /// to compile it or embed it in a larger tree.
        /// </summary>
        internal static global::System.Linq.Expressions.Expression CompileDelegate(global::System.Type argumentType, global::System.Type resultType, global::Microsoft.FSharp.Quotations.FSharpVar parameter, global::Microsoft.FSharp.Quotations.FSharpExpr body)
        {
            // The array length and both slot indices come from EmbeddedData lookups at run time,
            // so the layout of the type arguments is set by that data rather than written out in
            // this method.
            global::System.Type[] typeArguments = new global::System.Type[EmbeddedData.ReadInt32(152731)];
            // Expression.GetFuncType treats the last array element as the return type and the
            // earlier ones as parameter types, so resultType must land in the final slot for the
            // delegate to map argumentType to resultType.
            typeArguments[EmbeddedData.ReadInt32(152735)] = argumentType;
            typeArguments[EmbeddedData.ReadInt32(152739)] = resultType;
            // Parameter is wrapped in a one-element FSharpList made by Cons onto Empty, so the
            // delegate quotation binds exactly one variable. That list and the Func type's
            // parameter list describe the same call, so they need to agree in count and order.
            return global::Microsoft.FSharp.Linq.QuotationEvaluation.ConvertToLinqExpression(global::Microsoft.FSharp.Quotations.FSharpExpr.NewDelegate(global::System.Linq.Expressions.Expression.GetFuncType(typeArguments), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar>.Cons(parameter, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpVar>.Empty), body));
        }
        

        /// <summary>
        /// BindTypePairExprs takes two Types and two expressions with no variable and returns an
        /// expression; it sits between BindTypeExprPair and the lambda binders in the shape of its
        /// input.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypePairExprs
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.BindTypePairExprs;
            }
        }
        

        /// <summary>
        /// ListCombinatorY has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorY
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.ListCombinatorY;
            }
        }



        /// <summary>
        /// ListCombinatorZ has the list-pair signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorZ
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorZ;
            }
        }



        /// <summary>
        /// BindTypeExprPairB has the same Type, expression, expression tuple as BindTypeExprPair,
        /// so the two can be swapped without any type error.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::Microsoft.FSharp.Quotations.FSharpExpr, global::Microsoft.FSharp.Quotations.FSharpExpr>, global::Microsoft.FSharp.Quotations.FSharpExpr> BindTypeExprPairB
        {
            
            get
            {
                
                // Forwarded unchanged.
                return OperatorImplementations.BindTypeExprPairB;
            }
        }


        /// <summary>
        /// ListCombinatorAa continues the list-pair family past the single-letter names, with the
        /// same (Type list, expression list) input.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorAa
        {
            
            get
            {
                
                // Pass-through getter.
                return OperatorImplementations.ListCombinatorAa;
            }
        }



        /// <summary>
        /// ListCombinatorAb is the final list-pair combinator exposed here and has the same
        /// signature as the others.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>>, global::Microsoft.FSharp.Quotations.FSharpExpr> ListCombinatorAb
        {
            
            get
            {
                
                // Forwarded unchanged from OperatorImplementations, like every property in this
                // class.
                return OperatorImplementations.ListCombinatorAb;
            }
        }
    }
}
