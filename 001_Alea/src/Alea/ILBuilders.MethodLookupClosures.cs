/*
 * Wraps F# function values in small closure classes and supplies predicates that test candidate
 * methods against one captured MethodInfo. Each curried wrapper holds an inner function and passes
 * one argument to it. It then wraps the partial function that comes back in the next wrapper of
 * its chain, so every stage of a multi-argument call stays a distinct FSharpFunc until the last
 * stage forwards to the inner function. The matching functions each compare a candidate with their
 * captured method by name, generic-definition status, generic arity, parameter count or parameter
 * types. TryMakeGenericMethod tries to instantiate a candidate with the captured method's generic
 * arguments, and two throwing functions turn a message into an exception while fitting a function
 * type that expects a result.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Reflection;
using static Alea.Constructs;

namespace Alea
{
    public static partial class ILBuilders
    {
        /// <summary>
        /// Final stage of the int-then-value chain: forwards the IRValue to the wrapped function
        /// and returns its Unit result unchanged.
        /// </summary>
        [Serializable]
        internal class ValueActionClosure2 : FSharpFunc<IRValue, Unit>
        {
            /// <summary>
            /// Holds the partial function that IntToValueActionClosure produced after applying its
            /// int argument; it is hidden from debugger views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, Unit> Inner;
            internal ValueActionClosure2(FSharpFunc<IRValue, Unit> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Calls Inner exactly once; any exception it raises propagates to the caller
            /// unchanged.
            /// </summary>
            public override Unit Invoke(IRValue arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }
        /// <summary>
        /// Curried two-argument action over an int and an IRValue; applying the int yields a
        /// ValueActionClosure2 rather than the bare inner result.
        /// </summary>
        [Serializable]
        internal class IntToValueActionClosure : FSharpFunc<int, FSharpFunc<IRValue, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRValue, Unit>> Inner;
            internal IntToValueActionClosure(FSharpFunc<int, FSharpFunc<IRValue, Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<IRValue, Unit> Invoke(int arg10)
            {
                // Applies the int first, then wraps the result; the wrapper adds no logic of its
                // own, so invoking it with a value behaves like Inner(arg10)(value).
                FSharpFunc<IRValue, Unit> next = this.Inner.Invoke(arg10);
                return new ValueActionClosure2(next);
            }
        }
        /// <summary>
        /// Last stage of the int, value, value chain that IntValuePairClosure starts; forwards the
        /// second IRValue to its inner function.
        /// </summary>
        [Serializable]
        internal class ValueActionThunk : FSharpFunc<IRValue, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, Unit> Inner;
            internal ValueActionThunk(FSharpFunc<IRValue, Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(IRValue arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of that chain: applies the first IRValue and wraps the returned function in
        /// a ValueActionThunk.
        /// </summary>
        [Serializable]
        internal class ValuePairClosure : FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>> Inner;
            internal ValuePairClosure(FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<IRValue, Unit> Invoke(IRValue arg20)
            {
                FSharpFunc<IRValue, Unit> next = this.Inner.Invoke(arg20);
                return new ValueActionThunk(next);
            }
        }
        /// <summary>
        /// Outer stage for a three-argument action over int, IRValue and IRValue. For example,
        /// Invoke(2).Invoke(a).Invoke(b) computes Inner(2) and wraps it in ValuePairClosure, then
        /// computes Inner(2)(a) and wraps it in ValueActionThunk, then runs Inner(2)(a)(b).
        /// </summary>
        [Serializable]
        internal class IntValuePairClosure : FSharpFunc<int, FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>>> Inner;
            internal IntValuePairClosure(FSharpFunc<int, FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>> Invoke(int arg10)
            {
                FSharpFunc<IRValue, FSharpFunc<IRValue, Unit>> next = this.Inner.Invoke(arg10);
                return new ValuePairClosure(next);
            }
        }
        /// <summary>
        /// Function from a message to Unit that never returns normally. It always throws a plain
        /// Exception carrying the message, so it fits wherever a string-to-Unit error callback is
        /// expected.
        /// </summary>
        [Serializable]
        internal class ThrowErrorFunction : FSharpFunc<string, Unit>
        {
            internal ThrowErrorFunction()
            {
            }
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Last stage of the five-argument emit chain: hands the list of IRValue to the wrapped
        /// function and returns its result.
        /// </summary>
        [Serializable]
        internal class ValueListActionClosure : FSharpFunc<FSharpList<IRValue>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, Unit> Inner;
            internal ValueListActionClosure(FSharpFunc<FSharpList<IRValue>, Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(FSharpList<IRValue> arg50)
            {
                return this.Inner.Invoke(arg50);
            }
        }
        /// <summary>
        /// Fourth stage of the emit chain: applies a Type and wraps the returned function in
        /// ValueListActionClosure.
        /// </summary>
        [Serializable]
        internal class TypedValueListClosure : FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>> Inner;
            internal TypedValueListClosure(FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<FSharpList<IRValue>, Unit> Invoke(Type arg40)
            {
                FSharpFunc<FSharpList<IRValue>, Unit> next = this.Inner.Invoke(arg40);
                return new ValueListActionClosure(next);
            }
        }
        /// <summary>
        /// Third stage of the emit chain: applies a MethodInfo and wraps the returned function in
        /// TypedValueListClosure.
        /// </summary>
        [Serializable]
        internal class MethodTypedValueListClosure : FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>> Inner;
            internal MethodTypedValueListClosure(FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>> Invoke(MethodInfo arg30)
            {
                FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>> next = this.Inner.Invoke(arg30);
                return new TypedValueListClosure(next);
            }
        }
        /// <summary>
        /// Second stage of the emit chain: applies a string and wraps the returned function in
        /// MethodTypedValueListClosure.
        /// </summary>
        [Serializable]
        internal class NamedMethodEmitClosure : FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>> Inner;
            internal NamedMethodEmitClosure(FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>> Invoke(string arg20)
            {
                FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>> next = this.Inner.Invoke(arg20);
                return new MethodTypedValueListClosure(next);
            }
        }
        /// <summary>
        /// Outer stage of the chain over an optional IRValue, a string, a MethodInfo, a Type and a
        /// list of IRValue, with each Invoke taking one argument. The option may be None, which F#
        /// represents as null, and it reaches Inner untouched.
        /// </summary>
        [Serializable]
        internal class OptionalEmitClosure : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>>> Inner;
            internal OptionalEmitClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>> Invoke(FSharpOption<IRValue> arg10)
            {
                FSharpFunc<string, FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, Unit>>>> next = this.Inner.Invoke(arg10);
                return new NamedMethodEmitClosure(next);
            }
        }
        /// <summary>
        /// Returns its argument unchanged through Operators.Identity, so a null input gives a null
        /// result.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunction3 : FSharpFunc<string, string>
        {
            internal IdentityStringFunction3()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        /// <summary>
        /// Equality test on a pair of types, applied by ParameterTypesMatchFunction to zipped
        /// parameter types. F# generic equality on Type defers to Type.Equals, so two references to
        /// the same runtime type compare equal.
        /// </summary>
        [Serializable]
        internal class TypePairEqualityFunction : FSharpFunc<Tuple<Type, Type>, bool>
        {
            internal TypePairEqualityFunction()
            {
            }
            public override bool Invoke(Tuple<Type, Type> tupledArg)
            {
                Type left = tupledArg.Item1;
                Type right = tupledArg.Item2;
                return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(left, right);
            }
        }
        /// <summary>
        /// Checks that a candidate method's parameter types equal the captured method's parameter
        /// types, position by position.
        /// </summary>
        [Serializable]
        internal class ParameterTypesMatchFunction : FSharpFunc<MethodInfo, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public MethodInfo methodInfo;
            internal ParameterTypesMatchFunction(MethodInfo methodInfo)
            {
                this.methodInfo = methodInfo;
            }
            /// <summary>
            /// Builds one array of parameter types from the captured method and one from the
            /// candidate, zips them and requires every pair to be equal. Seq.zip stops at the end
            /// of the shorter array, so only the common prefix is compared. Two parameterless
            /// methods match, because ForAll over an empty sequence is true.
            /// </summary>
            public override bool Invoke(MethodInfo mth)
            {
                ParameterInfo[] parameters = this.methodInfo.GetParameters();
                // Null check before reading Length; the exception message comes from the string
                // pool.
                if (parameters == null)
                {
                    throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
                }
                int count = parameters.Length;
                Type[] expected = new Type[count];
                // The loop's start index, end offset and step come from embedded data. The guard
                // before the do-while is needed because a do-while body always runs at least once,
                // and without it the loop would index the arrays even when the range is empty.
                int index = Licensing.EmbeddedData.ReadInt32(50827);
                int last = count - Licensing.EmbeddedData.ReadInt32(50831);
                if (last >= index)
                {
                    do
                    {
                        // Copies each visited parameter's declared type into the same slot of
                        // expected.
                        expected[index] = parameters[index].ParameterType;
                        index = index + Licensing.EmbeddedData.ReadInt32(50835);
                    } while (index != last + Licensing.EmbeddedData.ReadInt32(50839));
                }
                // Repeats the same extraction for the candidate method, filling actual with its
                // parameter types.
                parameters = mth.GetParameters();
                if (parameters == null)
                {
                    throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
                }
                count = parameters.Length;
                Type[] actual = new Type[count];
                index = Licensing.EmbeddedData.ReadInt32(50843);
                last = count - Licensing.EmbeddedData.ReadInt32(50847);
                if (last >= index)
                {
                    do
                    {
                        actual[index] = parameters[index].ParameterType;
                        index = index + Licensing.EmbeddedData.ReadInt32(50851);
                    } while (index != last + Licensing.EmbeddedData.ReadInt32(50855));
                }
                // ForAll stops at the first unequal pair, so later parameter types are not
                // compared once a mismatch is found.
                return SeqModule.ForAll<Tuple<Type, Type>>(new TypePairEqualityFunction(), SeqModule.Zip<Type, Type>(expected, actual));
            }
        }
        /// <summary>
        /// Tries to close a candidate generic method over the captured method's generic arguments.
        /// </summary>
        [Serializable]
        internal class TryMakeGenericMethod : FSharpFunc<MethodInfo, FSharpOption<MethodInfo>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public MethodInfo methodInfo;
            internal TryMakeGenericMethod(MethodInfo methodInfo)
            {
                this.methodInfo = methodInfo;
            }
            public override FSharpOption<MethodInfo> Invoke(MethodInfo mth)
            {
                FSharpOption<MethodInfo> result;
                try
                {
                    // MakeGenericMethod throws when the candidate is not a generic method
                    // definition, when the argument count differs or when a constraint is
                    // violated.
                    result = FSharpOption<MethodInfo>.Some(mth.MakeGenericMethod(this.methodInfo.GetGenericArguments()));
                }
                catch (Exception)
                {
                    // Every exception is mapped to null, which F# reads as None, so a caller gets
                    // Some only for an instantiation that succeeded.
                    result = null;
                }
                return result;
            }
        }
        /// <summary>
        /// A candidate matches when it has as many parameters as the captured method; the parameter
        /// types are not inspected here.
        /// </summary>
        [Serializable]
        internal class ParameterCountMatchFunction : FSharpFunc<MethodInfo, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public MethodInfo methodInfo;
            internal ParameterCountMatchFunction(MethodInfo methodInfo)
            {
                this.methodInfo = methodInfo;
            }
            public override bool Invoke(MethodInfo mth)
            {
                return mth.GetParameters().Length == this.methodInfo.GetParameters().Length;
            }
        }
        /// <summary>
        /// Compares generic argument counts. GetGenericArguments returns an empty array for a
        /// non-generic method, so two non-generic methods match with a count of zero.
        /// </summary>
        [Serializable]
        internal class GenericArityMatchFunction : FSharpFunc<MethodInfo, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public MethodInfo methodInfo;
            internal GenericArityMatchFunction(MethodInfo methodInfo)
            {
                this.methodInfo = methodInfo;
            }
            public override bool Invoke(MethodInfo mth)
            {
                return mth.GetGenericArguments().Length == this.methodInfo.GetGenericArguments().Length;
            }
        }
        /// <summary>
        /// True only for open generic method definitions; non-generic methods and closed
        /// constructed methods give false.
        /// </summary>
        [Serializable]
        internal class IsGenericDefinitionFunction : FSharpFunc<MethodInfo, bool>
        {
            internal IsGenericDefinitionFunction()
            {
            }
            public override bool Invoke(MethodInfo mth)
            {
                return mth.IsGenericMethodDefinition;
            }
        }
        /// <summary>
        /// Compares names with string.Equals, which is ordinal and case-sensitive, so overloads
        /// sharing a name all pass.
        /// </summary>
        [Serializable]
        internal class SameNameFunction : FSharpFunc<MethodInfo, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public MethodInfo methodInfo;
            internal SameNameFunction(MethodInfo methodInfo)
            {
                this.methodInfo = methodInfo;
            }
            public override bool Invoke(MethodInfo mth)
            {
                return string.Equals(mth.Name, this.methodInfo.Name);
            }
        }
        /// <summary>
        /// Same role as ThrowErrorFunction, but typed to return a tuple of a MethodInfo, an
        /// optional IRValue and a list of IRValue. It always throws, so it can stand in any branch
        /// that must produce such a tuple.
        /// </summary>
        [Serializable]
        internal class ThrowLookupFunction : FSharpFunc<string, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>
        {
            internal ThrowLookupFunction()
            {
            }
            public override Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Last stage of the lookup chain: forwards the second Type to the wrapped function and
        /// returns its tuple.
        /// </summary>
        [Serializable]
        internal class TypeLookupClosure : FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>> Inner;
            internal TypeLookupClosure(FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>> inner)
            {
                this.Inner = inner;
            }
            public override Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>> Invoke(Type arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of the lookup chain: applies the first Type and wraps the returned function
        /// in TypeLookupClosure.
        /// </summary>
        [Serializable]
        internal class TypePairLookupClosure : FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>> Inner;
            internal TypePairLookupClosure(FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>> Invoke(Type arg20)
            {
                FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>> next = this.Inner.Invoke(arg20);
                return new TypeLookupClosure(next);
            }
        }
        /// <summary>
        /// Outer stage of a three-argument lookup over a MethodInfo and two Types. For example,
        /// Invoke(m).Invoke(t1).Invoke(t2) wraps Inner(m) in TypePairLookupClosure, wraps
        /// Inner(m)(t1) in TypeLookupClosure, and finally returns Inner(m)(t1)(t2).
        /// </summary>
        [Serializable]
        internal class MethodLookupClosure : FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>>> Inner;
            internal MethodLookupClosure(FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>> Invoke(MethodInfo arg10)
            {
                FSharpFunc<Type, FSharpFunc<Type, Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>>>> next = this.Inner.Invoke(arg10);
                return new TypePairLookupClosure(next);
            }
        }
    }
}
