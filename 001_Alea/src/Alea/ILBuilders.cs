/*
 * Translates IL instructions into blocks under construction by offering each instruction, in a
 * fixed order, to a chain of builder steps until one handles it. EmitInstruction drives this: it
 * can trace the opcode, installs a source-info handler on the function building context, runs the
 * chain from GetInstructionBuilders, reports an instruction that no step took, and then installs a
 * second handler tied to the block builder. The context and block builder are shared by every step
 * for that instruction. A two-case metadata type wraps a parameter as a plain object or as an IR
 * value, with structural equality and hashing. A small helper copies a PDB source span into the
 * location type used when recording source positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Alea.IL;
using Alea;

namespace Alea
{
    public static partial class ILBuilders
    {
        /// <summary>
        /// Builds a new list of nine steps on each call, for any instruction type. Each step takes
        /// the building context, the block builder and the instruction, and returns an option: Some
        /// means the step handled the instruction, None means it declined.
        /// </summary>
        internal static FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>> GetInstructionBuilders<TInstruction>() where TInstruction : Alea.IL.Instruction
        {
            // The nesting fixes the order: the constant-load step is first and the
            // branch-instruction emitter is last. Order matters because the caller stops at the
            // first step that returns Some, so an instruction two steps could both accept goes to
            // the earlier one. Moving a step changes which step wins.
            return FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.ConstantLoadStep<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.CallInstructionEmitter<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.LoadInstructionEmitter<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.ArithmeticStep<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.ComparisonStep<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.BranchStep<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.ArithmeticInstructionEmitter<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.CompareInstructionEmitter<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Cons(new ILBuilders.BranchInstructionEmitter<TInstruction>(), FSharpList<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>>>.Empty)))))))));
        }

        /// <summary>
        /// Emits one instruction into the given block; the caller decides the block and the order
        /// in which instructions arrive.
        /// </summary>
        internal static void EmitInstruction(ILBuilders.CIRBasicBlockBuilder blockBuilder, ILBuilders.CIRFunctionBuildingContext context, Alea.IL.Instruction instruction)
        {
            // Format for the optional trace line; it takes the instruction's opcode as its single
            // argument.
            PrintfFormat<FSharpFunc<System.Reflection.Emit.OpCode, Unit>, TextWriter, Unit, Unit, System.Reflection.Emit.OpCode> traceFormat;
            // The trace runs only when the diagnostics trace setting is on, and then writes to
            // standard output before anything is built.
            if (Settings.Instance.Diagnostics.Trace)
            {
                traceFormat = new PrintfFormat<FSharpFunc<System.Reflection.Emit.OpCode, Unit>, TextWriter, Unit, Unit, System.Reflection.Emit.OpCode>(Licensing.StringPool.ReadString(48179));
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<System.Reflection.Emit.OpCode, Unit>>(Console.Out, traceFormat).Invoke(instruction.OpCode);
            }
            // The source-info handler is installed before any builder step runs, and it receives
            // both the context and the current instruction.
            context.WithSourceInfo(new ILBuilders.MethodSourceInfoHandler(context, instruction));
            // TryPick calls each step in list order through the TryBuildInstruction wrapper and
            // stops at the first Some. A null result is F#'s None, meaning that every one of the
            // nine steps declined this instruction.
            if (ListModule.TryPick<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, Alea.IL.Instruction>, FSharpOption<Unit>>, Unit>(new ILBuilders.TryBuildInstruction(blockBuilder, context, instruction), GetInstructionBuilders<Alea.IL.Instruction>()) == null)
            {
                // Builds a curried formatter taking two ints, an opcode and an object; once the
                // message string is formatted, it is passed to ExceptionThrower rather than
                // returned.
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<object, Unit>>>> reportFailure = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<object, Unit>>>>>(new ILBuilders.ExceptionThrower(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<object, Unit>>>>, Unit, string, Unit, Tuple<int, int, System.Reflection.Emit.OpCode, object>>(Licensing.StringPool.ReadString(48222)));
                // Applies the formatter with the instruction's offset, used for both int
                // arguments, followed by its opcode and operand.
                FSharpFunc<int, int>.InvokeFast<System.Reflection.Emit.OpCode, object, Unit>(new ILBuilders.IntPairOpCodeBinder(reportFailure), instruction.Offset, instruction.Offset, instruction.OpCode, instruction.Operand);
                // A second message is built from the whole instruction and handed to
                // FailWithAction.
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Alea.IL.Instruction, Unit>>(new ILBuilders.FailWithAction(), new PrintfFormat<FSharpFunc<Alea.IL.Instruction, Unit>, Unit, string, Unit, Alea.IL.Instruction>(Licensing.StringPool.ReadString(48624))).Invoke(instruction);
            }
            // Runs after the builder chain, replacing the per-instruction handler with one bound
            // to the block builder and context.
            context.WithSourceInfo(new ILBuilders.BlockEndTagger(blockBuilder, context));
        }

        [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal abstract partial class ILFunctionParameterMetadata : IEquatable<ILBuilders.ILFunctionParameterMetadata>, IStructuralEquatable
        {
            /// <summary>
            /// The base of a closed two-case union: ByObject holds any object and ByIRValue holds
            /// an IR value. Callers build values through FromObject and FromIRValue and tell the
            /// cases apart with IsByObject, IsByIRValue or Tag.
            /// </summary>
            [DebuggerNonUserCode]
            internal ILFunctionParameterMetadata()
            {
            }

            /// <summary>
            /// Case 0 factory; it wraps the argument as given, including null.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            internal static ILBuilders.ILFunctionParameterMetadata FromObject(object item)
            {
                return new ILBuilders.ILFunctionParameterMetadata.ByObject(item);
            }

            /// <summary>
            /// A plain runtime type test, hidden from the debugger's variable view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            internal bool IsByObject
            {
                [DebuggerNonUserCode]
                get
                {
                    return this is ILBuilders.ILFunctionParameterMetadata.ByObject;
                }
            }

            /// <summary>
            /// Case 1 factory; it wraps the given IR value in a ByIRValue.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            internal static ILBuilders.ILFunctionParameterMetadata FromIRValue(Constructs.IRValue item)
            {
                return new ILBuilders.ILFunctionParameterMetadata.ByIRValue(item);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            internal bool IsByIRValue
            {
                [DebuggerNonUserCode]
                get
                {
                    return this is ILBuilders.ILFunctionParameterMetadata.ByIRValue;
                }
            }

            /// <summary>
            /// Tag is chosen by type test: ByIRValue gets one embedded integer and every other
            /// instance gets a different read. Both Equals overloads compute tags the same way.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            internal int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    ILBuilders.ILFunctionParameterMetadata self = this;
                    int tag;
                    if (self is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
                    {
                        tag = Licensing.EmbeddedData.ReadInt32(49479);
                    }
                    else
                    {
                        tag = Licensing.EmbeddedData.ReadInt32(49483);
                    }
                    return tag;
                }
            }

            /// <summary>
            /// Formats the whole value through a pooled format string for debugger display.
            /// </summary>
            [DebuggerNonUserCode]
            [SpecialName]
            internal object DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ILBuilders.ILFunctionParameterMetadata, string>>(new PrintfFormat<FSharpFunc<ILBuilders.ILFunctionParameterMetadata, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Hashes with the supplied comparer, so the item's hash follows the comparer's rules
            /// rather than only the item's own GetHashCode.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    // Starting seed; each case overwrites it with its own seed before mixing.
                    int hash = Licensing.EmbeddedData.ReadInt32(49487);
                    // The ByObject case mixes its seed by shifting left and right, adds the item's
                    // hash and an embedded constant. Equal items of the same case therefore hash
                    // alike.
                    if (this is ILBuilders.ILFunctionParameterMetadata.ByObject)
                    {
                        ILBuilders.ILFunctionParameterMetadata.ByObject byObject = (ILBuilders.ILFunctionParameterMetadata.ByObject)this;
                        hash = Licensing.EmbeddedData.ReadInt32(49491);
                        hash = Licensing.EmbeddedData.ReadInt32(49495) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, byObject.item) + ((hash << Licensing.EmbeddedData.ReadInt32(49499)) + (hash >> Licensing.EmbeddedData.ReadInt32(49503))));
                        return hash;
                    }
                    // Any instance that is not ByObject is treated as ByIRValue here and cast
                    // directly; this relies on the union having only these two cases.
                    ILBuilders.ILFunctionParameterMetadata.ByIRValue byIRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)this;
                    hash = Licensing.EmbeddedData.ReadInt32(49507);
                    hash = Licensing.EmbeddedData.ReadInt32(49511) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRValue>(comp, byIRValue.item) + ((hash << Licensing.EmbeddedData.ReadInt32(49515)) + (hash >> Licensing.EmbeddedData.ReadInt32(49519))));
                    return hash;
                }
                return Licensing.EmbeddedData.ReadInt32(49523);
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so this agrees with the structural Equals
            /// overloads.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality under a caller-supplied comparer, used by the
            /// IStructuralEquatable path.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    // An argument that is not this union type takes the branch below, which
                    // returns an embedded value and never compares items.
                    ILBuilders.ILFunctionParameterMetadata other = obj as ILBuilders.ILFunctionParameterMetadata;
                    if (other != null)
                    {
                        // Both tags are worked out the same way Tag does it, inline, so that two
                        // values of different cases are rejected before any cast.
                        int thisTag;
                        int otherTag;
                        ILBuilders.ILFunctionParameterMetadata self = this;
                        int selfTagValue;
                        if (self is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
                        {
                            selfTagValue = Licensing.EmbeddedData.ReadInt32(49527);
                        }
                        else
                        {
                            selfTagValue = Licensing.EmbeddedData.ReadInt32(49531);
                        }
                        thisTag = selfTagValue;
                        ILBuilders.ILFunctionParameterMetadata otherValue = other;
                        int otherTagValue;
                        if (otherValue is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
                        {
                            otherTagValue = Licensing.EmbeddedData.ReadInt32(49535);
                        }
                        else
                        {
                            otherTagValue = Licensing.EmbeddedData.ReadInt32(49539);
                        }

                        otherTag = otherTagValue;
                        // Equal tags are taken to mean the same case, which is why the other value
                        // can be cast to this value's case without a further check.
                        if (thisTag == otherTag)
                        {
                            if (this is ILBuilders.ILFunctionParameterMetadata.ByObject)
                            {
                                ILBuilders.ILFunctionParameterMetadata.ByObject thisByObject = (ILBuilders.ILFunctionParameterMetadata.ByObject)this;
                                ILBuilders.ILFunctionParameterMetadata.ByObject otherByObject = (ILBuilders.ILFunctionParameterMetadata.ByObject)other;
                                // Items are compared through the comparer, so the result follows
                                // its rules; for example, two distinct objects count as equal if
                                // the comparer says so.
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, thisByObject.item, otherByObject.item);
                            }
                            ILBuilders.ILFunctionParameterMetadata.ByIRValue thisByIRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)this;
                            ILBuilders.ILFunctionParameterMetadata.ByIRValue otherByIRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)other;
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRValue>(comp, thisByIRValue.item, otherByIRValue.item);
                        }
                        // Tags differ, so the result is an embedded flag and the items are not
                        // examined.
                        return Licensing.EmbeddedData.ReadInt32(49543) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(49547) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(49551);
            }

            /// <summary>
            /// Typed equality. Unlike the comparer overload, it compares items with F#'s ER generic
            /// equality, where a NaN is equal to itself.
            /// </summary>
            public bool Equals(ILBuilders.ILFunctionParameterMetadata obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag;
                        int otherTag;
                        ILBuilders.ILFunctionParameterMetadata self = this;
                        int selfTagValue;
                        if (self is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
                        {
                            selfTagValue = Licensing.EmbeddedData.ReadInt32(49555);
                        }
                        else
                        {
                            selfTagValue = Licensing.EmbeddedData.ReadInt32(49559);
                        }
                        thisTag = selfTagValue;
                        ILBuilders.ILFunctionParameterMetadata otherValue = obj;
                        int otherTagValue;
                        if (otherValue is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
                        {
                            otherTagValue = Licensing.EmbeddedData.ReadInt32(49563);
                        }
                        else
                        {
                            otherTagValue = Licensing.EmbeddedData.ReadInt32(49567);
                        }
                        otherTag = otherTagValue;
                        if (thisTag == otherTag)
                        {
                            if (this is ILBuilders.ILFunctionParameterMetadata.ByObject)
                            {
                                ILBuilders.ILFunctionParameterMetadata.ByObject thisByObject = (ILBuilders.ILFunctionParameterMetadata.ByObject)this;
                                ILBuilders.ILFunctionParameterMetadata.ByObject otherByObject = (ILBuilders.ILFunctionParameterMetadata.ByObject)obj;
                                // For ByObject, the two items are compared with ER equality as
                                // plain objects.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(thisByObject.item, otherByObject.item);
                            }
                            ILBuilders.ILFunctionParameterMetadata.ByIRValue thisByIRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)this;
                            ILBuilders.ILFunctionParameterMetadata.ByIRValue otherByIRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRValue>(thisByIRValue.item, otherByIRValue.item);
                        }
                        return Licensing.EmbeddedData.ReadInt32(49571) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(49575) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(49579);
            }

            /// <summary>
            /// Accepts any object; an argument of the union type goes to the typed overload, so
            /// both share the same case and item logic.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                ILBuilders.ILFunctionParameterMetadata other = obj as ILBuilders.ILFunctionParameterMetadata;
                if (other != null)
                {
                    return Equals(other);
                }
                // A non-matching type or null gets an embedded flag without any comparison.
                return Licensing.EmbeddedData.ReadInt32(49583) != 0;
            }

            /// <summary>
            /// Case holding an arbitrary object. A debugger view type is attached to show its item.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(ILBuilders.ILFunctionParameterMetadata.ByObjectDebugView))]
            internal class ByObject : ILBuilders.ILFunctionParameterMetadata
            {
                /// <summary>
                /// The wrapped value, set only by the constructor and read through Item or directly
                /// by the equality and hash code.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly object item;

                [DebuggerNonUserCode]
                internal ByObject(object item)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                internal object Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this.item;
                    }
                }
            }

            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(ILBuilders.ILFunctionParameterMetadata.ByIRValueDebugView))]
            internal partial class ByIRValue : ILBuilders.ILFunctionParameterMetadata
            {
                /// <summary>
                /// Case holding an IR value; the equality and hashing code in the parent reads this
                /// field directly.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Constructs.IRValue item;

                [DebuggerNonUserCode]
                internal ByIRValue(Constructs.IRValue item)
                {
                    this.item = item;
                }
            }
        }

        /// <summary>
        /// Turns the source span of an IL instruction, read from the PDB, into the location type the
        /// module building context records.
        /// </summary>
        public static class SourceLocationExtension
        {
            /// <summary>
            /// Copies the file path and the begin and end line and column in that order, with no
            /// validation or adjustment of the values.
            /// </summary>
            public static QuotationSourceLocation ToQuotationLocation(IL.PDB.SourceLocation location)
            {
                return new QuotationSourceLocation(location.FilePath, location.BeginLine, location.BeginColumn, location.EndLine, location.EndColumn);
            }
        }
    }
}
