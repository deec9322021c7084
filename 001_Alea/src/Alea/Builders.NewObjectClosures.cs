/*
 * Builds the IR for a curried print call, and adapts closures that are used when building
 * new-object expressions. NewLineLambdaFactory fixes the newline flag and returns a lambda value
 * backed by a PrintArgumentCollector that holds no values yet. Each later application passes lists
 * of argument values, which are frozen and appended into a fresh collector. Once the count reaches
 * nArguments, BufferValueWriter stores each argument into its field of the shared buffer, widening
 * it to the extended field type where needed, and a print is emitted with the chosen format.
 * Passing too many arguments raises an exception, and the remaining classes re-wrap curried F#
 * functions so their parameter types match the signatures callers expect.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class BufferValueWriter : OptimizedClosures.FSharpFunc<int, Constructs.IRType, Constructs.IRType, Unit>
        {
            /// <summary>
            /// ArrayModule.IterateIndexed2 calls this once per buffer field, with i as the field
            /// index plus the field's original and extended types. It takes one value from the i-th
            /// argument list, converts it when the original type is widened, and stores it into
            /// field i of irBufferRef. Returning null is how F# represents unit.
            /// </summary>
            public override Unit Invoke(int i, Constructs.IRType irTypeOrigin, Constructs.IRType irTypeExtended)
            {
                // Booleans are always zero-extended, so true is stored as 1 in the wider field and
                // false as 0.
                if (irTypeOrigin.TryBool != null)
                {
                    // The element is picked from the argument's value list by an index read from
                    // EmbeddedData; every branch below uses the same kind of lookup.
                    Constructs.IRValue irValueOrigin = irValues[i][Licensing.EmbeddedData.ReadInt32(117495)];
                    Constructs.IRValue irValueExtended = new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, irValueOrigin.LLVM, irTypeExtended.LLVM, ""), irTypeExtended);
                    IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValueExtended);
                    return null;
                }
                if (irTypeOrigin.TryInteger != null)
                {
                    int bits = irTypeOrigin.Integer.Bits;
                    // Only widths equal to one of two values read from EmbeddedData are extended;
                    // an integer of any other width is stored with no conversion.
                    if (bits != Licensing.EmbeddedData.ReadInt32(117499) && bits != Licensing.EmbeddedData.ReadInt32(117503))
                    {
                        IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValues[i][Licensing.EmbeddedData.ReadInt32(117507)]);
                        return null;
                    }
                    // The sign is kept only when both types are signed. A signed source going into
                    // an unsigned extended type is zero-extended, so a source of all one bits (-1
                    // when signed) becomes 2^n − 1 for source width n rather than -1.
                    if (irTypeOrigin.Integer.Signed)
                    {
                        Constructs.IRValue irValueOrigin = irValues[i][Licensing.EmbeddedData.ReadInt32(117511)];
                        Constructs.IRValue irValueExtended;
                        // irTypeExtended.Integer is read here, so for these widths the extended
                        // type is expected to be an integer type as well.
                        if (irTypeExtended.Integer.Signed)
                        {
                            irValueExtended = new Constructs.IRValue(LLVMInterop.BuildSExt.Value.Invoke(ctx.IRBuilder.LLVM, irValueOrigin.LLVM, irTypeExtended.LLVM, ""), irTypeExtended);
                        }
                        else
                        {
                            irValueExtended = new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, irValueOrigin.LLVM, irTypeExtended.LLVM, ""), irTypeExtended);
                        }
                        IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValueExtended);
                        return null;
                    }
                    else
                    {
                        // Unsigned sources are zero-extended whatever the signedness of the
                        // extended type.
                        Constructs.IRValue irValueOrigin = irValues[i][Licensing.EmbeddedData.ReadInt32(117515)];
                        Constructs.IRValue irValueExtended = new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, irValueOrigin.LLVM, irTypeExtended.LLVM, ""), irTypeExtended);
                        IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValueExtended);
                        return null;
                    }
                }
                if (irTypeOrigin.TryFloatingPoint != null)
                {
                    // A floating-point kind whose tag equals a value read from EmbeddedData is
                    // stored unchanged; every other kind is widened to the extended type with an
                    // fpext instruction.
                    if (irTypeOrigin.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(117519))
                    {
                        IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValues[i][Licensing.EmbeddedData.ReadInt32(117523)]);
                        return null;
                    }
                    Constructs.IRValue irValueOrigin = irValues[i][Licensing.EmbeddedData.ReadInt32(117527)];
                    Constructs.IRValue irValueExtended = new Constructs.IRValue(LLVMInterop.BuildFPExt.Value.Invoke(ctx.IRBuilder.LLVM, irValueOrigin.LLVM, irTypeExtended.LLVM, ""), irTypeExtended);
                    IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValueExtended);
                    return null;
                }
                // Any type that is not a bool, integer or floating point is stored as it is.
                IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, irBufferRef, i, irValues[i][Licensing.EmbeddedData.ReadInt32(117531)]);
                return null;
            }
        }

        /// <summary>
        /// Wraps BuildValueFreeze as an F# function so it can be mapped over lists; it holds only
        /// the building context.
        /// </summary>
        [Serializable]
        internal class ValueFreezer2 : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            public IRModuleBuildingContext ctx;

            internal ValueFreezer2(IRModuleBuildingContext ctx)
            {
                this.ctx = ctx;
            }

            public override Constructs.IRValue Invoke(Constructs.IRValue irValue)
            {
                return IRCommonInstructionBuilder.Instance.BuildValueFreeze(ctx, irValue);
            }
        }

        /// <summary>
        /// Applies ValueFreezer2 to each value of one argument's list, keeping their order and
        /// returning a new list; F# lists are immutable, so the input is left as it was.
        /// </summary>
        [Serializable]
        internal class ValueListFreezer2 : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpList<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;

            internal ValueListFreezer2(IRModuleBuildingContext ctx)
            {
                this.ctx = ctx;
            }

            public override FSharpList<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irValues)
            {
                return ListModule.Map<Constructs.IRValue, Constructs.IRValue>(new ValueFreezer2(ctx), irValues);
            }
        }

        /// <summary>
        /// Serves as the continuation for PrintFormatToStringThen and turns the formatted text into
        /// an exception; its IRValue return type only makes it fit that signature, since Invoke
        /// never returns.
        /// </summary>
        [Serializable]
        internal class ErrorThrower : FSharpFunc<string, Constructs.IRValue>
        {
            internal ErrorThrower()
            {
            }

            public override Constructs.IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards each call to the wrapped int-to-IRValue function inside a fresh closure object.
        /// </summary>
        [Serializable]
        internal class ValueFunctionAdapter : FSharpFunc<int, Constructs.IRValue>
        {
            public FSharpFunc<int, Constructs.IRValue> inner;

            internal ValueFunctionAdapter(FSharpFunc<int, Constructs.IRValue> inner)
            {
                this.inner = inner;
            }

            public override Constructs.IRValue Invoke(int value)
            {
                return inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first int to the wrapped curried function and wraps the partial result in
        /// ValueFunctionAdapter, so InvokeFast with two ints ends in the inner function. Here it
        /// carries the error formatter, whose second application throws.
        /// </summary>
        [Serializable]
        internal class CurriedIndexApplier : FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>>
        {
            public FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>> inner;

            internal CurriedIndexApplier(FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>> inner)
            {
                this.inner = inner;
            }

            public override FSharpFunc<int, Constructs.IRValue> Invoke(int value)
            {
                FSharpFunc<int, Constructs.IRValue> next = inner.Invoke(value);
                return new ValueFunctionAdapter(next);
            }
        }

        /// <summary>
        /// Holds one partial application of the print lambda: the shared buffer, its field types,
        /// both lazy formats, the newline flag and the argument value lists collected so far.
        /// </summary>
        [Serializable]
        internal class PrintArgumentCollector : FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue>
        {
            public IRModuleBuildingContext ctx;
            public Constructs.IRType irLambdaType;
            /// <summary>
            /// irBufferTypesOrigin and irBufferTypesExtended are walked in parallel by index, and
            /// the same index is used into the collected argument lists.
            /// </summary>
            public Constructs.IRType[] irBufferTypesOrigin;
            public int nArguments;
            public Constructs.IRType[] irBufferTypesExtended;
            public Constructs.IRValue irBuffer;
            public Constructs.IRValue irBufferRef;
            /// <summary>
            /// Lazy, so a format value is built only when the print is emitted, and only the one
            /// matching newLine is forced.
            /// </summary>
            public Lazy<Constructs.IRValue> irFormat;
            public Lazy<Constructs.IRValue> irFormatNewLine;
            public bool newLine;
            /// <summary>
            /// Each inner list holds the values of one argument; nValues counts these lists, not
            /// the single values inside them.
            /// </summary>
            public FSharpList<FSharpList<Constructs.IRValue>> irValues;
            public int nValues;

            internal PrintArgumentCollector(IRModuleBuildingContext ctx, Constructs.IRType irLambdaType, Constructs.IRType[] irBufferTypesOrigin, int nArguments, Constructs.IRType[] irBufferTypesExtended, Constructs.IRValue irBuffer, Constructs.IRValue irBufferRef, Lazy<Constructs.IRValue> irFormat, Lazy<Constructs.IRValue> irFormatNewLine, bool newLine, FSharpList<FSharpList<Constructs.IRValue>> irValues, int nValues)
            {
                this.ctx = ctx;
                this.irLambdaType = irLambdaType;
                this.irBufferTypesOrigin = irBufferTypesOrigin;
                this.nArguments = nArguments;
                this.irBufferTypesExtended = irBufferTypesExtended;
                this.irBuffer = irBuffer;
                this.irBufferRef = irBufferRef;
                this.irFormat = irFormat;
                this.irFormatNewLine = irFormatNewLine;
                this.newLine = newLine;
                this.irValues = irValues;
                this.nValues = nValues;
            }

            public override Constructs.IRValue Invoke(FSharpList<FSharpList<Constructs.IRValue>> newValues)
            {
                // Counts the arguments after this application. With nArguments 3 and a collector
                // whose nValues is 1: two new lists give 3 and print, one list gives 2 and returns
                // another lambda, and three lists give 4 and throw.
                int nValues = this.nValues + newValues.Length;
                if (nValues == nArguments)
                {
                    Constructs.IRValue format = newLine ? irFormatNewLine.Value : irFormat.Value;
                    // Earlier lists come first, so index i in allValues is the i-th argument in
                    // call order, matching field i of the buffer.
                    FSharpList<Constructs.IRValue>[] allValues = ArrayModule.OfList(Operators.op_Append(irValues, newValues));
                    // Array.iteri2 raises an exception when the two type arrays differ in length,
                    // and allValues needs an entry for every index of them.
                    ArrayModule.IterateIndexed2<Constructs.IRType, Constructs.IRType>(new BufferValueWriter(ctx, irBufferRef, allValues), irBufferTypesOrigin, irBufferTypesExtended);
                    // The print is built after every field store, so in instruction order it reads
                    // a fully written buffer.
                    IRCommonInstructionBuilder.Instance.BuildPrint(ctx, format, irBuffer);
                    // The print lambda yields no value of its own, so a nop value is returned as
                    // the expression's result.
                    return IRCommonInstructionBuilder.Instance.BuildNop(ctx);
                }
                if (nValues < nArguments)
                {
                    // Only the values from this application are frozen before they are held for a
                    // later one.
                    FSharpList<FSharpList<Constructs.IRValue>> frozenValues = ListModule.Map<FSharpList<Constructs.IRValue>, FSharpList<Constructs.IRValue>>(new ValueListFreezer2(ctx), newValues);
                    // A new collector is created instead of changing this one, so each partial
                    // application keeps its own list, and applying the same partial lambda twice
                    // does not mix arguments.
                    FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue> irValue = CreatePrintArgumentCollector(ctx, irLambdaType, irBufferTypesOrigin, nArguments, irBufferTypesExtended, irBuffer, irBufferRef, irFormat, irFormatNewLine, newLine, Operators.op_Append(irValues, frozenValues));
                    return new Constructs.IRLambdaValue(irLambdaType, irValue);
                }
                // Handles more arguments than nArguments: the message is formatted from a pooled
                // format string that takes two ints, and ErrorThrower turns it into an exception.
                FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>> fail = PrintfModule.PrintFormatToStringThen<Constructs.IRValue, FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>>>(
                    new ErrorThrower(),
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Constructs.IRValue>>, Unit, string, Constructs.IRValue, Tuple<int, int>>(Licensing.StringPool.ReadString(76501)));
                // Applies nValues and then nArguments to the formatter; the second application
                // throws, so this line never returns a value.
                return FSharpFunc<int, int>.InvokeFast<Constructs.IRValue>(new CurriedIndexApplier(fail), nValues, nArguments);
            }
        }

        /// <summary>
        /// Starts the print lambda chain by capturing everything except the newline flag and the
        /// collected values, which it supplies when invoked.
        /// </summary>
        [Serializable]
        internal class NewLineLambdaFactory : FSharpFunc<bool, Constructs.IRValue>
        {
            public IRModuleBuildingContext ctx;
            public Constructs.IRType irLambdaType;
            public Constructs.IRType[] irBufferTypesOrigin;
            public int nArguments;
            public Constructs.IRType[] irBufferTypesExtended;
            public Constructs.IRValue irBuffer;
            public Constructs.IRValue irBufferRef;
            public Lazy<Constructs.IRValue> irFormat;
            public Lazy<Constructs.IRValue> irFormatNewLine;

            internal NewLineLambdaFactory(IRModuleBuildingContext ctx, Constructs.IRType irLambdaType, Constructs.IRType[] irBufferTypesOrigin, int nArguments, Constructs.IRType[] irBufferTypesExtended, Constructs.IRValue irBuffer, Constructs.IRValue irBufferRef, Lazy<Constructs.IRValue> irFormat, Lazy<Constructs.IRValue> irFormatNewLine)
            {
                this.ctx = ctx;
                this.irLambdaType = irLambdaType;
                this.irBufferTypesOrigin = irBufferTypesOrigin;
                this.nArguments = nArguments;
                this.irBufferTypesExtended = irBufferTypesExtended;
                this.irBuffer = irBuffer;
                this.irBufferRef = irBufferRef;
                this.irFormat = irFormat;
                this.irFormatNewLine = irFormatNewLine;
            }

            public override Constructs.IRValue Invoke(bool newLine)
            {
                // The list of collected values starts empty; PrintArgumentCollector adds to it on each
                // call.
                FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue> irValue = CreatePrintArgumentCollector(ctx, irLambdaType, irBufferTypesOrigin, nArguments, irBufferTypesExtended, irBuffer, irBufferRef, irFormat, irFormatNewLine, newLine, FSharpList<FSharpList<Constructs.IRValue>>.Empty);
                // The lambda gets irLambdaType, the same type given to every later partial lambda
                // in the chain.
                return new Constructs.IRLambdaValue(irLambdaType, irValue);
            }
        }

        /// <summary>
        /// Works like ErrorThrower but is typed for continuations that must yield an optional
        /// IRValue; Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class OptionErrorThrower : FSharpFunc<string, FSharpOption<Constructs.IRValue>>
        {
            internal OptionErrorThrower()
            {
            }

            public override FSharpOption<Constructs.IRValue> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal partial class ConstructorCallBuilder2 : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Constructs.IRType, ConstructorInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Passed unchanged to TryBuildFromRegisteredBuilders on every call.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr;
            public IRNewObjectBuilder builder;

            internal ConstructorCallBuilder2(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRNewObjectBuilder builder)
            {
                this.buildExpr = buildExpr;
                this.builder = builder;
            }

            /// <summary>
            /// The OptimizedClosures base lets callers pass all four arguments in one call instead
            /// of through nested closures; the option from the registered builders is returned as
            /// it is.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Alea.Constructs.IRType irType, global::System.Reflection.ConstructorInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams)
            {
                return this.builder.TryBuildFromRegisteredBuilders(this.buildExpr, ctx, irType, info, irParams);
            }
        }

        /// <summary>
        /// Forwards its list of argument values to the wrapped function and returns that function's
        /// option unchanged.
        /// </summary>
        [Serializable]
        internal class ArgumentOptionAdapter : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> inner;

            internal ArgumentOptionAdapter(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> inner)
            {
                this.inner = inner;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irValues)
            {
                return inner.Invoke(irValues);
            }
        }

        /// <summary>
        /// Accepts a TConstructor, which is any ConstructorInfo subtype, and passes it on as
        /// ConstructorInfo, so a function over ConstructorInfo fits a signature over the narrower
        /// type; the partial result is wrapped again.
        /// </summary>
        [Serializable]
        internal class ConstructorInfoAdapter<TConstructor> : FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TConstructor : ConstructorInfo
        {
            public FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> inner;

            internal ConstructorInfoAdapter(FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> inner)
            {
                this.inner = inner;
            }

            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TConstructor constructorInfo)
            {
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> next = inner.Invoke(constructorInfo);
                return new ArgumentOptionAdapter(next);
            }
        }

        /// <summary>
        /// Narrows the IR type parameter in the same way, then hands the rest of the application to
        /// ConstructorInfoAdapter.
        /// </summary>
        [Serializable]
        internal class TypedConstructorAdapter<TType, TConstructor> : FSharpFunc<TType, FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TType : Constructs.IRType where TConstructor : ConstructorInfo
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> inner;

            internal TypedConstructorAdapter(FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> inner)
            {
                this.inner = inner;
            }

            public override FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(TType irType)
            {
                FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = inner.Invoke(irType);
                return new ConstructorInfoAdapter<TConstructor>(next);
            }
        }

        /// <summary>
        /// Applies the context as the outermost layer and wraps the rest in
        /// TypedConstructorAdapter. A full application of context, type, constructor and arguments
        /// therefore passes through three adapters and one ArgumentOptionAdapter, each allocated
        /// per call.
        /// </summary>
        [Serializable]
        internal class ContextTypedConstructorAdapter<TType, TConstructor> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TType : Constructs.IRType where TConstructor : ConstructorInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> inner;

            internal ContextTypedConstructorAdapter(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> inner)
            {
                this.inner = inner;
            }

            public override FSharpFunc<TType, FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext ctx)
            {
                FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = inner.Invoke(ctx);
                return new TypedConstructorAdapter<TType, TConstructor>(next);
            }
        }

        [Serializable]
        internal partial class NewObjectBuilderAdapter<TType, TConstructor> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TConstructor, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TType : Constructs.IRType where TConstructor : ConstructorInfo
        {
            /// <summary>
            /// The builder captured by this adapter, set once by the constructor.
            /// </summary>
            public IRNewObjectBuilder builder;

            internal NewObjectBuilderAdapter(IRNewObjectBuilder builder)
            {
                this.builder = builder;
            }
        }
    }
}
