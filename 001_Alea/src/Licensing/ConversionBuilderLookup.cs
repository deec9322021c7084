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
        /// Maps an integer IR type to the built-in conversion operator of the same sign and width,
        /// paired with its custom call builder, for example signed 16 bits to OperatorToInt16.
        /// </summary>
        internal static FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>> GetConversionBuilder(IRType t, Unit unit)
        {
            // Reads the integer properties of t; the lookup depends only on the Signed flag and
            // the Bits count, and the unit argument is not used.
            var prop = t.Integer;

            // Sign is tested first because the same bit width maps to different operators: a
            // signed 32-bit type gets OperatorToInt32, an unsigned one gets OperatorToUInt32.
            if (prop.Signed)
                switch (prop.Bits)
                {
                    case 8: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt8);
                    case 16: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt16);
                    case 32: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt32);
                    case 64: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToInt64);
                    // Any signed width other than 8, 16, 32 or 64 returns null here and never
                    // falls through to the unsigned switch below. A null FSharpOption is how F#
                    // represents None, so callers see "no builder" rather than an exception.
                    default: return null;
                }

            switch (prop.Bits)
            {
                case 8: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt8);
                case 16: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt16);
                case 32: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt32);
                case 64: return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(CustomCallBuilders.OperatorToUInt64);
            }

            // Reached for an unsigned integer whose width is none of 8, 16, 32 or 64; null is the
            // F# None value, meaning no conversion builder applies.
            return null;
        }

        /// <summary>
        /// F# function object that turns an error message into a thrown exception; marked
        /// Serializable like the other closures here so it can travel with serialized function
        /// values.
        /// </summary>
        [Serializable]
        internal class ErrorRaiser : FSharpFunc<string, FSharpOption<IRValue>>
        {
            internal ErrorRaiser()
            {
            }

            /// <summary>
            /// The return type matches the other callbacks of type FSharpFunc returning
            /// FSharpOption&lt;IRValue&gt;, so this can be passed wherever such a function is
            /// expected.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(string message)
            {
                // Never returns normally: every call raises an exception carrying the given
                // message, so the declared option result is never produced.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Holds a one-argument function over Type and forwards each call to it, giving the partial
        /// result of CurriedTypeFunc a concrete serializable class.
        /// </summary>
        [Serializable]
        internal class TypeValueWrapper : FSharpFunc<Type, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Public and mutable, so a later assignment replaces the function that Invoke forwards
            /// to.
            /// </summary>
            public FSharpFunc<Type, FSharpOption<IRValue>> Inner;

            internal TypeValueWrapper(FSharpFunc<Type, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(Type type)
            {
                // Pure delegation: the result, including a null (None) option, comes back from
                // Inner unchanged.
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Two-argument function over Type in curried form: calling Invoke with one Type yields a
        /// function still waiting for the second Type.
        /// </summary>
        [Serializable]
        internal class CurriedTypeFunc : FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>>
        {
            public FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>> Inner;

            internal CurriedTypeFunc(FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<Type, FSharpOption<IRValue>> Invoke(Type type)
            {
                // Applies only the first Type argument; the remaining one-argument function is
                // wrapped so the result is again a serializable FSharpFunc of the local
                // TypeValueWrapper class.
                FSharpFunc<Type, FSharpOption<IRValue>> partial = Inner.Invoke(type);
                return new TypeValueWrapper(partial);
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr1<T> : FSharpFunc<string, deviceptr<T>>
        {
            internal StringToDevicePtr1()
            {
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr2<T> : FSharpFunc<string, deviceptr<T>>
        {
            internal StringToDevicePtr2()
            {
            }
        }

        [Serializable]
        internal partial class StringToDevicePtr3<T> : FSharpFunc<string, deviceptr<T>>
        {
            internal StringToDevicePtr3()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt1 : FSharpFunc<string, int>
        {
            internal StringToInt1()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt2 : FSharpFunc<string, int>
        {
            internal StringToInt2()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt3 : FSharpFunc<string, int>
        {
            internal StringToInt3()
            {
            }
        }

        [Serializable]
        internal partial class StringToUnit1 : FSharpFunc<string, Unit>
        {
            internal StringToUnit1()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt4 : FSharpFunc<string, int>
        {
            internal StringToInt4()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt5 : FSharpFunc<string, int>
        {
            internal StringToInt5()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt6 : FSharpFunc<string, int>
        {
            internal StringToInt6()
            {
            }
        }

        [Serializable]
        internal partial class StringToUnit2 : FSharpFunc<string, Unit>
        {
            internal StringToUnit2()
            {
            }
        }

        [Serializable]
        internal partial class StringToUnit3 : FSharpFunc<string, Unit>
        {
            internal StringToUnit3()
            {
            }
        }

        [Serializable]
        internal partial class StringToUnit4 : FSharpFunc<string, Unit>
        {
            internal StringToUnit4()
            {
            }
        }

        [Serializable]
        internal partial class StringToUInt1 : FSharpFunc<string, uint>
        {
            internal StringToUInt1()
            {
            }
        }

        [Serializable]
        internal partial class StringToUInt2 : FSharpFunc<string, uint>
        {
            internal StringToUInt2()
            {
            }
        }

        [Serializable]
        internal partial class StringToUInt3 : FSharpFunc<string, uint>
        {
            internal StringToUInt3()
            {
            }
        }

        [Serializable]
        internal partial class StringToUInt4 : FSharpFunc<string, uint>
        {
            internal StringToUInt4()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt7 : FSharpFunc<string, int>
        {
            internal StringToInt7()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt8 : FSharpFunc<string, int>
        {
            internal StringToInt8()
            {
            }
        }

        [Serializable]
        internal partial class StringToUInt5 : FSharpFunc<string, uint>
        {
            internal StringToUInt5()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue1<T> : FSharpFunc<string, T>
        {
            internal StringToValue1()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue2<T> : FSharpFunc<string, T>
        {
            internal StringToValue2()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue3<T> : FSharpFunc<string, T>
        {
            internal StringToValue3()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue4<T> : FSharpFunc<string, T>
        {
            internal StringToValue4()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt9 : FSharpFunc<string, int>
        {
            internal StringToInt9()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt10 : FSharpFunc<string, int>
        {
            internal StringToInt10()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt11 : FSharpFunc<string, int>
        {
            internal StringToInt11()
            {
            }
        }

        [Serializable]
        internal partial class StringToInt12 : FSharpFunc<string, int>
        {
            internal StringToInt12()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue5<T> : FSharpFunc<string, T>
        {
            internal StringToValue5()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue6<T> : FSharpFunc<string, T>
        {
            internal StringToValue6()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue7<T> : FSharpFunc<string, T>
        {
            internal StringToValue7()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue8<T> : FSharpFunc<string, T>
        {
            internal StringToValue8()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue9<T> : FSharpFunc<string, T>
        {
            internal StringToValue9()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue10<T> : FSharpFunc<string, T>
        {
            internal StringToValue10()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue11<T> : FSharpFunc<string, T>
        {
            internal StringToValue11()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue12<T> : FSharpFunc<string, T>
        {
            internal StringToValue12()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue13<TDst> : FSharpFunc<string, TDst>
        {
            internal StringToValue13()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue14<T> : FSharpFunc<string, T>
        {
            internal StringToValue14()
            {
            }
        }

        [Serializable]
        internal partial class StringToValue15<T> : FSharpFunc<string, T>
        {
            internal StringToValue15()
            {
            }
        }
    }
}
