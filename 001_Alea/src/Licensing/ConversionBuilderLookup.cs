/*
 * Finds the custom call builder that converts a value to an IR integer type, chosen by the type's
 * signedness and bit width, and returns F# None when no builder matches. The rest of the class is
 * a set of serializable F# function objects. ErrorRaiser and every StringTo* class raise an
 * exception carrying the message they are given, and each declares a different result type so that
 * it fits wherever a function returning that type is expected. CurriedTypeFunc and
 * TypeValueWrapper carry a curried two-Type function across two separate applications. Apart from
 * the Inner fields, these function objects keep no state.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using static Alea.Overrides;

namespace Licensing
{
    internal static partial class ConversionBuilderLookup
    {
        /// <summary>
        /// Returns the matching conversion as Some of a MethodInfo and builder pair. A null result
        /// is F# None, because FSharp.Core represents None as null. Only 8, 16, 32 and 64 bits are
        /// matched, for both signed and unsigned types. For example, a signed 16-bit type yields
        /// OperatorToInt16 and an unsigned 8-bit type yields OperatorToUInt8.
        /// </summary>
        internal static FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>> GetConversionBuilder(IRType t, Unit unit)
        {
            // Only the Signed flag and the Bits count of the integer description decide the
            // result.
            var prop = t.Integer;

            // Signed types are handled completely inside this switch, because every case returns.
            // Control reaches the unsigned switch below only when Signed is false.
            if (prop.Signed)
                switch (prop.Bits)
                {
                    case 8: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt8);
                    case 16: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt16);
                    case 32: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt32);
                    case 64: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt64);
                    // A signed width outside the four supported sizes, such as 24 or 128, gives
                    // None here rather than falling through to an unsigned builder.
                    default: return null;
                }

            // This switch has no default case. An unsupported unsigned width drops out of it and
            // reaches the final return of None.
            switch (prop.Bits)
            {
                case 8: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt8);
                case 16: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt16);
                case 32: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt32);
                case 64: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt64);
            }

            // Reached only for unsigned types whose width is not 8, 16, 32 or 64.
            return null;
        }

        /// <summary>
        /// An F# function from a message to an optional IR value that never produces a value. Any
        /// call to it ends in an exception, so it can stand in where an IRValue-producing function
        /// is required but reaching that point is an error.
        /// </summary>
        [Serializable]
        internal class ErrorRaiser : FSharpFunc<string, FSharpOption<IRValue>>
        {
            internal ErrorRaiser()
            {
            }

            /// <summary>
            /// The declared FSharpOption&lt;IRValue&gt; result is never returned. The message
            /// passed in becomes the text of a plain System.Exception.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards a single Type argument to Inner. It is the object that CurriedTypeFunc hands
        /// back after the first Type has been applied.
        /// </summary>
        [Serializable]
        internal class TypeValueWrapper : FSharpFunc<Type, FSharpOption<IRValue>>
        {
            /// <summary>
            /// The function being forwarded to. It is set by the constructor but is public and
            /// writable, so whatever it holds when Invoke runs is what gets called.
            /// </summary>
            public FSharpFunc<Type, FSharpOption<IRValue>> Inner;

            internal TypeValueWrapper(FSharpFunc<Type, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Adds no behaviour of its own. The result, or any exception, comes straight from
            /// Inner.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(Type type)
            {
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Wraps a curried function of two Type arguments. Applying it to the first Type returns a
        /// function that still waits for the second Type.
        /// </summary>
        [Serializable]
        internal class CurriedTypeFunc : FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>>
        {
            /// <summary>
            /// The curried function itself. It is called once for each application of the first
            /// Type.
            /// </summary>
            public FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>> Inner;

            internal CurriedTypeFunc(FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// A call with type A returns a wrapper. Invoking that wrapper with type B then runs
            /// Inner(A)(B), so the final optional IR value is only computed at the second call.
            /// </summary>
            public override FSharpFunc<Type, FSharpOption<IRValue>> Invoke(Type type)
            {
                // Inner is applied immediately, so any work or exception in its first stage
                // happens here, before the second Type is known.
                FSharpFunc<Type, FSharpOption<IRValue>> partial = Inner.Invoke(type);
                // A new wrapper is allocated on every call, even when the same Type is applied
                // more than once.
                return new TypeValueWrapper(partial);
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr1<T> : FSharpFunc<string, deviceptr<T>>
        {
            /// <summary>
            /// The StringToDevicePtr classes share one shape: they take a message and are typed to
            /// return a device pointer of T. No pointer is ever produced.
            /// </summary>
            internal StringToDevicePtr1()
            {
            }

            public override deviceptr<T> Invoke(string message)
            {
                // FSharp.Core's FailWith raises System.Exception with the message, so control
                // never returns normally. The deviceptr<T> type exists only so the call fits where
                // a pointer is expected.
                return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr2<T> : FSharpFunc<string, deviceptr<T>>
        {
            internal StringToDevicePtr2()
            {
            }

            public override deviceptr<T> Invoke(string message)
            {
                // Behaves the same as StringToDevicePtr1. The two are separate types with the same
                // signature and the same failing body.
                return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr3<T> : FSharpFunc<string, deviceptr<T>>
        {
            internal StringToDevicePtr3()
            {
            }

            public override deviceptr<T> Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt1 : FSharpFunc<string, int>
        {
            internal StringToInt1()
            {
            }

            public override int Invoke(string message)
            {
                // The int result type lets this failure stand in for an integer-valued expression.
                // Calling it with any message raises System.Exception instead.
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt2 : FSharpFunc<string, int>
        {
            internal StringToInt2()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt3 : FSharpFunc<string, int>
        {
            internal StringToInt3()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToUnit1 : FSharpFunc<string, Unit>
        {
            internal StringToUnit1()
            {
            }

            public override Unit Invoke(string message)
            {
                // Here the result type is Unit, so the function fits where a side-effecting F#
                // function is expected. Invoking it still ends in an exception rather than
                // returning unit.
                return Microsoft.FSharp.Core.Operators.FailWith<Unit>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt4 : FSharpFunc<string, int>
        {
            internal StringToInt4()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt5 : FSharpFunc<string, int>
        {
            internal StringToInt5()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt6 : FSharpFunc<string, int>
        {
            internal StringToInt6()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToUnit2 : FSharpFunc<string, Unit>
        {
            internal StringToUnit2()
            {
            }

            public override Unit Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<Unit>(message);
            }
        }

        [Serializable]
        internal partial class StringToUnit3 : FSharpFunc<string, Unit>
        {
            internal StringToUnit3()
            {
            }

            public override Unit Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<Unit>(message);
            }
        }

        [Serializable]
        internal partial class StringToUnit4 : FSharpFunc<string, Unit>
        {
            internal StringToUnit4()
            {
            }

            public override Unit Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<Unit>(message);
            }
        }

        [Serializable]
        internal partial class StringToUInt1 : FSharpFunc<string, uint>
        {
            internal StringToUInt1()
            {
            }

            public override uint Invoke(string message)
            {
                // The uint variants follow the same rule as the int ones: the result type is uint,
                // but every call raises the given message.
                return Microsoft.FSharp.Core.Operators.FailWith<uint>(message);
            }
        }

        [Serializable]
        internal partial class StringToUInt2 : FSharpFunc<string, uint>
        {
            internal StringToUInt2()
            {
            }

            public override uint Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<uint>(message);
            }
        }

        [Serializable]
        internal partial class StringToUInt3 : FSharpFunc<string, uint>
        {
            internal StringToUInt3()
            {
            }

            public override uint Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<uint>(message);
            }
        }

        [Serializable]
        internal partial class StringToUInt4 : FSharpFunc<string, uint>
        {
            internal StringToUInt4()
            {
            }

            public override uint Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<uint>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt7 : FSharpFunc<string, int>
        {
            internal StringToInt7()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt8 : FSharpFunc<string, int>
        {
            internal StringToInt8()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToUInt5 : FSharpFunc<string, uint>
        {
            internal StringToUInt5()
            {
            }

            public override uint Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<uint>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue1<T> : FSharpFunc<string, T>
        {
            internal StringToValue1()
            {
            }

            public override T Invoke(string message)
            {
                // The generic StringToValue classes let one failing body serve any result type T.
                // The type argument chosen at construction fixes what the call site believes is
                // returned.
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue2<T> : FSharpFunc<string, T>
        {
            internal StringToValue2()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue3<T> : FSharpFunc<string, T>
        {
            internal StringToValue3()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue4<T> : FSharpFunc<string, T>
        {
            internal StringToValue4()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt9 : FSharpFunc<string, int>
        {
            internal StringToInt9()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt10 : FSharpFunc<string, int>
        {
            internal StringToInt10()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt11 : FSharpFunc<string, int>
        {
            internal StringToInt11()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToInt12 : FSharpFunc<string, int>
        {
            internal StringToInt12()
            {
            }

            public override int Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue5<T> : FSharpFunc<string, T>
        {
            internal StringToValue5()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue6<T> : FSharpFunc<string, T>
        {
            internal StringToValue6()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue7<T> : FSharpFunc<string, T>
        {
            internal StringToValue7()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue8<T> : FSharpFunc<string, T>
        {
            internal StringToValue8()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue9<T> : FSharpFunc<string, T>
        {
            internal StringToValue9()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue10<T> : FSharpFunc<string, T>
        {
            internal StringToValue10()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue11<T> : FSharpFunc<string, T>
        {
            internal StringToValue11()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue12<T> : FSharpFunc<string, T>
        {
            internal StringToValue12()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue13<TDst> : FSharpFunc<string, TDst>
        {
            internal StringToValue13()
            {
            }

            public override TDst Invoke(string message)
            {
                // The type parameter is named TDst here, but the behaviour matches the other
                // generic variants: the message is raised and nothing of type TDst is produced.
                return Microsoft.FSharp.Core.Operators.FailWith<TDst>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue14<T> : FSharpFunc<string, T>
        {
            internal StringToValue14()
            {
            }

            public override T Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal partial class StringToValue15<T> : FSharpFunc<string, T>
        {
            internal StringToValue15()
            {
            }

            public override T Invoke(string message)
            {
                // This is the last of the failing function objects. As with the rest, an empty or
                // null message still results in an exception, because FailWith does not return.
                return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
            }
        }
    }
}
