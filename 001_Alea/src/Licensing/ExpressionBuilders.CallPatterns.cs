/*
 * Exposes 45 F# quotation matchers as static properties: 19 binary, 20 unary and 6 instance. Each
 * property hands back the function value of the same name in OperatorImplementations, without
 * wrapping or changing it. Every function takes an FSharpExpr and returns an FSharpOption of a
 * tuple, so a caller runs it with Invoke(expr) and checks the result before reading any tuple
 * item. The return type sorts the members into three shapes: binary ones yield a Type list plus
 * two expressions, unary ones a Type list plus one expression, and instance ones an optional
 * expression, a Type list and an expression list. This part of the class keeps no state, and no
 * property depends on another, so they can be read in any order.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Licensing
{
    internal static partial class ExpressionBuilders
    {
        /// <summary>
        /// CompilationMapping with SourceConstructFlags.Value marks the property as an F# value, so
        /// F# code and F# reflection see a module-level value rather than a method. The function
        /// returns None when it does not match, and None is null in .NET. A C# caller must
        /// therefore test the option for null before reading Value, or the read throws
        /// NullReferenceException.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern01
        {
            // The getter reads OperatorImplementations again on every access. Nothing is cached
            // here, so whatever that member holds at the time of the read is what the caller gets.
            get
            {
                return OperatorImplementations.BinaryCallPattern01;
            }
        }
        /// <summary>
        /// Has the same binary shape as BinaryCallPattern01. On a match, Item1 is the Type list and
        /// Item2 and Item3 are the two expressions, in that order. For example, if r =
        /// BinaryCallPattern02.Invoke(e) is not null, then r.Value.Item3 is the second expression.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern02
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern02;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern03
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern03;
            }
        }
        /// <summary>
        /// Like every binary member, this one is a plain pass-through, so changing which function
        /// it exposes means changing the matching member of OperatorImplementations.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern04
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern04;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern05
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern05;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern06
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern06;
            }
        }
        /// <summary>
        /// This is the last binary member before the unary run. The numbers only name the members;
        /// nothing in the code depends on their order of declaration.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern07
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern07;
            }
        }
        /// <summary>
        /// This is the first unary matcher. A successful result is a two-item tuple: Item1 is the
        /// Type list and Item2 is the single expression. A failed match is null, just as with the
        /// binary matchers.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern01
        {
            get
            {
                // Forwards unchanged, like every other getter in the class.
                return OperatorImplementations.UnaryCallPattern01;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern02
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern02;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern03
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern03;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern04
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern04;
            }
        }
        /// <summary>
        /// Uses the same unary result shape as UnaryCallPattern01. Code written for one unary
        /// matcher can take any other by its FSharpFunc type, because all 20 unary members share
        /// that exact type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern05
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern05;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern06
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern06;
            }
        }
        /// <summary>
        /// Binary numbering resumes at 08 here. Its type is identical to BinaryCallPattern01, so
        /// the 19 binary members can be swapped for one another wherever that function type is
        /// expected.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern08
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern08;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern09
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern09;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern10
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern10;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern11
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern11;
            }
        }
        /// <summary>
        /// Unary numbering resumes at 07. The result is again a Type list and one expression inside
        /// an option.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern07
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern07;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern08
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern08;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern09
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern09;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern10
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern10;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern11
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern11;
            }
        }
        /// <summary>
        /// This is the last unary member in this run. The next two members switch back to the
        /// binary shape.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern12
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern12;
            }
        }
        /// <summary>
        /// This binary matcher returns its two expressions as Item2 and Item3 after the Type list
        /// in Item1.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern12
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern12;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern13
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern13;
            }
        }
        /// <summary>
        /// This is the first instance matcher, and its result is optional at two levels. The outer
        /// option is null when there is no match. Inside a match, Item1 is itself an
        /// FSharpOption&lt;FSharpExpr&gt; and can also be null, so callers need a second check
        /// before reading Item1.Value. Item2 is the Type list and Item3 is a list of expressions,
        /// which can hold any number of entries, including none.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern01
        {
            get
            {
                // Forwards unchanged, so the two-level option comes straight from
                // OperatorImplementations.
                return OperatorImplementations.InstanceCallPattern01;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern02
        {
            get
            {
                return OperatorImplementations.InstanceCallPattern02;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern03
        {
            get
            {
                return OperatorImplementations.InstanceCallPattern03;
            }
        }
        /// <summary>
        /// Shares the instance shape with InstanceCallPattern01. Both the outer option and Item1
        /// still need their own null checks.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern04
        {
            get
            {
                return OperatorImplementations.InstanceCallPattern04;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern05
        {
            get
            {
                return OperatorImplementations.InstanceCallPattern05;
            }
        }
        /// <summary>
        /// This is the last of the 6 instance matchers, all of which share one FSharpFunc type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> InstanceCallPattern06
        {
            get
            {
                return OperatorImplementations.InstanceCallPattern06;
            }
        }
        /// <summary>
        /// Binary numbering resumes at 14. The shape is Type list, first expression, second
        /// expression.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern14
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern14;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern15
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern15;
            }
        }
        /// <summary>
        /// Unary numbering resumes at 13. The shape is Type list plus one expression, and null
        /// means no match.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern13
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern13;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern14
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern14;
            }
        }
        /// <summary>
        /// Another binary matcher; its tuple is read through Item1 to Item3 only after the null
        /// check on the option.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern16
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern16;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern17
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern17;
            }
        }
        /// <summary>
        /// This starts the final run of six unary members, 15 to 20, which all have the same type
        /// as the earlier unary ones.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern15
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern15;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern16
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern16;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern17
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern17;
            }
        }
        /// <summary>
        /// A unary matcher like the rest: a Type list plus one expression on success, and null
        /// otherwise.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern18
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern18;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern19
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern19;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> UnaryCallPattern20
        {
            get
            {
                return OperatorImplementations.UnaryCallPattern20;
            }
        }
        /// <summary>
        /// The last two members are binary and follow the same pass-through and null-on-no-match
        /// rules as BinaryCallPattern01.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern18
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern18;
            }
        }
        /// <summary>
        /// This is the final member. Reading it touches only
        /// OperatorImplementations.BinaryCallPattern19 and no other member of this class.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> BinaryCallPattern19
        {
            get
            {
                return OperatorImplementations.BinaryCallPattern19;
            }
        }
    }
}
