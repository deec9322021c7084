/*
 * Generates code for warp-level device intrinsics. Each attribute class implements
 * Builders.ICustomCallBuilder. Its Build takes the module-building context, an optional instance,
 * the reflected method and the IR argument list, and returns an IR value wrapped in Some, or null
 * (F# None) when the call shape is declined. WarpID, LaneMask, All, Any and Ballot emit inline
 * assembly whose text and constraint come from StringPool, typed by a device function type that
 * IRTypeBuilder builds. Shuffle splits its value into uint, ushort or byte pieces, shuffles each
 * piece through Intrinsic.EmitShuffle and rebuilds the result in a stack slot. The small
 * FSharpFunc subclasses either raise an F# failure with a message or pass and wrap string
 * functions; LaneMask uses the string functions to apply a printf format.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Printf = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>;

namespace Alea {
    public static partial class Intrinsic {
        // cuda
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class WarpIDAttribute : Attribute, ICustomCallBuilder {
            /// <summary>
            /// Accepts only a static call with an empty argument list. If the diagnostic-info tag
            /// of the compile options equals a stored value, the result is built from a
            /// deserialized quotation; otherwise inline assembly returning an int is emitted.
            /// </summary>
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                // The flag is computed before the argument check and is read only inside it, where
                // it chooses between the quotation path and the assembly path.
                var flag = context.CompileOptions.DiagnosticInfoValue.Tag == EmbeddedData.ReadInt32(112907);
                // instance == null means there is no receiver (F# None), and a null TailOrNull
                // marks the empty list, so only argument-free static calls enter here.
                if (instance == null && arguments.TailOrNull == null) {
                    if (flag) {
                        // The referencedTypes slots are sized and indexed by stored values and
                        // tell Deserialize40 which types the serialized quotation refers to. Each
                        // index must match the position the bytes expect, or the wrong type is
                        // resolved.
                        var referencedTypes = new Type[EmbeddedData.ReadInt32(112911)];
                        referencedTypes[EmbeddedData.ReadInt32(112915)] = typeof (Microsoft.FSharp.Core.Operators);
                        referencedTypes[EmbeddedData.ReadInt32(112919)] = typeof (int);
                        referencedTypes[EmbeddedData.ReadInt32(112923)] = typeof (Intrinsic);
                        referencedTypes[EmbeddedData.ReadInt32(112927)] = typeof (Tuple<,>);
                        referencedTypes[EmbeddedData.ReadInt32(112931)] = typeof (string);
                        referencedTypes[EmbeddedData.ReadInt32(112935)] = typeof (Tuple<,,,,>);
                        referencedTypes[EmbeddedData.ReadInt32(112939)] = typeof (DeviceArch);
                        referencedTypes[EmbeddedData.ReadInt32(112943)] = typeof (IRModuleBuildingContext);
                        referencedTypes[EmbeddedData.ReadInt32(112947)] = typeof (CompileOptions);
                        // No splice types are filled. spliceExprs holds one spliced value, the
                        // current building context, bound under a pooled name.
                        var spliceTypes = new Type[EmbeddedData.ReadInt32(112951)];
                        var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(112955)];
                        spliceExprs[EmbeddedData.ReadInt32(112959)] = Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName(context, StringPool.ReadString(66293));
                        // The serialized quotation body is unpacked from embedded data at a fixed
                        // offset into a buffer of stored length.
                        var bytes = new byte[EmbeddedData.ReadInt32(112963)];
                        EmbeddedData.CopyPackedBlock(bytes, 112967);
                        // Cast<int> gives the deserialized expression the int type the intrinsic
                        // returns; a type mismatch makes the cast throw here.
                        var value = Microsoft.FSharp.Quotations.FSharpExpr.Cast<int>(Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof (Licensing.BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, bytes));
                        var irInstructionBuilder = IRInstructionBuilder.Instance;
                        var expr = value;
                        // IRInstructionBuilder lowers the quotation in the same context, so the
                        // result is whatever IR that expression produces, not a fixed assembly
                        // string.
                        return FSharpOption<IRValue>.Some(irInstructionBuilder.BuildExpr(context, expr));
                    }
                    // The lambda type unit -> int is built first and then converted into the
                    // device function type that serves as the inline assembly's signature.
                    var type = IRTypeBuilder.Instance.Build(context, typeof (FSharpFunc<Unit, Int32>));
                    var type2 = IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(context, type);
                    // The assembly text and the constraint string come from StringPool. The
                    // operand list is empty because the call has no inputs, and the boolean option
                    // is true when a stored value is non-zero.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, type2, StringPool.ReadString(66348), StringPool.ReadString(66343), ListModule.Empty<IRValue>(), FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114223) != 0), null));
                }
                // A call with an instance or with arguments is declined with null (None).
                return null;
            }
        }

        /// <summary>
        /// A string -&gt; int function whose Invoke never returns normally. Operators.FailWith
        /// raises an F# failure carrying the message, so the int type only satisfies the function
        /// signature.
        /// </summary>
        [Serializable]
        internal class IntFailureHandler : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntFailureHandler() {
            }
        }

        /// <summary>
        /// Attribute holding an operation name that is spliced into a formatted inline-assembly
        /// string; the call it builds returns a uint.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class LaneMaskAttribute : Attribute, ICustomCallBuilder {
            /// <summary>
            /// Second argument to the format in Build; it is inserted into the assembly text as
            /// given.
            /// </summary>
            internal string Operation;

            public LaneMaskAttribute(string operation)
            {
                this.Operation = operation;
            }

            /// <summary>
            /// Like WarpID, this accepts only a static call with no arguments and returns null for
            /// any other shape.
            /// </summary>
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                if (instance == null && arguments.TailOrNull == null) {
                    var type = IRTypeBuilder.Instance.Build(context, typeof (FSharpFunc<Unit, UInt32>));
                    var type2 = IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(context, type);
                    // PrintFormatToStringThen with IdentityStringFunc as its continuation yields a
                    // curried two-string formatter whose final string is returned unchanged.
                    var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new IdentityStringFunc(), new Printf(StringPool.ReadString(66391)));
                    // CurriedStringFuncWrapper adapts the formatter. InvokeFast applies the pooled
                    // string first and Operation second, so the format's two placeholders are
                    // filled in that order.
                    var value = FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFuncWrapper(format), StringPool.ReadString(58677), Operation);
                    // Uses the same pooled constraint string as WarpID's assembly. The operand
                    // list is empty, and the type is the device function type built from unit ->
                    // uint.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, type2, value, StringPool.ReadString(66343), ListModule.Empty<IRValue>(), FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114227) != 0), null));
                }
                return null;
            }
        }
        /// <summary>
        /// Identity continuation for PrintFormatToStringThen: it returns the formatted string as
        /// is.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunc : FSharpFunc<string, string> {
            public override string Invoke(string x) {
                return x;
            }

            internal IdentityStringFunc() {
            }
        }
        /// <summary>
        /// Forwards a one-argument string function. CurriedStringFuncWrapper returns one of these
        /// around each partially applied formatter.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper : FSharpFunc<string, string> {
            public override string Invoke(string arg20) {
                return InnerFunc.Invoke(arg20);
            }

            /// <summary>
            /// The inner function is stored as given. If inner is null, Invoke throws a
            /// NullReferenceException.
            /// </summary>
            internal StringFuncWrapper(FSharpFunc<string, string> inner) {
                InnerFunc = inner;
            }

            /// <summary>
            /// Hidden from the debugger's variable view; it holds the function that Invoke
            /// delegates to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
        }
        /// <summary>
        /// Wraps a curried string -&gt; string -&gt; string function, so each partial application
        /// returns a StringFuncWrapper instead of the inner result.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncWrapper : FSharpFunc<string, FSharpFunc<string, string>> {
            /// <summary>
            /// Applies the first argument to the inner curried function, then wraps the
            /// one-argument function that comes back.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg10) {
                var arg2 = InnerCurriedFunc.Invoke(arg10);
                return new StringFuncWrapper(arg2);
            }

            internal CurriedStringFuncWrapper(FSharpFunc<string, FSharpFunc<string, string>> inner) {
                InnerCurriedFunc = inner;
            }

            /// <summary>
            /// Hidden from the debugger view; it holds the curried formatter this wrapper delegates
            /// to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunc;
        }
        /// <summary>
        /// Raises an F# failure with its message; the uint return only fits FSharpFunc&lt;string,
        /// uint&gt;.
        /// </summary>
        [Serializable]
        internal class UintFailureHandler : FSharpFunc<string, uint> {
            public override uint Invoke(string message) {
                return Operators.FailWith<uint>(message);
            }

            internal UintFailureHandler() {
            }
        }
        /// <summary>
        /// Behaves like UintFailureHandler: Invoke raises through FailWith and never yields a uint.
        /// </summary>
        [Serializable]
        internal class UintErrorThrower : FSharpFunc<string, uint> {
            public override uint Invoke(string message) {
                return Operators.FailWith<uint>(message);
            }

            internal UintErrorThrower() {
            }
        }
        /// <summary>
        /// Another string -&gt; uint function that only raises an F# failure exception with the
        /// given message.
        /// </summary>
        [Serializable]
        internal class UintRaiser : FSharpFunc<string, uint> {
            public override uint Invoke(string message) {
                return Operators.FailWith<uint>(message);
            }

            internal UintRaiser() {
            }
        }
        /// <summary>
        /// Raises through FailWith like the other uint failure functions, so no value is returned.
        /// </summary>
        [Serializable]
        internal class UintAborter : FSharpFunc<string, uint> {
            public override uint Invoke(string message) {
                return Operators.FailWith<uint>(message);
            }

            internal UintAborter() {
            }
        }
        /// <summary>
        /// A string -&gt; Unit function that raises an F# failure with its message, for code that
        /// expects a unit-returning handler.
        /// </summary>
        [Serializable]
        internal class UnitFailureHandler : FSharpFunc<string, Unit> {
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }

            internal UnitFailureHandler() {
            }
        }
        /// <summary>
        /// A string -&gt; int failure function that behaves the same as IntFailureHandler.
        /// </summary>
        [Serializable]
        internal class IntErrorThrower : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntErrorThrower() {
            }
        }
        /// <summary>
        /// Raises an F# failure carrying the message; the int return type is never produced.
        /// </summary>
        [Serializable]
        internal class IntRaiser : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntRaiser() {
            }
        }
        /// <summary>
        /// A string -&gt; int function that always throws through Operators.FailWith.
        /// </summary>
        [Serializable]
        internal class IntAborter : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntAborter() {
            }
        }
        /// <summary>
        /// Unit-returning failure function matching UnitFailureHandler: Invoke raises with the
        /// message.
        /// </summary>
        [Serializable]
        internal class UnitErrorThrower : FSharpFunc<string, Unit> {
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }

            internal UnitErrorThrower() {
            }
        }
        /// <summary>
        /// Raises an F# failure exception for the given message; typed string -&gt; Unit.
        /// </summary>
        [Serializable]
        internal class UnitRaiser : FSharpFunc<string, Unit> {
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }

            internal UnitRaiser() {
            }
        }
        /// <summary>
        /// Behaves like the other unit failure functions: FailWith throws before any Unit is
        /// returned.
        /// </summary>
        [Serializable]
        internal class UnitAborter : FSharpFunc<string, Unit> {
            public override Unit Invoke(string message) {
                return Operators.FailWith<Unit>(message);
            }

            internal UnitAborter() {
            }
        }
        /// <summary>
        /// Attribute that builds an int -&gt; int inline-assembly call whose operand is the head of
        /// the call's argument list.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class AllAttribute : Attribute, ICustomCallBuilder {
            /// <summary>
            /// Static calls only. With an instance or an empty argument list, the builder returns
            /// null (None).
            /// </summary>
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                if (instance == null && arguments.TailOrNull != null) {
                    var tailOrNull = arguments;
                    if (tailOrNull.TailOrNull.TailOrNull == null) {
                        // The head of the argument list becomes the only operand passed to the
                        // assembly.
                        var headOrDefault = tailOrNull.HeadOrDefault;
                        var type = IRTypeBuilder.Instance.Build(context, typeof (int));
                        // The device function type takes one int parameter and returns int; the
                        // same IR int type serves as both.
                        var type2 = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, type, FSharpList<IRType>.Cons(type, FSharpList<IRType>.Empty));
                        // The assembly text is pooled. All, Any and Ballot share the same
                        // constraint string, and the boolean option is true when a stored value is
                        // non-zero.
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, type2, StringPool.ReadString(66446), StringPool.ReadString(59089), ListModule.OfArray(new[] {headOrDefault}), FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114231) != 0), null));
                    }
                }
                // A declined shape returns null, and no IR is emitted for it.
                return null;
            }
        }
        /// <summary>
        /// A string -&gt; int function raising an F# failure with its message.
        /// </summary>
        [Serializable]
        internal class IntThrower : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntThrower() {
            }
        }
        /// <summary>
        /// Counterpart of AllAttribute with a different pooled assembly string; the signature,
        /// operand and constraint handling are the same.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class AnyAttribute : Attribute, ICustomCallBuilder {
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                if (instance == null && arguments.TailOrNull != null) {
                    var tailOrNull = arguments;
                    if (tailOrNull.TailOrNull.TailOrNull == null) {
                        var headOrDefault = tailOrNull.HeadOrDefault;
                        var type = IRTypeBuilder.Instance.Build(context, typeof (int));
                        var type2 = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, type, FSharpList<IRType>.Cons(type, FSharpList<IRType>.Empty));
                        // Only the assembly text and the stored flag offset differ from
                        // AllAttribute's build.
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, type2, StringPool.ReadString(66984), StringPool.ReadString(59089), ListModule.OfArray(new[] {headOrDefault}), FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114235) != 0), null));
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Raises through FailWith; typed string -&gt; int.
        /// </summary>
        [Serializable]
        internal class IntExceptionThrower : FSharpFunc<string, int> {
            public override int Invoke(string message) {
                return Operators.FailWith<int>(message);
            }

            internal IntExceptionThrower() {
            }
        }
        /// <summary>
        /// Attribute that builds an inline-assembly call taking an int operand and returning a
        /// uint.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class BallotAttribute : Attribute, ICustomCallBuilder {
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                if (instance == null && arguments.TailOrNull != null) {
                    var tailOrNull = arguments;
                    if (tailOrNull.TailOrNull.TailOrNull == null) {
                        var headOrDefault = tailOrNull.HeadOrDefault;
                        var type = IRTypeBuilder.Instance.Build(context, typeof (uint));
                        var type2 = IRTypeBuilder.Instance.Build(context, typeof (int));
                        // The return type is uint with a single int parameter. The argument IR
                        // value is passed as built, with no conversion.
                        var type3 = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, type, FSharpList<IRType>.Cons(type2, FSharpList<IRType>.Empty));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, type3, StringPool.ReadString(67522), StringPool.ReadString(59089), ListModule.OfArray(new[] {headOrDefault}), FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114239) != 0), null));
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// A string -&gt; uint function raising an F# failure with its message.
        /// </summary>
        [Serializable]
        internal class UintThrower : FSharpFunc<string, uint> {
            public override uint Invoke(string message) {
                return Operators.FailWith<uint>(message);
            }

            internal UintThrower() {
            }
        }
        /// <summary>
        /// Attribute that lowers a shuffle intrinsic by splitting a value of the argument's IR type
        /// into integer pieces. EmitShuffle receives this attribute, and through it kind.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class ShuffleAttribute : Attribute, ICustomCallBuilder {
            /// <summary>
            /// Name of the shuffle variant. Build does not read it itself; it reaches EmitShuffle
            /// through the attribute instance.
            /// </summary>
            internal string kind;

            public ShuffleAttribute(string kind)
            {
                this.kind = kind;
            }

            /// <summary>
            /// Takes a static call and reads three argument-list elements: the first is the value
            /// to shuffle, and the second and third are forwarded to EmitShuffle. Other shapes
            /// return null.
            /// </summary>
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> arguments) {
                if (instance == null && arguments.TailOrNull != null) {
                    var tailOrNull = arguments;
                    if (tailOrNull.TailOrNull.TailOrNull != null) {
                        var tailOrNull2 = tailOrNull.TailOrNull;
                        if (tailOrNull2.TailOrNull.TailOrNull != null) {
                            var tailOrNull3 = tailOrNull2.TailOrNull;
                            if (tailOrNull3.TailOrNull.TailOrNull == null) {
                                // Mind the order: headOrDefault3 is the first argument (the
                                // value), headOrDefault the second and headOrDefault2 the third.
                                var headOrDefault = tailOrNull2.HeadOrDefault;
                                var headOrDefault2 = tailOrNull3.HeadOrDefault;
                                var headOrDefault3 = tailOrNull.HeadOrDefault;
                                // Before any IR is emitted, the build throws a plain Exception
                                // with a pooled message if the context's minimal architecture
                                // number is below a stored threshold.
                                if (context.CompileOptions.MinimalArchValue.number < EmbeddedData.ReadInt32(114243)) {
                                    throw new Exception(StringPool.ReadString(67872));
                                }
                                IRValue pointer;
                                // If the value already has a reference, its pointer is used in
                                // place. Otherwise the value is spilled to a fresh stack slot so
                                // it can be addressed piece by piece.
                                if (headOrDefault3.TryReference != null) {
                                    pointer = headOrDefault3.Reference.Pointer;
                                }
                                else {
                                    // An alloca of the value's own type plus a store gives an
                                    // addressable copy; the store's boolean option comes from a
                                    // stored value.
                                    var value = IRCommonInstructionBuilder.Instance.BuildAlloca(context, headOrDefault3.Type, null, null);
                                    var irValue = IRCommonInstructionBuilder.Instance.BuildStore(context, value, headOrDefault3, FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114247) != 0));
                                    pointer = value;
                                }

                                var value2 = pointer;
                                // Destination slot of the same type. The shuffled pieces are
                                // written here, and it becomes the returned reference.
                                var source = IRCommonInstructionBuilder.Instance.BuildAlloca(context, headOrDefault3.Type, null, null);
                                var type = IRTypeBuilder.Instance.Build(context, typeof (uint));
                                var type2 = IRTypeBuilder.Instance.Build(context, typeof (ushort));
                                var type3 = IRTypeBuilder.Instance.Build(context, typeof (byte));
                                IRType element;
                                // The widest compatible piece type is chosen: uint if the value's
                                // layout is compatible with it, else ushort, else byte. byte is
                                // the fallback and is not checked.
                                if (Intrinsic.IsLayoutCompatible(headOrDefault3, type)) {
                                    element = type;
                                }
                                else if (Intrinsic.IsLayoutCompatible(headOrDefault3, type2)) {
                                    element = type2;
                                }
                                else {
                                    element = type3;
                                }

                                var type4 = element;
                                // Piece count: the value's byte size plus the piece size, minus a
                                // stored offset, integer-divided by the piece size.
                                var num = (headOrDefault3.Type.SizeInfo.size + type4.SizeInfo.size - EmbeddedData.ReadInt32(114251)) / type4.SizeInfo.size;
                                // Both the source and destination pointers are reinterpreted as
                                // pointers to the piece type, so each GEP index steps over a whole
                                // piece.
                                var irValue2 = IRCommonInstructionBuilder.Instance.BuildPointerBitCast(context, value2, type4);
                                var pointer2 = IRCommonInstructionBuilder.Instance.BuildPointerBitCast(context, source, type4);
                                // The shuffle is typed uint -> uint -> uint -> uint and converted
                                // to a device function type, which is handed to EmitShuffle.
                                var type5 = IRTypeBuilder.Instance.Build(context, typeof (FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, uint>>>));
                                var type6 = IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(context, type5);
                                var num2 = EmbeddedData.ReadInt32(114255);
                                // num2 is the first piece index and num3 the last, both derived
                                // from stored values. The guard below skips the loop when num3 is
                                // smaller than num2.
                                var num3 = num - EmbeddedData.ReadInt32(114259);
                                if (num3 >= num2) {
                                    do {
                                        var constant = IRCommonInstructionBuilder.Instance.BuildConstant(context, num2);
                                        var pointer3 = IRCommonInstructionBuilder.Instance.BuildGEP(context, irValue2, ListModule.OfArray<IRValue>(new[] {constant}));
                                        var value3 = IRCommonInstructionBuilder.Instance.BuildLoad(context, pointer3);
                                        // Each loaded piece is shuffled using the second and third
                                        // arguments; EmitShuffle also receives the uint type and
                                        // the piece type.
                                        var value4 = Intrinsic.EmitShuffle(this, context, headOrDefault, headOrDefault2, type, type4, type6, value3);
                                        var pointer4 = IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer2, ListModule.OfArray<IRValue>(new[] {constant}));
                                        // The shuffled piece is stored at the same index in the
                                        // destination. The do-while compares num2 against num3
                                        // plus a stored value with !=, so the step must land
                                        // exactly on that bound.
                                        var volatile_ = IRCommonInstructionBuilder.Instance.BuildStore(context, pointer4, value4, FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114263) != 0));
                                        num2 += EmbeddedData.ReadInt32(114267);
                                    } while (num2 != num3 + EmbeddedData.ReadInt32(114271));
                                }

                                // The result is returned as a reference to the destination slot,
                                // not as a loaded value.
                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildReference(context, source, null));
                            }
                        }
                    }
                }
                // Any argument-list shape other than the one handled above returns null (None).
                return null;
            }
        }
        /// <summary>
        /// Identity string -&gt; string function that returns its argument unchanged.
        /// </summary>
        [Serializable]
        internal class StringPassthroughFunc : FSharpFunc<string, string> {
            public override string Invoke(string x) {
                return x;
            }

            internal StringPassthroughFunc() {
            }
        }
        /// <summary>
        /// Generic failure function: for any result type T, Invoke raises an F# failure with the
        /// message and never produces a T.
        /// </summary>
        [Serializable]
        internal class FailureFunc<T> : FSharpFunc<string, T> {
            public override T Invoke(string message) {
                return Operators.FailWith<T>(message);
            }

            internal FailureFunc() {
            }
        }
        [Serializable]
        internal partial class FailWithStringFuncOne<T> : FSharpFunc<string, T> {
            /// <summary>
            /// Internal constructor, so instances can be created only within the assembly or its
            /// friend assemblies.
            /// </summary>
            internal FailWithStringFuncOne() {
            }
        }
    }
}
