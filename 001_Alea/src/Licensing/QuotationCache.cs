/*
 * Holds reflection handles, F# quotation expressions and quotation-matching functions in static
 * read-only fields of one internal static class, plus one writable integer. No declaration here
 * has an initializer, so in C# a read-only field can get its value only in a static constructor of
 * this partial class, and any field that constructor leaves alone stays null. The runtime runs
 * that constructor once, before the first use of any static member, and makes other threads wait
 * until it ends. Each matcher takes an expression and returns an optional triple: an optional
 * expression, a list of types and a list of expressions.
 */
using System;

namespace Licensing
{
    internal static partial class QuotationCache
    {
        /// <summary>
        /// DebuggerBrowsableState.Never only removes the member from the Locals, Watch and DataTips
        /// expansions of a debugger. It changes nothing at runtime, in reflection or in code that
        /// reads the field. To see a value while stepping, type the full name, such as
        /// QuotationCache.CachedTypeOne, into a Watch or Immediate window, which still evaluates
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Type CachedTypeOne;
        /// <summary>
        /// Any assignment to a static readonly field outside a static constructor of its own class
        /// is a compile error. A partial class may have just one static constructor across all its
        /// parts, so every value these fields ever hold is set in that one place, in the order its
        /// statements run.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Type CachedTypeTwo;
        /// <summary>
        /// A MethodInfo is called through Invoke(target, arguments). For a static method the target
        /// is null, and for an instance method it must be an object of the declaring type. The
        /// argument array must match the parameter list in count and in assignable types, or Invoke
        /// throws before the method body runs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodOne;
        /// <summary>
        /// If the method called through Invoke throws, the caller receives a
        /// TargetInvocationException with the original exception in InnerException, so a catch
        /// block aimed at the inner type has to unwrap it first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodTwo;
        /// <summary>
        /// Declaration order has no runtime effect in this class. C# runs static field initializers
        /// in textual order, but none of these declarations has one. What matters is only the order
        /// of statements inside the static constructor, where a field read before it is assigned
        /// still yields null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodThree;
        /// <summary>
        /// If a stored MethodInfo is an open generic method definition, its
        /// ContainsGenericParameters is true and Invoke throws until MakeGenericMethod supplies
        /// concrete type arguments. MakeGenericMethod returns a new MethodInfo, so the value in
        /// this read-only field stays as it was.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodFour;
        /// <summary>
        /// A field the static constructor never assigns fails only where it is first used: calling
        /// Invoke on a null MethodInfo throws NullReferenceException at that call site, not when
        /// the class is loaded.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodFive;
        /// <summary>
        /// Name, DeclaringType and GetParameters tell which method a handle points to. Two handles
        /// for one method obtained through different types can differ in ReflectedType, so an
        /// equality test between such handles can come out false.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodSix;
        /// <summary>
        /// CachedMethodOne through CachedMethodSeven form one unbroken run of MethodInfo fields.
        /// From CachedMethodSeven on, each MethodInfo is followed by an FSharpExpr: Seven then
        /// QuotationOne, Eight then QuotationTwo, Nine then QuotationThree, Ten then QuotationFour.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodSeven;
        /// <summary>
        /// FSharpExpr is the untyped quotation tree. Its Type property gives the .NET type of the
        /// value the expression would yield, and ToString prints a readable form, which is the
        /// quickest way to inspect it while the debugger hides the field. Quotation trees are
        /// immutable, so one stored instance can be shared by every reader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Quotations.FSharpExpr CachedQuotationOne;
        /// <summary>
        /// Like the first seven MethodInfo fields, this one is null until the static constructor
        /// assigns it, and nothing in its declaration ties it to a particular method or type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodEight;
        /// <summary>
        /// Every matcher field below takes exactly FSharpExpr as input, so this expression, like
        /// the other quotation fields, can be passed straight to any of them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Quotations.FSharpExpr CachedQuotationTwo;
        /// <summary>
        /// CachedMethodNine is the ninth of ten MethodInfo fields, counting One through Ten across
        /// both the unbroken run and the interleaved part.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodNine;
        /// <summary>
        /// Because quotation trees never change after construction, reading CachedQuotationThree
        /// from several threads needs no lock once the type is initialized.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Quotations.FSharpExpr CachedQuotationThree;
        /// <summary>
        /// CachedMethodTen is the last MethodInfo in the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Reflection.MethodInfo CachedMethodTen;
        /// <summary>
        /// CachedQuotationFour closes the run of quotation fields. Every field after it, apart from
        /// the integer at the end, is a matcher.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Quotations.FSharpExpr CachedQuotationFour;
        /// <summary>
        /// A matcher is called with Invoke(expr) and returns FSharpOption of a System.Tuple with
        /// three items. In F#, None is represented by null, so a null result means no match. For
        /// example, a result that is not null, whose Value.Item1 is null, whose Item2.IsEmpty is
        /// true and whose Item3.Length is 2, is a match with no first expression, no types and two
        /// argument expressions.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherOne;
        /// <summary>
        /// Because None is null, calling an instance member such as result.Value on a no-match
        /// result throws NullReferenceException. The static
        /// FSharpOption&lt;T&gt;.get_IsSome(result) and get_IsNone(result) accept null and are the
        /// usual C# checks before reading Value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwo;
        /// <summary>
        /// Item2 and Item3 are F# immutable lists. An empty list is a real object whose IsEmpty is
        /// true, not null, so a foreach over either one simply runs zero times when there are no
        /// entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThree;
        /// <summary>
        /// Item1 is itself an option, so two different nulls can appear. A null outer result means
        /// the matcher did not match at all. A non-null result whose Item1 is null means it matched
        /// but had no expression to give in the first slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFour;
        /// <summary>
        /// A matcher is a function value, not a method, so a caller obtains the result only through
        /// Invoke. The function is reused for every call and is not rebuilt per call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSix;
        /// <summary>
        /// Each matcher has the same generic type as CachedMatcherOne, so any of them can be stored
        /// in a variable or collection of that type and chosen at runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeven;
        /// <summary>
        /// Invoking a matcher cannot change the expression passed in, because quotation trees are
        /// immutable. The same input can therefore be offered to several matchers in turn.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEight;
        /// <summary>
        /// Every element of Item3 and the inner value of Item1 are FSharpExpr, the very type a
        /// matcher accepts, so a sub-expression returned by one matcher can be fed into any other
        /// matcher here to examine it further.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNine;
        /// <summary>
        /// As with the reflection fields, a matcher the static constructor leaves unassigned is
        /// null, and calling Invoke on it throws NullReferenceException at the call site.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTen;
        /// <summary>
        /// An F# list is a chain of cells: Head gives the first element and Tail the rest. For a
        /// three-item Item3, Head is the first expression, Tail.Head the second and Tail.Tail.Head
        /// the third, and Tail.Tail.Tail.IsEmpty is true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEleven;
        /// <summary>
        /// Reading Head on an empty list throws, so code that walks Item2 or Item3 by hand checks
        /// IsEmpty before each step. A foreach loop does that check itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwelve;
        /// <summary>
        /// If the static constructor throws, the runtime records the failure, and every later
        /// access to any member of QuotationCache, including every matcher, throws
        /// TypeInitializationException for the life of the application domain. The constructor is
        /// not retried.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirteen;
        /// <summary>
        /// Length on an F# list walks every cell, so it costs time in proportion to the list size,
        /// while IsEmpty costs the same on any list. A loop that tests for entries uses IsEmpty
        /// rather than comparing Length with zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFourteen;
        /// <summary>
        /// The three tuple items are independent: a match can come with entries in Item2 and none
        /// in Item3, or the reverse. A caller reads each item on its own terms.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFifteen;
        /// <summary>
        /// The Tuple here is System.Tuple, brought in by the using directive above. It is a
        /// reference type with read-only Item1, Item2 and Item3 properties, so code cannot alter a
        /// result after the matcher returns it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixteen;
        /// <summary>
        /// Two calls to the same matcher with the same input return separate result objects.
        /// Reference equality between results is therefore no test of whether they hold the same
        /// match.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventeen;
        /// <summary>
        /// Where the target framework provides the Deconstruct extensions for System.Tuple, a
        /// non-null result can be split in C# with var (first, types, args) = result.Value, which
        /// reads the same three items.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEighteen;
        /// <summary>
        /// The elements of Item2 are System.Type, the same kind as CachedTypeOne and CachedTypeTwo,
        /// so they can be compared with those fields directly using ==.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNineteen;
        /// <summary>
        /// From the caller's side, CachedMatcherTwenty differs from its neighbours only in name;
        /// which shape of expression it accepts is decided solely by the function the static
        /// constructor stores in it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwenty;
        /// <summary>
        /// Worked trace of a failed match: Invoke returns null, get_IsSome(null) returns false, and
        /// the caller goes on without touching Value, Item1, Item2 or Item3. Any of those would
        /// throw on the null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyOne;
        /// <summary>
        /// Worked trace of a full match: Invoke returns a non-null option, get_IsSome is true,
        /// Value.Item1 is a non-null option whose Value is an FSharpExpr, and Item2 and Item3 hold
        /// their entries in the order the matcher put them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyTwo;
        /// <summary>
        /// FSharpOption&lt;FSharpExpr&gt; in Item1 is read like the outer option: get_IsSome(item1)
        /// first, then item1.Value to get the expression.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyThree;
        /// <summary>
        /// None of the matchers have names that describe their shape. Before relying on one, a
        /// caller can try it on a known expression and inspect the three items it returns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyFour;
        /// <summary>
        /// Like every matcher, this field is internal. Code anywhere in the same assembly can read
        /// it, and other assemblies cannot, unless the assembly grants them access to its
        /// internals.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyFive;
        /// <summary>
        /// A matcher result carries no reference back to which matcher produced it. Code that tries
        /// several matchers in turn and needs to know which one succeeded keeps track of that
        /// itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentySix;
        /// <summary>
        /// The types in Item2 can be empty even when Item3 is not, and the reverse. An index into
        /// either list is valid only after its length has been checked.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentySeven;
        /// <summary>
        /// Read-only applies only to the field: nothing can store a new function in it after
        /// initialization, but the function object it refers to is whatever the static constructor
        /// put there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyEight;
        /// <summary>
        /// These matcher fields run from CachedMatcherOne to CachedMatcherNinetyEight, ninety-eight
        /// in all, each with the identical function type and hidden from the debugger in the same
        /// way.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherTwentyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirty;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherThirtyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherForty;
        /// <summary>
        /// CachedMatcherForty sits in the middle of the run, and nothing in the declarations orders
        /// or ranks the matchers. Which one code calls first is up to the caller, not this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFortyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFifty;
        /// <summary>
        /// Because a matcher returns an option holding a tuple holding an option and two lists,
        /// reading a single argument expression takes several steps: check the outer option, take
        /// Value, take Item3, check IsEmpty, then take Head.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherFiftyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixty;
        /// <summary>
        /// Adding a new matcher takes two steps: a static readonly declaration here and one
        /// assignment in the class's single static constructor. Without that assignment the new
        /// field stays null and fails at first use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSixtyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventy;
        /// <summary>
        /// A matcher may leave Item1 as None while still giving entries in Item3, so code that only
        /// checks Item1 can overlook a successful match.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherSeventyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEighty;
        /// <summary>
        /// FSharpList implements IEnumerable&lt;T&gt;, so LINQ operators such as Count and
        /// ElementAt work on Item2 and Item3 from C#. Each call walks the chain from the front.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightySeven;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyEight;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherEightyNine;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinety;
        /// <summary>
        /// Removing a matcher means deleting both its declaration and its assignment in the static
        /// constructor. An assignment to a field that no longer exists does not compile.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyOne;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyTwo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyThree;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyFour;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyFive;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetySix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetySeven;
        /// <summary>
        /// CachedMatcherNinetyEight is the last matcher. Only the integer below follows it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Collections.FSharpList<System.Type>, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>>>> CachedMatcherNinetyEight;
        /// <summary>
        /// Unlike every field above, this one is not read-only, so any code in the assembly can
        /// change it at any time. Its declaration gives no initial value, so it reads zero until
        /// something assigns it. A ++ on a shared static is a separate read and write, so updates
        /// from several threads keep every change only under Interlocked or a lock. In an unchecked
        /// context, adding 1 to 2147483647 yields -2147483648.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int CachedInstanceCount;
    }
}
