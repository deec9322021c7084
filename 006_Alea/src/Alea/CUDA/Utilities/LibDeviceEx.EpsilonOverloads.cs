/*
 * Picks a machine epsilon by argument type: each op_Dollar overload on EpsilonHost takes a double
 * or float, ignores its value and returns an F# unit thunk that yields that type's epsilon.
 * Equality on EpsilonHost compares no fields, so any two instances are equal.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA.Utilities
{
    public static partial class LibDeviceEx
    {
        public partial class EpsilonHost : IEquatable<EpsilonHost>, IStructuralEquatable, IComparable<EpsilonHost>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// The double argument only selects this overload; its value is never read.
            /// </summary>
            public static FSharpFunc<Unit, double> op_Dollar(EpsilonHost EpsilonHost, double _arg2)
            {
                return new DoubleEpsilonThunk();
            }

            public static FSharpFunc<Unit, float> op_Dollar(EpsilonHost EpsilonHost, float _arg4)
            {
                return new FloatEpsilonThunk();
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                if ((this != null))
                {
                    // This is only a type check, and the comparer is not used, so any EpsilonHost
                    // counts as equal.
                    if ((obj as EpsilonHost) != null)
                    {
                        return true;
                    }

                    return false;
                }
                else
                {
                    return (obj == null);
                }
            }

            public bool Equals(EpsilonHost obj)
            {
                if ((this != null))
                {
                    EpsilonHost that = obj;
                    return (that != null);
                }
                else
                {
                    return (obj == null);
                }
            }

            public sealed override bool Equals(object obj)
            {
                var that = obj as EpsilonHost;
                // Objects that are not an EpsilonHost, null included, compare unequal.
                if (that != null) return Equals(that);
                return false;
            }
        }

        [Serializable]
        internal class DoubleEpsilonThunk : FSharpFunc<Unit, double>
        {
            internal DoubleEpsilonThunk()
            {
            }

            public override double Invoke(Unit unitVar0)
            {
                // This is 2^-52, the gap between 1.0 and the next larger double.
                return 2.220446049250313E-16;
            }
        }

        [Serializable]
        internal class FloatEpsilonThunk : FSharpFunc<Unit, float>
        {
            internal FloatEpsilonThunk()
            {
            }

            public override float Invoke(Unit unitVar0)
            {
                // This is 2^-23, the same gap for single precision.
                return 1.1920929E-07f;
            }
        }
    }
}
