/*
 * Runs F# quotations by handing them to FSharp.Core's LeafExpressionConverter. Compile wraps that
 * evaluation in an F# function of unit, and ConvertToLinqExpression returns the LINQ expression
 * tree without running it. Next to these sit thirty static pattern fields and thirty serializable
 * matcher classes. Each matcher's Invoke forwards to the pattern field with the same two-digit
 * number. Matchers read their field at call time rather than capturing it, so assigning a field
 * changes every matcher instance already created. Neither Compile nor ConvertToLinqExpression uses
 * any matcher or pattern field.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Linq.RuntimeHelpers;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Reflection;
using FSharpAsync = Microsoft.FSharp.Control.FSharpAsync;

namespace Microsoft.FSharp.Linq
{
    /// <summary>
    ///  The implementation of the F# quotation evaluator
    /// </summary>
    internal static partial class QuotationEvaluation
    {
        /// <summary>
        /// Hidden values: the call patterns of the operators the evaluator recognises,
        /// built from stored quotations. They are not rebuilt here, so each stays unset; the
        /// evaluation below hands the quotation to FSharp.Core's own converter.
        /// </summary>
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern01;
        /// <summary>
        /// QuotationPattern02 through QuotationPattern30 have the same type and role as
        /// QuotationPattern01. The only link between a field and its matcher is the shared number,
        /// so QuotationMatcher17 reads QuotationPattern17, and so on.
        /// </summary>
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern02;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern03;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern04;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern05;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern06;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern07;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern08;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern09;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern10;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern11;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern12;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern13;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern14;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern15;
        /// <summary>
        /// The fields are static and not readonly, so any code in this assembly can assign them at
        /// any time. One assignment is seen by all matchers of that number in the process.
        /// </summary>
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern16;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern17;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern18;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern19;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern20;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern21;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern22;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern23;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern24;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern25;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern26;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern27;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern28;
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern29;
        /// <summary>
        /// Last of the thirty pattern fields; QuotationMatcher30 at the end of this class reads it.
        /// </summary>
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> QuotationPattern30;

        /// <summary>
        /// The quotation is converted and run each time the returned function is invoked.
        /// </summary>
        internal static FSharpFunc<Unit, T> Compile<T>(FSharpExpr<T> e)
        {
            // The lambda ignores its unit argument and captures e, so the returned function keeps
            // the quotation referenced for as long as the function lives. EvaluateQuotation
            // returns object, and the (T) cast turns it back into T. For example, <@ 1 + 2 @>
            // typed FSharpExpr<int> evaluates to a boxed 3, which the cast unboxes to int 3.
            // Nothing is stored between calls, so side effects written in the quotation happen
            // again on every invocation.
            return FSharpFunc<Unit, T>.FromConverter(_ => (T)LeafExpressionConverter.EvaluateQuotation(e));
        }

        /// <summary>
        /// Accepts any quotation, typed ones included, since FSharpExpr&lt;T&gt; derives from
        /// FSharpExpr. The result is an expression tree that is built but neither compiled nor
        /// executed here.
        /// </summary>
        internal static System.Linq.Expressions.Expression ConvertToLinqExpression(FSharpExpr e)
        {
            // Translation is left entirely to FSharp.Core's converter. That converter decides
            // which quotation forms are accepted and what is thrown for the rest.
            return LeafExpressionConverter.QuotationToExpression(e);
        }

        /// <summary>
        /// Wraps QuotationPattern01 in its own FSharpFunc subclass, so a matcher object can be
        /// created and passed around before the field is assigned. The class declares no fields, so
        /// serializing an instance writes no pattern. A deserialized instance uses whatever the
        /// field holds in the process that invokes it.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher01 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            /// <summary>
            /// Internal, so only code in this assembly can create a matcher. Construction does no
            /// work and does not touch the pattern field.
            /// </summary>
            internal QuotationMatcher01()
            {
            }

            /// <summary>
            /// The option and the tuple are returned exactly as the pattern function produced them.
            /// The tuple has the same shape as FSharp.Core's SpecificCall result: an optional
            /// expression, a list of types and a list of expressions.
            /// </summary>
            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                // The field is read on each call rather than copied at construction. Reassigning
                // QuotationPattern01 therefore changes the result of every existing
                // QuotationMatcher01 from its next call on.
                return QuotationEvaluation.QuotationPattern01.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same forwarding as QuotationMatcher01, bound to QuotationPattern02.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher02 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher02()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                // arg10 is passed through untouched; the quotation is neither checked nor
                // rewritten at this level.
                return QuotationEvaluation.QuotationPattern02.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern03; only the field number differs from the matchers above.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher03 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher03()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                // The static read takes no lock. It sees whichever value was last published to the
                // field, and adds no ordering of its own.
                return QuotationEvaluation.QuotationPattern03.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern04.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher04 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher04()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern04.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern05. Instances of any matcher can be created freely because each
        /// carries no state of its own.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher05 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher05()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern05.Invoke(arg10);
            }
        }

        [Serializable]
        internal class QuotationMatcher06 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher06()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                // Forwards to QuotationPattern06; one instance or many behave identically, since
                // all read the same static field.
                return QuotationEvaluation.QuotationPattern06.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern07.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher07 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher07()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern07.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern08.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher08 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher08()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern08.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern09.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher09 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher09()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern09.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern10.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher10 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher10()
            {
            }

            /// <summary>
            /// Overrides FSharpFunc.Invoke, so F# code that applies the matcher as an ordinary
            /// function arrives here.
            /// </summary>
            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern10.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern11.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher11 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher11()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern11.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern12.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher12 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher12()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern12.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern13.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher13 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher13()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern13.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern14.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher14 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher14()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern14.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern15.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher15 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher15()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern15.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern16.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher16 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher16()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern16.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern17.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher17 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher17()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern17.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern18.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher18 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher18()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern18.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern19.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher19 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher19()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern19.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern20.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher20 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher20()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern20.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern21.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher21 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher21()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern21.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern22.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher22 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher22()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern22.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern23.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher23 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher23()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern23.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern24.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher24 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher24()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern24.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern25.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher25 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher25()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern25.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern26.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher26 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher26()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern26.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern27.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher27 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher27()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern27.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern28.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher28 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher28()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern28.Invoke(arg10);
            }
        }

        /// <summary>
        /// Bound to QuotationPattern29.
        /// </summary>
        [Serializable]
        internal class QuotationMatcher29 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            internal QuotationMatcher29()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                return QuotationEvaluation.QuotationPattern29.Invoke(arg10);
            }
        }

        [Serializable]
        internal partial class QuotationMatcher30 : FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>>
        {
            /// <summary>
            /// Like the other matchers, construction stores nothing, so creating the object before
            /// QuotationPattern30 is assigned is fine.
            /// </summary>
            internal QuotationMatcher30()
            {
            }

            override public FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>> Invoke(FSharpExpr arg10)
            {
                // Forwards to the thirtieth pattern field, read at call time like all the others.
                return QuotationEvaluation.QuotationPattern30.Invoke(arg10);
            }
        }
    }
}
