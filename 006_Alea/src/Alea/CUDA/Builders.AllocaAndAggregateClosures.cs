/*
 * Supplies small F# function objects for allocating and filling local slots, storing struct fields
 * and array elements, and assembling aggregate values from LLVM handles. The deferred steps take
 * unit and return an IR value paired with an optional name, and whether a name is present is fixed
 * by a flag at construction. The folders carry an (index, aggregate handle) pair through a
 * sequence of element handles: a factory turns the current pair into a folder, and that folder's
 * result is the next pair, so a fold can thread the state through every element. Predicates and
 * type selectors read the constness or IR type of a value. The string-taking closures turn a
 * formatted message into a thrown exception.
 */
namespace Alea.CUDA
{
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public static partial class Builders
    {
        internal partial class OptionalNameProvider : FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>>
        {
            /// <summary>
            /// Only this value's Reference.Pointer goes into the result, not the value itself.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRValue TargetValue;
            /// <summary>
            /// When true, the result carries a fixed name read from the string table; when false,
            /// it carries None.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IncludeName;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OptionalNameProvider(Constructs.IRValue a, bool b)
            {
                this.TargetValue = a;
                this.IncludeName = b;
            }

            /// <summary>
            /// Emits no instruction; it pairs the value's existing reference pointer with the
            /// optional name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<Constructs.IRValue, FSharpOption<string>> Invoke(Unit a)
            {
                FSharpOption<string> name;
                if (this.IncludeName)
                {
                    name = FSharpOption<string>.Some(Resources2.StringTable.GetString2(263912));
                }
                else
                {
                    // A null FSharpOption is F#'s None, so a consumer of the pair sees no name.
                    name = null;
                }
                FSharpOption<string> option = name;
                return new Tuple<Constructs.IRValue, FSharpOption<string>>(this.TargetValue.Reference.Pointer, option);
            }
        }

        [Serializable]
        internal class AllocaAndStoreStep : FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRCommonInstructionBuilder Builder;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRValue Value;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Contexts.IRModuleBuildingContext Context;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool ShouldName;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AllocaAndStoreStep(IRCommonInstructionBuilder a, Constructs.IRValue b, Contexts.IRModuleBuildingContext c, bool d)
            {
                this.Builder = a;
                this.Value = b;
                this.Context = c;
                this.ShouldName = d;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<Constructs.IRValue, FSharpOption<string>> Invoke(Unit a)
            {
                FSharpOption<string> name;
                if (this.ShouldName)
                {
                    name = FSharpOption<string>.Some(Resources2.StringTable.GetString2(263926));
                }
                else
                {
                    name = null;
                }
                FSharpOption<string> option = name;
                // The slot must exist before the store, because the store takes the slot pointer
                // as its destination; both optional alloca arguments are left as None.
                Constructs.IRValue arg = this.Builder.BuildAlloca(this.Context, this.Value.Type, null, null);
                // Passes Some(true) as the store's optional flag, as StructFieldStorer does, while
                // ArrayElementStorer passes None; the store's own result is not used.
                Constructs.IRValue irValue = this.Builder.BuildStore(this.Context, arg, this.Value, FSharpOption<bool>.Some(true));
                // Returns the new slot pointer rather than the stored value, so the caller gets an
                // address that holds a copy of Value.
                return new Tuple<Constructs.IRValue, FSharpOption<string>>(arg, option);
            }
        }
        
        [Serializable]
        internal class FailWithValue : FSharpFunc<string, Constructs.IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailWithValue()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(string a)
            {
                // Operators.FailWith throws an exception that carries the message, so this never
                // returns; the IRValue return type only lets it sit where a value is expected.
                return Operators.FailWith<Constructs.IRValue>(a);
            }
        }

        [Serializable]
        internal class VarTypeErrorThrower : FSharpFunc<string, Constructs.IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal VarTypeErrorThrower()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(string a)
            {
                // Throws a plain Exception that carries the message, so no IRValue is ever
                // produced.
                throw new Exception(a);
            }
        }
        
        [Serializable]
        internal class ValueFunctionClosure : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRValue, Constructs.IRValue> Next;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueFunctionClosure(FSharpFunc<Constructs.IRValue, Constructs.IRValue> clo2)
            {
                // Invoke forwards each value to Next unchanged, so this wrapper behaves exactly
                // like the closure it holds.
                this.Next = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)] 
            public override Constructs.IRValue Invoke(Constructs.IRValue a)
            {
                return this.Next.Invoke(a);
            }
        }

        [Serializable]
        internal class StringToValueFunction : FSharpFunc<string, FSharpFunc<Constructs.IRValue,Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Constructs.IRValue, Constructs.IRValue>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToValueFunction(FSharpFunc<string, FSharpFunc<Constructs.IRValue, Constructs.IRValue>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] 
            public override FSharpFunc<Constructs.IRValue, Constructs.IRValue> Invoke(string a)
            {
                // Applying Inner to the string yields the second-stage function; wrapping it keeps
                // the curried shape string to value to value at the cost of one forwarding call
                // per use.
                FSharpFunc<Constructs.IRValue, Constructs.IRValue> clo = this.Inner.Invoke(a);
                return new ValueFunctionClosure(clo);
            }
        }
        
        [Serializable]
        internal class ModuleTypeFactory : FSharpFunc<Unit, Constructs.IRType>
        {
            public Contexts.IRModuleBuildingContext Context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ModuleTypeFactory(Contexts.IRModuleBuildingContext a)
            {
                this.Context = a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Unit a)
            {
                // Ignores its unit argument and, on every call, asks the shared type builder for
                // the IR type of System.Void in the captured module context.
                return IRTypeBuilder.Instance.Build(this.Context, typeof(void));
            }
        }

        [Serializable]
        internal class FailWithUnitAction : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailWithUnitAction()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string a)
            {
                // FailWith throws, so the Unit result is never produced; the Unit signature lets
                // this close a message chain whose final result is unit.
                return Operators.FailWith<Unit>(a);
            }
        }

        [Serializable]
        internal class InsertValueFolder : FSharpFunc<nint, Tuple<int,nint>>
        {
            /// <summary>
            /// Module context whose IRBuilder emits the insertvalue instructions.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;
            /// <summary>
            /// Position in the aggregate at which the current element belongs.
            /// </summary>
            public int Index;
            /// <summary>
            /// Aggregate handle built so far; it is returned unchanged when nothing is inserted.
            /// </summary>
            public nint Aggregate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InsertValueFolder(Contexts.IRModuleBuildingContext a, int b, nint c)
            {
                this.Context = a;
                this.Index = b;
                this.Aggregate = c;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<int, nint> Invoke(nint a)
            {
                int arg;
                nint arg2;
                // The index advances for every element, constant or not, so positions stay matched
                // to element order even when no instruction is emitted.
                arg = this.Index + 1;
                // LLVMIsConstant returns 0 for a non-constant handle, and only that case emits an
                // insertvalue. For example, state (2, agg) with a non-constant v gives (3,
                // insertvalue agg, v, 2), while a constant v gives (3, agg).
                switch (LLVMInterop.LLVMIsConstant(a))
                {
                    case 0:
                        // The empty name leaves the instruction unnamed; insertvalue returns a new
                        // aggregate, which replaces the old handle in the returned pair.
                        arg2 = LLVMInterop.LLVMBuildInsertValue(this.Context.IRBuilder.LLVM, this.Aggregate, a, (uint)this.Index, "");
                        break;
                    default:
                        arg2 = this.Aggregate;
                        break;
                }
                return new Tuple<int, nint>(arg, arg2);
            }
        }

        [Serializable]
        internal class InsertValueFolderFactory : FSharpFunc<Tuple<int,nint>, FSharpFunc<nint,Tuple<int,nint>>>
        {
            public Contexts.IRModuleBuildingContext Context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InsertValueFolderFactory(Contexts.IRModuleBuildingContext a)
            {
                this.Context = a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<nint, Tuple<int, nint>> Invoke(Tuple<int, nint> tupledArg)
            {
                // Splits the running (index, aggregate) pair and binds it into a new folder, so
                // each element is folded against the latest state.
                int arg = tupledArg.Item1;
                nint item = tupledArg.Item2;
                return new InsertValueFolder(this.Context, arg, item);
            }
        }


        [Serializable]
        internal class HasReferenceField : FSharpFunc<Constructs.IRValue, bool>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal HasReferenceField()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(Constructs.IRValue a)
            {
                // True for a value that is not an LLVM constant.
                return !a.IsConstantLLVM;
            }
        }
        
        [Serializable]
        internal class StructFieldStorer : OptimizedClosures.FSharpFunc<Constructs.IRStructFieldInfo, Constructs.IRValue, Unit>
        {
            public IRCommonInstructionBuilder Builder;
            public Contexts.IRModuleBuildingContext Context;
            /// <summary>
            /// Pointer to the struct being filled; every field address is computed from it.
            /// </summary>
            public Constructs.IRValue Pointer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StructFieldStorer(IRCommonInstructionBuilder a, Contexts.IRModuleBuildingContext b, Constructs.IRValue c)
            {
                this.Builder = a;
                this.Context = b;
                this.Pointer = c;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Constructs.IRStructFieldInfo a, Constructs.IRValue b)
            {
                // Computes the field's address with a struct GEP from Pointer, then stores the
                // value there with the Some(true) flag; each call emits this pair of instructions
                // once.
                Constructs.IRValue arg = this.Builder.BuildStructGEP(this.Context, this.Pointer, a);
                Constructs.IRValue irValue = this.Builder.BuildStore(this.Context, arg, b, FSharpOption<bool>.Some(true));
                // null is the Unit value that F# returns from a unit-typed function.
                return null;
            }
        }


        [Serializable]
        internal class FieldStoreErrorThrower : FSharpFunc<string, Constructs.IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldStoreErrorThrower()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(string a)
            {
                // Throws a plain Exception that carries the message; no IRValue is ever returned.
                throw new Exception(a);
            }
        }
        
        [Serializable]
        internal class ItemToTypeMapper : FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ItemToTypeMapper()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRValue a)
            {
                // Returns the value's IR type; ItemTypeSelector, ValueTypeAccessor and
                // NewItemTypeSelector below do exactly the same.
                return a.Type;
            }
        }

        [Serializable]
        internal class ItemTypeSelector : FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ItemTypeSelector()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRValue a)
            {
                return a.Type;
            }
        }

        [Serializable]
        internal class ValueTypeAccessor : FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueTypeAccessor()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRValue a)
            {
                return a.Type;
            }
        }

        [Serializable]
        internal class NewItemTypeSelector : FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NewItemTypeSelector()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRValue a)
            {
                return a.Type;
            }
        }
        
        [Serializable]
        internal class ConstantElementErrorThrower : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantElementErrorThrower()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string a)
            {
                // FailWith throws the formatted message; ElementPointerMapper uses this as the
                // continuation for its format.
                return Operators.FailWith<Unit>(a);
            }
        }

        [Serializable]
        internal class ElementPointerMapper : FSharpFunc<Constructs.IRValue, nint>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ElementPointerMapper()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(Constructs.IRValue a)
            {
                // For a non-constant element, the message is formatted with the element as its
                // argument and passed to ConstantElementErrorThrower, which throws, so the return
                // below is reached only for constants.
                if (!a.IsConstantLLVM)
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Constructs.IRValue, Unit>>(new ConstantElementErrorThrower(), new PrintfFormat<FSharpFunc<Constructs.IRValue, Unit>, Unit, string, Unit, Constructs.IRValue>(Resources2.StringTable.GetString2(263940))).Invoke(a);
                }
                // Returns the constant's raw LLVM handle, not a pointer computed from it.
                return a.LLVM;
            }
        }


        [Serializable]
        internal class ConstantOnlyInsertFolder : FSharpFunc<nint, Tuple<int,nint>>
        {
            /// <summary>
            /// Position counter that advances once per element.
            /// </summary>
            public int Index;
            /// <summary>
            /// Aggregate handle, which a successful fold never changes.
            /// </summary>
            public nint Aggregate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantOnlyInsertFolder(int a, nint b)
            {
                this.Index = a;
                this.Aggregate = b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<int, nint> Invoke(nint a)
            {
                // Unlike InsertValueFolder, a non-constant element throws instead of producing an
                // insertvalue, so a successful fold only counts elements. For example, state (0,
                // agg) over three constants ends at (3, agg).
                int next = this.Index + 1;
                nint aggregate;
                switch (LLVMInterop.LLVMIsConstant(a))
                {
                    case 0:
                        throw new Exception(Resources2.StringTable.GetString2(263998));
                    default:
                        aggregate = this.Aggregate;
                        break;
                }
                return new Tuple<int,nint>(next, aggregate);
            }
        }

        [Serializable]
        internal class ArrayConstantFolder : FSharpFunc<Tuple<int,nint>, FSharpFunc<nint,Tuple<int,nint>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArrayConstantFolder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<nint, Tuple<int, nint>> Invoke(Tuple<int, nint> tupledArg)
            {
                // Plays the same role as InsertValueFolderFactory but needs no context, because
                // its folders never emit instructions.
                int item = tupledArg.Item1;
                nint item2 = tupledArg.Item2;
                return new ConstantOnlyInsertFolder(item, item2);
            }
        }
        
        [Serializable]
        internal class HasNonConstantElement : FSharpFunc<Constructs.IRValue, bool>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal HasNonConstantElement()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(Constructs.IRValue a)
            {
                // True for a value that is not an LLVM constant.
                return !a.IsConstantLLVM;
            }
        }
        
        [Serializable]
        internal class ArrayElementStorer : OptimizedClosures.FSharpFunc<int, Constructs.IRValue, Unit>
        {
            public IRCommonInstructionBuilder Builder;
            public Contexts.IRModuleBuildingContext Context;
            /// <summary>
            /// Base pointer of the array being filled.
            /// </summary>
            public Constructs.IRValue Pointer;
            /// <summary>
            /// IR value used as the first GEP index, placed ahead of the element number.
            /// </summary>
            public Constructs.IRValue Index;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArrayElementStorer(IRCommonInstructionBuilder a, Contexts.IRModuleBuildingContext b, Constructs.IRValue c, Constructs.IRValue d)
            {
                this.Builder = a;
                this.Context = b;
                this.Pointer = c;
                this.Index = d;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(int a, Constructs.IRValue b)
            {
                // The element position a becomes an IR constant built from a long, which serves as
                // the second GEP index.
                Constructs.IRValue arg = this.Builder.BuildConstant(this.Context, (long)a);
                // The address is GEP Pointer with indices [Index; a]; for example, a = 3 stores
                // the element at Pointer[Index][3].
                Constructs.IRValue arg2 = this.Builder.BuildGEP(this.Context, this.Pointer, FSharpList<Constructs.IRValue>.Cons(this.Index, FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty)));
                // Passes None for the optional flag, unlike the struct and alloca stores, which
                // pass Some(true); the store's result is not used.
                Constructs.IRValue irValue = this.Builder.BuildStore(this.Context, arg2, b, null);
                return null;
            }
        }

        [Serializable]
        internal class IndexRangeFormatter : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexRangeFormatter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string a)
            {
                // Throws a plain Exception that carries the message, so the Unit result is never
                // produced.
                throw new Exception(a);
            }
        }
        
        [Serializable]
        internal class UnitFunctionWrapper : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal UnitFunctionWrapper(FSharpFunc<int, Unit> clo2)
            {
                // Invoke forwards each int to Inner unchanged, so this wrapper acts exactly like
                // the closure it holds.
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(int a)
            {
                return this.Inner.Invoke(a);
            }
        }

        [Serializable]
        internal class CurriedIntUnitFunction : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedIntUnitFunction(FSharpFunc<int, FSharpFunc<int, Unit>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, Unit> Invoke(int a)
            {
                // Applying Inner to the first int yields the second-stage function, which is
                // wrapped so the result stays a curried int to int to unit function.
                FSharpFunc<int, Unit> clo = this.Inner.Invoke(a);
                return new UnitFunctionWrapper(clo);
            }
        }
    }
}
