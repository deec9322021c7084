/*
 * Holds the F# function objects for laying out IR structs and building their LLVM types, plus
 * curried wrappers used for formatting. FieldOffsetAssigner walks fields by index through one
 * offset cell shared with its creator, and FieldSlotAppender turns each field's layout into a
 * field slot with explicit padding slots around it as needed. IndexedSlotTupler builds the (index,
 * slot) pairs that FieldInfoOptionSelector takes, and that selector keeps only the field slots.
 * The type factories take an LLVM context and build struct, pointer and function types from the
 * slots held by the captured type. The formatter classes split one curried function into one
 * object per argument.
 */
namespace Alea.CUDA
{
    using System;
    using System.Collections.Generic;
    using System.Numerics;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;

    public static partial class Constructs
    {
        internal partial class FieldOffsetAssigner : OptimizedClosures.FSharpFunc<int, IRType, int>
        {
            /// <summary>
            /// Captures per-field sizes and alignments, both looked up by field index, and a
            /// mutable offset cell shared with the creator. Successive calls therefore continue
            /// from where the last one stopped, and whoever holds the same cell can read the offset
            /// reached after the final field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldOffsetAssigner(int[] fieldSizes, int[] nextFieldAlignments, Microsoft.FSharp.Core.FSharpRef<int> currentOffset)
            {
                this.fieldSizes = fieldSizes;
                this.nextFieldAlignments = nextFieldAlignments;
                this.currentOffset = currentOffset;
            }
            /// <summary>
            /// Returns the offset at which field i starts and moves the shared cell past that
            /// field. The field's size is added, and the sum goes through Util.nextAlignedOffset
            /// with the alignment stored at index i. The IRType argument is not read. Every call
            /// depends on the previous one, so each field must be visited once, in index order; a
            /// repeated or out-of-order visit shifts every later offset.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(int i, IRType irType)
            {
                int result = this.currentOffset.contents;
                // Example: with the cell at 0, a 4-byte field and 8 stored at index i, this call
                // returns 0 and leaves nextAlignedOffset(4, 8) in the cell for the next field.
                this.currentOffset.contents = Util.nextAlignedOffset(result + this.fieldSizes[i], this.nextFieldAlignments[i]);
                return result;
            }
        }

        /// <summary>
        /// Stateless two-argument integer addition, wrapped as an F# function value.
        /// </summary>
        [Serializable]
        internal class IntAdder : OptimizedClosures.FSharpFunc<int, int, int>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntAdder()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(int x, int y)
            {
                return x + y;
            }
        }

        /// <summary>
        /// Adds the slots for one CLR field to a shared list: an optional leading padding slot, the
        /// field slot itself, then an optional trailing padding slot. Calls only append, so they
        /// must run in CLR index order for the list to follow the struct's memory order.
        /// </summary>
        [Serializable]
        internal class FieldSlotAppender : OptimizedClosures.FSharpFunc<int, string, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The struct type whose fieldLayouts and fieldTypes are read by CLR index.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRStructType @this;

            /// <summary>
            /// Receives the slots. It is shared across calls and only appended to here.
            /// </summary>
            public List<IRStructFieldSlot> slots;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(int clrIdx, string name)
            {
                IRStructFieldLayout layout = this.@this.fieldLayouts[clrIdx];
                bool hasLeadingPadding;
                // Only the first field can get a leading padding slot. A gap before any later
                // field appears as the trailing padding of the field before it, which is added
                // below. Example: field 0 at byteOffset 4 yields Padding 4 and then Field 0.
                if (clrIdx == 0)
                {
                    hasLeadingPadding = layout.byteOffset != 0;
                }
                else
                {
                    hasLeadingPadding = false;
                }
                if (hasLeadingPadding)
                {
                    this.slots.Add(IRStructFieldSlot.NewPadding(layout.byteOffset));
                }
                this.slots.Add(IRStructFieldSlot.NewField(clrIdx, name, this.@this.fieldTypes[clrIdx]));
                // A trailing padding slot is written only when the layout's padding differs from
                // its natural padding. Padding that follows from the field types alone gets no
                // slot of its own.
                if (layout.padding != layout.naturalPadding)
                {
                    this.slots.Add(IRStructFieldSlot.NewPadding(layout.padding));
                }
                // null is the runtime form of F# unit.
                return null;
            }
        }

        /// <summary>
        /// Returns the CLR index stored in a field info, as a function value.
        /// </summary>
        [Serializable]
        internal class FieldInfoIndexSelector : FSharpFunc<IRStructFieldInfo, int>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldInfoIndexSelector()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(IRStructFieldInfo fieldInfo)
            {
                return fieldInfo.clrIndex;
            }
        }

        /// <summary>
        /// Turns an (IR index, slot) pair into field info for a field slot and into None for any
        /// other slot, so padding drops out when the results are filtered.
        /// </summary>
        [Serializable]
        internal class FieldInfoOptionSelector : FSharpFunc<Tuple<int, IRStructFieldSlot>, FSharpOption<IRStructFieldInfo>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldInfoOptionSelector()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRStructFieldInfo> Invoke(Tuple<int, IRStructFieldSlot> tupledArg)
            {
                // The IR index is the slot's position, which counts padding slots too, so it can
                // differ from the CLR index. Example: slots [Padding 4; Field 0; Field 1] at
                // positions 0, 1 and 2 give field 0 IR index 1 and field 1 IR index 2.
                int irIdx = tupledArg.Item1;
                IRStructFieldSlot slot = tupledArg.Item2;
                if (slot is IRStructFieldSlot.Field)
                {
                    IRStructFieldSlot.Field field = (IRStructFieldSlot.Field)slot;
                    IRType fieldType = field.item3;
                    string fieldName = field.item2;
                    int clrIdx = field.item1;
                    return FSharpOption<IRStructFieldInfo>.Some(new IRStructFieldInfo(clrIdx, irIdx, fieldName, fieldType));
                }
                // null is F# None. Every slot that is not a Field, padding included, ends here.
                return null;
            }
        }

        /// <summary>
        /// Pairs an index with a slot, in the tuple shape that FieldInfoOptionSelector takes.
        /// </summary>
        [Serializable]
        internal class IndexedSlotTupler : OptimizedClosures.FSharpFunc<int, IRStructFieldSlot, Tuple<int, IRStructFieldSlot>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedSlotTupler()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<int, IRStructFieldSlot> Invoke(int irIdx, IRStructFieldSlot slot)
            {
                return new Tuple<int, IRStructFieldSlot>(irIdx, slot);
            }
        }

        /// <summary>
        /// Builds the LLVM struct type for a struct from its full slot array, padding slots
        /// included, inside the given LLVM context.
        /// </summary>
        [Serializable]
        internal class StructFieldSlotsTypeFactory : FSharpFunc<IntPtr, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRStructType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                IRStructFieldSlot[] fieldSlots = this.@this.fieldSlots;
                // A null slot array throws. An empty array yields a struct type with no elements.
                if (fieldSlots == null)
                {
                    throw new ArgumentNullException(Resources2.StringTable.GetString2(271302));
                }
                int count = fieldSlots.Length;
                IntPtr[] fieldTys = new IntPtr[count];
                // Each element type comes from GetSlotLlvmType, so the element count and order
                // match the slot array exactly.
                for (int i = 0; i <= count - 1; i++)
                {
                    fieldTys[i] = Constructs.GetSlotLlvmType(llvmContext, fieldSlots[i]);
                }
                // The packed flag is passed as 1 for true and 0 for false.
                return LLVMInteropEx.LLVMStructTypeInContextEx(llvmContext, fieldTys, this.@this.packed ? 1 : 0);
            }
        }

        /// <summary>
        /// Same as StructFieldSlotsTypeFactory, except that it reads fieldSlotsWithoutTailPadding
        /// and takes each element type from GetSlotLlvmTypeAlt instead of GetSlotLlvmType.
        /// </summary>
        [Serializable]
        internal class StructFieldSlotsNoTailPaddingTypeFactory : FSharpFunc<IntPtr, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRStructType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                IRStructFieldSlot[] fieldSlots = this.@this.fieldSlotsWithoutTailPadding;
                if (fieldSlots == null)
                {
                    throw new ArgumentNullException(Resources2.StringTable.GetString2(271316));
                }
                int count = fieldSlots.Length;
                IntPtr[] fieldTys = new IntPtr[count];
                for (int i = 0; i <= count - 1; i++)
                {
                    fieldTys[i] = Constructs.GetSlotLlvmTypeAlt(llvmContext, fieldSlots[i]);
                }
                return LLVMInteropEx.LLVMStructTypeInContextEx(llvmContext, fieldTys, this.@this.packed ? 1 : 0);
            }
        }

        /// <summary>
        /// A second stateless integer addition that behaves the same as IntAdder.
        /// </summary>
        [Serializable]
        internal class IntAddOperator : OptimizedClosures.FSharpFunc<int, int, int>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntAddOperator()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(int x, int y)
            {
                return x + y;
            }
        }

        [Serializable]
        internal class PointerTypeFactory : FSharpFunc<IntPtr, IntPtr>
        {
            /// <summary>
            /// The pointer type whose pointee and address space are read on each call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPointerType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr _arg6)
            {
                // The context argument is not used. The pointer type comes from the pointee's own
                // low-level type.
                // The address space number is passed as an unsigned value. A pointer to the same
                // pointee in a different space is a different type.
                return LLVMInterop.LLVMPointerType(this.@this.pointeeType.LLVM, (uint)this.@this.addressSpace.Int);
            }
        }

        /// <summary>
        /// Final stage of PairFormatter. It holds the function left over after the first string was
        /// applied, and applies it to the second string.
        /// </summary>
        [Serializable]
        internal class PairFormatterRest : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairFormatterRest(FSharpFunc<string, string> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.SecondFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Splits a curried function of two strings into two objects. The first Invoke applies
        /// FirstFunction to the first string at once and wraps the resulting function in
        /// PairFormatterRest. The end result equals FirstFunction applied to both strings, and each
        /// first call builds a new wrapper.
        /// </summary>
        [Serializable]
        internal class PairFormatter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairFormatter(FSharpFunc<string, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.PairFormatterRest(clo);
            }
        }

        /// <summary>
        /// Second stage of TypeStringFormatter. It forwards the remaining string to the partly
        /// applied function.
        /// </summary>
        [Serializable]
        internal class TypeStringFormatterRest : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeStringFormatterRest(FSharpFunc<string, string> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.SecondFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Same two-stage wrapping as PairFormatter, with an IRType as the first argument.
        /// FirstFunction runs on the type as soon as the type is given.
        /// </summary>
        [Serializable]
        internal class TypeStringFormatter : FSharpFunc<IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<string, string>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeStringFormatter(FSharpFunc<IRType, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(IRType arg10)
            {
                FSharpFunc<string, string> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.TypeStringFormatterRest(clo);
            }
        }

        /// <summary>
        /// Second stage of PointeeFormatter. It forwards the remaining string to the partly applied
        /// function.
        /// </summary>
        [Serializable]
        internal class PointeeFormatterRest : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PointeeFormatterRest(FSharpFunc<string, string> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.SecondFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-stage wrapper whose first argument is an IRType, built the same way as
        /// TypeStringFormatter.
        /// </summary>
        [Serializable]
        internal class PointeeFormatter : FSharpFunc<IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<string, string>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PointeeFormatter(FSharpFunc<IRType, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(IRType arg10)
            {
                FSharpFunc<string, string> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.PointeeFormatterRest(clo);
            }
        }

        /// <summary>
        /// Last of three stages. It applies the function left over after the type and the first
        /// string to the second string.
        /// </summary>
        [Serializable]
        internal class ByRefSlotFormatterLast : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ThirdFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefSlotFormatterLast(FSharpFunc<string, string> thirdFunction)
            {
                this.ThirdFunction = thirdFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg30)
            {
                return this.ThirdFunction.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage. It applies the partly applied function to the first string and wraps what
        /// remains in ByRefSlotFormatterLast.
        /// </summary>
        [Serializable]
        internal class ByRefSlotFormatterRest : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefSlotFormatterRest(FSharpFunc<string, FSharpFunc<string, string>> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> clo = this.SecondFunction.Invoke(arg20);
                return new Constructs.ByRefSlotFormatterLast(clo);
            }
        }

        /// <summary>
        /// Splits a curried function of an IRType and two strings into three objects, one per
        /// argument. Each stage applies what it holds right away and wraps the remainder, so the
        /// final result equals calling FirstFunction with all three arguments.
        /// </summary>
        [Serializable]
        internal class ByRefSlotFormatter : FSharpFunc<IRType, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<string, FSharpFunc<string, string>>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefSlotFormatter(FSharpFunc<IRType, FSharpFunc<string, FSharpFunc<string, string>>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(IRType arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.ByRefSlotFormatterRest(clo);
            }
        }

        /// <summary>
        /// Second stage of ByRefNameFormatter. It forwards the remaining string.
        /// </summary>
        [Serializable]
        internal class ByRefNameFormatterRest : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefNameFormatterRest(FSharpFunc<string, string> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.SecondFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-stage wrapper whose first argument is an IRType. The type is applied immediately and
        /// the rest goes into ByRefNameFormatterRest.
        /// </summary>
        [Serializable]
        internal class ByRefNameFormatter : FSharpFunc<IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<string, string>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefNameFormatter(FSharpFunc<IRType, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(IRType arg10)
            {
                FSharpFunc<string, string> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.ByRefNameFormatterRest(clo);
            }
        }

        /// <summary>
        /// Second stage of ByRefQualifiedFormatter. It forwards the remaining string.
        /// </summary>
        [Serializable]
        internal class ByRefQualifiedFormatterRest : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> SecondFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefQualifiedFormatterRest(FSharpFunc<string, string> secondFunction)
            {
                this.SecondFunction = secondFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.SecondFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-stage wrapper whose first argument is an IRType. The type is applied immediately and
        /// the rest goes into ByRefQualifiedFormatterRest.
        /// </summary>
        [Serializable]
        internal class ByRefQualifiedFormatter : FSharpFunc<IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<string, string>> FirstFunction;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByRefQualifiedFormatter(FSharpFunc<IRType, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(IRType arg10)
            {
                FSharpFunc<string, string> clo = this.FirstFunction.Invoke(arg10);
                return new Constructs.ByRefQualifiedFormatterRest(clo);
            }
        }

        /// <summary>
        /// Returns how many parameter slots the function type has. Length on an F# list walks the
        /// whole list on every call.
        /// </summary>
        [Serializable]
        internal class ParamSlotCountGetter : FSharpFunc<Microsoft.FSharp.Core.Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRFunctionType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return this.@this.paramSlots.Length;
            }
        }

        /// <summary>
        /// Maps one parameter slot to its LLVM type. A by-reference slot becomes a pointer to its
        /// type in the slot's address space, and any other slot is read as by-value and passes its
        /// type through unchanged.
        /// </summary>
        [Serializable]
        internal class ParamSlotLlvmTypeMapper : FSharpFunc<IRFunctionParamSlot, IntPtr>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamSlotLlvmTypeMapper()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IRFunctionParamSlot _arg34)
            {
                if (_arg34 is IRFunctionParamSlot.ByRef)
                {
                    IRFunctionParamSlot.ByRef byRef = (IRFunctionParamSlot.ByRef)_arg34;
                    IRType paramType = byRef.item1;
                    Common.AddressSpace addressSpace = byRef.item3;
                    return LLVMInterop.LLVMPointerType(paramType.LLVM, (uint)addressSpace.Int);
                }
                // Slots that are not ByRef are treated as ByVal here, and the cast throws for a
                // slot of any other case.
                IRFunctionParamSlot.ByVal byVal = (IRFunctionParamSlot.ByVal)_arg34;
                return byVal.item.LLVM;
            }
        }

        /// <summary>
        /// Builds the LLVM function type for an IR function type. Parameters and a by-value return
        /// map directly. A by-reference return becomes a void return plus an extra leading pointer
        /// parameter.
        /// </summary>
        [Serializable]
        internal class FunctionLlvmTypeBuilder : FSharpFunc<IntPtr, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRFunctionType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                // Parameter types are mapped in order before the return slot is examined, so that
                // a by-reference return can be placed in front of them.
                FSharpList<IntPtr> list = ListModule.Map<IRFunctionParamSlot, IntPtr>(new Constructs.ParamSlotLlvmTypeMapper(), this.@this.paramSlots);
                IRFunctionParamSlot returnSlot = this.@this.returnSlot;
                if (returnSlot is IRFunctionParamSlot.ByRef)
                {
                    IRFunctionParamSlot.ByRef byRef = (IRFunctionParamSlot.ByRef)returnSlot;
                    IRType returnType = byRef.item1;
                    Common.AddressSpace addressSpace = byRef.item3;
                    // The LLVM context is used only here, to get the void type.
                    IntPtr retTy = LLVMInterop.LLVMVoidTypeInContext(llvmContext);

                    // Cons puts the return pointer first, ahead of all declared parameters.
                    // Example: parameters [ByVal i32] with a ByRef return of T in address space 1
                    // give void (T addrspace(1)*, i32).
                    FSharpList<IntPtr> list2 = FSharpList<IntPtr>.Cons(LLVMInterop.LLVMPointerType(returnType.LLVM, (uint)addressSpace.Int), list);
                    IntPtr[] paramTys = ArrayModule.OfList<IntPtr>(list2);
                    // The 0 marks the function type as not variadic.
                    return LLVMInteropEx.LLVMFunctionTypeEx(retTy, paramTys, 0);
                }
                // A by-value return leaves the parameter list unchanged and uses the value's LLVM
                // type as the return type.
                IRFunctionParamSlot.ByVal byVal = (IRFunctionParamSlot.ByVal)returnSlot;
                IRType valueType = byVal.item;
                IntPtr valueRetTy = valueType.LLVM;
                IntPtr[] valueParamTys = ArrayModule.OfList<IntPtr>(list);
                return LLVMInteropEx.LLVMFunctionTypeEx(valueRetTy, valueParamTys, 0);
            }
        }

        [Serializable]
        internal partial class IRFunctionParamSlotFormatter : FSharpFunc<IRFunctionParamSlot, string>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRFunctionParamSlotFormatter()
            {
            }
        }
    }
}
