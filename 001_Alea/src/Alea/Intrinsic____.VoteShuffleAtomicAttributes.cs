/*
 * Lowers calls to attributed methods into IR while a module is being built. Each attribute class
 * implements ICustomCallBuilder, and its Build method works in three steps: it checks the shape of
 * the F# argument list, gets the types it needs from the shared IR type builders, and emits either
 * one intrinsic call or a sequence of instructions through the current builder returned by
 * IR.getCurrent. When the arguments do not fit, the Any, Ballot and Shuffle builders return null,
 * which is F# None, while the atomic builder hands off to a failure helper. The remaining small
 * classes are F# closures that either raise with a message or forward their argument to a wrapped
 * function.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    using IRValue = Alea.Constructs.IRValue;
    using IRType = Alea.Constructs.IRType;
    using ICustomCallBuilder = Builders.ICustomCallBuilder;

    public static partial class Intrinsic____
    {
        /// <summary>
        /// Lowers a static call with exactly one argument into an intrinsic whose function type
        /// takes an int and returns an int, with the call's argument passed through as the operand.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class AnyAttribute : Attribute, ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
            {
                // An F# None reaches this code as null, so instance == null means the call has no
                // receiver. An empty F# list has a null TailOrNull, so this check and the next one
                // together admit exactly one argument. For [p], args.TailOrNull is the non-null
                // empty list and its TailOrNull is null, so it is accepted. For [p; q], the tail
                // is [q], whose tail is non-null, so it is rejected.
                if (instance == null && args.TailOrNull != null)
                {
                    FSharpList<IRValue> list = args;
                    if (list.TailOrNull.TailOrNull == null)
                    {
                        IRValue predicate = list.HeadOrDefault;
                        IRType intType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(int));
                        // Function takes the return type first and then the parameter list; here
                        // both are int, giving a one-parameter int function type.
                        IRType funcType = IR.TypeBuilder.Function.Invoke(IR.getTypeContext.Invoke(), context, intType, FSharpList<IRType>.Cons(intType, FSharpList<IRType>.Empty));
                        // The two table strings name the intrinsic. The Some(bool) flag comes from
                        // comparing a table number with zero, and the trailing null leaves the
                        // last optional argument as None.
                        return FSharpOption<IRValue>.Some(IR.ValueBuilder.Intrinsic.Invoke(IR.getCurrent.Invoke(), context, funcType, Strings.Get(61717), Strings.Get(53289), FSharpList<IRValue>.Cons(predicate, FSharpList<IRValue>.Empty), FSharpOption<bool>.Some(Numbers.Get(84024) != 0), null));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An F# closure of type string -&gt; int that raises through Operators.FailWith. It never
        /// returns normally, so the int result only lets it stand where an int-typed failure is
        /// expected.
        /// </summary>
        [Serializable]
        internal class AnyFailure : FSharpFunc<string, int>
        {
            internal AnyFailure()
            {}

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        /// <summary>
        /// Has the same one-argument static shape as AnyAttribute, but emits an intrinsic that
        /// returns uint.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class BallotAttribute : Attribute, ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
            {
                if (instance == null && args.TailOrNull != null)
                {
                    FSharpList<IRValue> list = args;
                    if (list.TailOrNull.TailOrNull == null)
                    {
                        IRValue predicate = list.HeadOrDefault;
                        IRType uintType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(uint));
                        IRType intType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(int));
                        // This is the only type difference from AnyAttribute: the return type is
                        // uint while the single parameter stays int.
                        IRType funcType = IR.TypeBuilder.Function.Invoke(IR.getTypeContext.Invoke(), context, uintType, FSharpList<IRType>.Cons(intType, FSharpList<IRType>.Empty));
                        return FSharpOption<IRValue>.Some(IR.ValueBuilder.Intrinsic.Invoke(IR.getCurrent.Invoke(), context, funcType, Strings.Get(62255), Strings.Get(53289), FSharpList<IRValue>.Cons(predicate, FSharpList<IRValue>.Empty), FSharpOption<bool>.Some(Numbers.Get(84028) != 0), null));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A closure that raises via FailWith; its uint result type matches the result type of the
        /// ballot intrinsic.
        /// </summary>
        [Serializable]
        internal class BallotFailure : FSharpFunc<string, uint>
        {
            internal BallotFailure()
            {}

            public override uint Invoke(string message)
            {
                return Operators.FailWith<uint>(message);
            }
        }

        /// <summary>
        /// Lowers a three-argument static call by splitting the first argument into fixed-width
        /// parts. It shuffles each part with the other two arguments and reassembles the parts in a
        /// fresh stack slot.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class ShuffleAttribute : Attribute, ICustomCallBuilder
        {
            internal string kind;
            /// <summary>
            /// Unlike the vote builders, no single intrinsic is emitted for the whole value.
            /// Instead, one shuffle per part is unrolled at build time.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
            {
                if (instance == null && args.TailOrNull != null)
                {
                    FSharpList<IRValue> list = args;
                    // These nested tail checks admit exactly three arguments. For [v; a; b],
                    // list.TailOrNull.TailOrNull is [b] (non-null), rest.TailOrNull.TailOrNull is
                    // the empty list (non-null), and last.TailOrNull.TailOrNull is null. Two
                    // arguments fail the first check and four fail the last.
                    if (list.TailOrNull.TailOrNull != null)
                    {
                        FSharpList<IRValue> rest = list.TailOrNull;
                        if (rest.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<IRValue> last = rest.TailOrNull;
                            if (last.TailOrNull.TailOrNull == null)
                            {
                                // The first argument is the value to split. The second and third
                                // arguments are passed unchanged to every part's shuffle.
                                IRValue second = rest.HeadOrDefault;
                                IRValue third = last.HeadOrDefault;
                                IRValue value = list.HeadOrDefault;
                                // The compile version is checked before any instruction is
                                // emitted, so an unsupported target fails with an exception rather
                                // than leaving partial IR.
                                if (IR.compileVersion.Invoke(context).got.number < Numbers.Get(84032))
                                {
                                    throw new Exception(Strings.Get(62605));
                                }
                                IRValue source;
                                IRValue slot;
                                IRValue parts;
                                // An addressable value is read in place through its address. Any
                                // other value must first be given memory, because the pointer
                                // casts below need a pointer to reinterpret.
                                if (Helpers.tryAddressable.Invoke(value) != null)
                                {
                                    source = Lift.address.Invoke(Helpers.asAddressable.Invoke(value));
                                }
                                else
                                {
                                    // A stack slot of the value's own type is allocated, and the
                                    // value is stored into it. The slot then serves as the source
                                    // address.
                                    slot = Lift.alloca.Invoke(IR.getCurrent.Invoke(), context, Lift.typeOf.Invoke(value), null, null);
                                    parts = Lift.store.Invoke(IR.getCurrent.Invoke(), context, slot, value, FSharpOption<bool>.Some(Numbers.Get(84036) != 0));
                                    source = slot;
                                }
                                // A second slot of the same type collects the shuffled parts. It
                                // is read back as the call's result.
                                slot = Lift.alloca.Invoke(IR.getCurrent.Invoke(), context, Lift.typeOf.Invoke(value), null, null);
                                IRType uintType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(uint));
                                IRType ushortType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(ushort));
                                IRType byteType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(byte));
                                IRType partType;
                                // The part type is the first of uint, ushort and byte that
                                // fitsType accepts for the value, with byte as the fallback when
                                // neither wider type fits.
                                if (Intrinsic____.fitsType(value, uintType))
                                {
                                    partType = uintType;
                                }
                                else if (Intrinsic____.fitsType(value, ushortType))
                                {
                                    partType = ushortType;
                                }
                                else
                                {
                                    partType = byteType;
                                }
                                int partCount;
                                int total;
                                IRType irType;
                                irType = Lift.typeOf.Invoke(value);
                                total = Helpers.sizeOf.Invoke(irType).size;
                                int current = Helpers.sizeOf.Invoke(partType).size;
                                // The part count comes from integer division of the value's size,
                                // adjusted by a table constant, by the part size. Both sizes come
                                // from Helpers.sizeOf.
                                partCount = (total + current - Numbers.Get(84040)) / current;
                                // Both slots are viewed through pointers to the part type. As a
                                // result, element i of the source and element i of the result
                                // cover the same bytes of their respective values.
                                parts = Lift.pointerCast.Invoke(IR.getCurrent.Invoke(), context, source, partType);
                                IRValue resultParts = Lift.pointerCast.Invoke(IR.getCurrent.Invoke(), context, slot, partType);
                                // The shuffle callee type is a function pointer over the curried
                                // uint -> uint -> uint -> uint signature. It is handed to
                                // buildShufflePart together with the uint type and the part type.
                                irType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, uint>>>));
                                IRType shuffleType = IR.TypeBuilder.FuncPointer.Invoke(IR.getTypeContext.Invoke(), context, irType);
                                current = Numbers.Get(84044);
                                total = partCount - Numbers.Get(84048);
                                // The do-while runs inside the builder, not in the generated code,
                                // and emits one load, shuffle and store per part index. The guard
                                // is needed because a do-while always runs its body once, so
                                // without it a range with no parts would still emit one element
                                // access.
                                if (total >= current)
                                {
                                    do
                                    {
                                        // The same constant index addresses both the source
                                        // element and the target element. This keeps each shuffled
                                        // part in the position it was taken from.
                                        IRValue index = IR.makeInt32.Invoke(IR.getCurrent.Invoke(), context, current);
                                        IRValue sourceElement = Lift.elementPointer.Invoke(IR.getCurrent.Invoke(), context, parts, FSharpList<IRValue>.Cons(index, FSharpList<IRValue>.Empty));
                                        IRValue part = Lift.load.Invoke(IR.getCurrent.Invoke(), context, sourceElement);
                                        // Every part is shuffled with the same second and third
                                        // call arguments. Only the loaded part changes from one
                                        // iteration to the next.
                                        IRValue shuffled = Intrinsic____.buildShufflePart(this, context, second, third, uintType, partType, shuffleType, part);
                                        IRValue targetElement = Lift.elementPointer.Invoke(IR.getCurrent.Invoke(), context, resultParts, FSharpList<IRValue>.Cons(index, FSharpList<IRValue>.Empty));
                                        IRValue stored = Lift.store.Invoke(IR.getCurrent.Invoke(), context, targetElement, shuffled, FSharpOption<bool>.Some(Numbers.Get(84052) != 0));
                                        current = current + Numbers.Get(84056);
                                    } while (current != total + Numbers.Get(84060));
                                }
                                // Reading the result slot after the loop gives a value of the
                                // original type, assembled from the shuffled parts.
                                return FSharpOption<IRValue>.Some(Lift.read.Invoke(IR.getCurrent.Invoke(), context, slot, null));
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An identity closure over strings that returns its input unchanged.
        /// </summary>
        [Serializable]
        internal class ShuffleFormat : FSharpFunc<string, string>
        {
            internal ShuffleFormat()
            {}

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// ShuffleFailure1 through ShuffleFailure12 are closures that each raise through
        /// Operators.FailWith with the given message. The generic and int result types only let
        /// each one appear where a value of that type is expected.
        /// </summary>
        [Serializable]
        internal class ShuffleFailure1<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure1()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure2<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure2()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure3<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure3()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure4<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure4()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// This non-generic variant fixes the result type to int. Like the generic variants, it
        /// never returns normally.
        /// </summary>
        [Serializable]
        internal class ShuffleFailure5 : FSharpFunc<string, int>
        {
            internal ShuffleFailure5()
            {}

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure6<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure6()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Behaves the same as ShuffleFailure5: it raises with the message and fixes the result
        /// type to int.
        /// </summary>
        [Serializable]
        internal class ShuffleFailure7 : FSharpFunc<string, int>
        {
            internal ShuffleFailure7()
            {}

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure8<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure8()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Another int-typed raising closure with the same behaviour as the previous int variants.
        /// </summary>
        [Serializable]
        internal class ShuffleFailure9 : FSharpFunc<string, int>
        {
            internal ShuffleFailure9()
            {}

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure10<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure10()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// The last int-typed raising closure. Its body is identical to ShuffleFailure5,
        /// ShuffleFailure7 and ShuffleFailure9.
        /// </summary>
        [Serializable]
        internal class ShuffleFailure11 : FSharpFunc<string, int>
        {
            internal ShuffleFailure11()
            {}

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class ShuffleFailure12<T> : FSharpFunc<string, T>
        {
            internal ShuffleFailure12()
            {}

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Lowers atomic calls by dispatching on the op string. Two operation names go straight to
        /// buildAtomicOperation, and a third operation handles integer-pointer operands by working
        /// on an int or long of the same size.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class AtomicOperationAttribute : Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Selects the operation branch in Build. The field is compared with table strings by
            /// ordinal equality, and a name matching none of them reaches the failure call.
            /// </summary>
            internal string op;
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
            {
                string name = op;
                // The first two operation names share one argument shape and differ only in which
                // name matched.
                if (string.Equals(name, Strings.Get(60480)))
                {
                    if (instance == null && args.TailOrNull != null)
                    {
                        FSharpList<IRValue> list = args;
                        // Together with the next check, this admits exactly two arguments. For
                        // [addr; x], the list's tail is [x], whose tail is the non-null empty
                        // list, and rest.TailOrNull.TailOrNull is null.
                        if (list.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<IRValue> rest = list.TailOrNull;
                            if (rest.TailOrNull.TailOrNull == null)
                            {
                                IRValue operand = rest.HeadOrDefault;
                                IRValue address = list.HeadOrDefault;
                                // The first argument is the address and the second is the operand,
                                // so their order in the call decides which is which.
                                return FSharpOption<IRValue>.Some(Intrinsic____.buildAtomicOperation(this, context, address, operand));
                            }
                        }
                    }
                }
                else if (string.Equals(name, Strings.Get(60558)))
                {
                    // This branch has the same exact two-argument shape as the one above and the
                    // same call to buildAtomicOperation.
                    if (instance == null && args.TailOrNull != null)
                    {
                        FSharpList<IRValue> list = args;
                        if (list.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<IRValue> rest = list.TailOrNull;
                            if (rest.TailOrNull.TailOrNull == null)
                            {
                                IRValue operand = rest.HeadOrDefault;
                                IRValue address = list.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic____.buildAtomicOperation(this, context, address, operand));
                            }
                        }
                    }
                }
                else
                {
                    // The third operation is taken only for a static call whose name matches. Any
                    // other shape falls through to the failure call.
                    if (string.Equals(name, Strings.Get(60384)) && instance == null && args.TailOrNull != null)
                    {
                        FSharpList<IRValue> list = args;
                        if (list.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<IRValue> rest = list.TailOrNull;
                            if (rest.TailOrNull.TailOrNull == null)
                            {
                                IRValue operand = rest.HeadOrDefault;
                                IRValue address;
                                IRType operandType = Lift.typeOf.Invoke(operand);
                                // This path is taken only for an operand whose type
                                // matchIntPointerType accepts. Any other operand type falls
                                // through to the failure call with the op name.
                                if (Helpers.matchIntPointerType.Invoke(operandType) != null)
                                {
                                    operand = rest.HeadOrDefault;
                                    address = list.HeadOrDefault;
                                    int size;
                                    IRType type = Lift.typeOf.Invoke(operand);
                                    size = Helpers.sizeOf.Invoke(type).size;
                                    IRType intType;
                                    // The integer type is chosen by the operand's byte size. A
                                    // size equal to the first table constant uses int, a size
                                    // equal to the second uses long, and any other size goes to
                                    // failOperandSize.
                                    switch (size - Numbers.Get(84064))
                                    {
                                        case 0:
                                            intType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(int));
                                            break;
                                        default:
                                            switch (size - Numbers.Get(84068))
                                            {
                                                case 0:
                                                    intType = IR.TypeBuilder.Nonparametric.Invoke(IR.getTypeContext.Invoke(), context, typeof(long));
                                                    break;
                                                default:
                                                    // failOperandSize is typed to return IRType, so the
                                                    // failure can stand in the switch as an ordinary
                                                    // assignment.
                                                    intType = Intrinsic____.failOperandSize<IRType>(this, operand);
                                                    break;
                                            }
                                            break;
                                    }
                                    operandType = intType;
                                    // The address is recast to point at the chosen integer type,
                                    // and the operand is converted to that type. The atomic
                                    // operation then runs on plain integers of the same size.
                                    IRValue intAddress = Lift.pointerCast.Invoke(IR.getCurrent.Invoke(), context, address, operandType);
                                    IRValue intOperand = Lift.convert.Invoke(IR.getCurrent.Invoke(), context, operand, operandType);
                                    IRValue result = Intrinsic____.buildAtomicPointerOperation(this, context, intAddress, intOperand);
                                    // The integer result is converted back to the operand's
                                    // original type. The caller therefore sees a value of the type
                                    // it passed in.
                                    return FSharpOption<IRValue>.Some(Lift.convert.Invoke(IR.getCurrent.Invoke(), context, result, Lift.typeOf.Invoke(operand)));
                                }
                            }
                        }
                    }
                }
                // Reached for an unrecognized op name, an argument list of the wrong length, an
                // instance call, or a rejected operand type. The op name is passed along for the
                // failure.
                return Intrinsic____.failAtomicOperation(this, args, instance, context, name, null);
            }
        }

        /// <summary>
        /// A closure that throws Exception directly with the message instead of going through
        /// FailWith. Its generic result type lets it fit any expected type.
        /// </summary>
        [Serializable]
        internal class AtomicFailure1<a> : FSharpFunc<string, a>
        {
            internal AtomicFailure1()
            {}

            public override a Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Wraps a function from IRType to a and forwards each call to it unchanged.
        /// </summary>
        [Serializable]
        internal class AtomicTypeContinuation<a> : FSharpFunc<IRType, a>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, a> clo2;
            internal AtomicTypeContinuation(FSharpFunc<IRType, a> continuation)
            {
                clo2 = continuation;
            }

            public override a Invoke(IRType arg20)
            {
                return clo2.Invoke(arg20);
            }
        }

        /// <summary>
        /// Holds a curried function that takes a string and then an IRType.
        /// </summary>
        [Serializable]
        internal class AtomicFormatContinuation<a> : FSharpFunc<string, FSharpFunc<IRType, a>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRType, a>> clo1;
            internal AtomicFormatContinuation(FSharpFunc<string, FSharpFunc<IRType, a>> continuation)
            {
                clo1 = continuation;
            }

            /// <summary>
            /// Applying the string yields the inner function, which is then wrapped in
            /// AtomicTypeContinuation. The IRType argument is therefore supplied in a second,
            /// separate call.
            /// </summary>
            public override FSharpFunc<IRType, a> Invoke(string arg10)
            {
                FSharpFunc<IRType, a> next = clo1.Invoke(arg10);
                return new Intrinsic____.AtomicTypeContinuation<a>(next);
            }
        }

        /// <summary>
        /// Behaves the same as AtomicFailure1: it throws Exception with the message and returns no
        /// value.
        /// </summary>
        [Serializable]
        internal class AtomicFailure2<a> : FSharpFunc<string, a>
        {
            internal AtomicFailure2()
            {}

            public override a Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Wraps a function over AddressSpace and forwards its argument unchanged, in the same way
        /// that AtomicTypeContinuation does for IRType.
        /// </summary>
        [Serializable]
        internal class AtomicSpaceContinuation<a> : FSharpFunc<AddressSpace, a>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<AddressSpace, a> clo2;
            internal AtomicSpaceContinuation(FSharpFunc<AddressSpace, a> continuation)
            {
                clo2 = continuation;
            }

            public override a Invoke(AddressSpace arg20)
            {
                return clo2.Invoke(arg20);
            }
        }
    }
}
