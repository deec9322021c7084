/*
 * Holds F# function objects (FSharpFunc subclasses) used by the IR type constructs: thunks that
 * build an integer type or choose a union's alignment, builders that produce LLVM pointer and
 * function types, a field predicate and selector, slot formatters, and many string-to-string
 * closures. Closures bound to an owner keep the IR type that created them in a field named this
 * and read that owner's fields only when invoked, so those fields must already be set by then. The
 * LLVM builders ask component types for their LLVM handles at call time, which resolves nested
 * types recursively. Most string closures return their input unchanged, and the curried wrappers
 * split a multi-argument function into one-argument stages that forward to it.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Constructs
    {
        internal partial class IRTypeThunk : FSharpFunc<Unit, Constructs.IRType>
        {
            /// <summary>
            /// Each call allocates a new IRIntegerType in irContext, so callers that need a single
            /// shared instance must cache the result. The integer argument is read from embedded
            /// data. The boolean argument is true exactly when a second embedded integer is
            /// non-zero.
            /// </summary>
            public override Constructs.IRType Invoke(Unit unitVar)
            {
                return new Constructs.IRIntegerType(irContext, global::Licensing.EmbeddedData.ReadInt32(122671), global::Licensing.EmbeddedData.ReadInt32(122675) != 0);
            }
        }

        /// <summary>
        /// Decides, when invoked, the alignment kind of a discriminated union type from the
        /// AlignAttribute on its CLR type. It reads the owner's clrDUType at call time, not at
        /// construction, so the result follows whatever CLR type the owner holds then.
        /// </summary>
        [Serializable]
        internal class AlignmentKindFromAttribute : FSharpFunc<Unit, Constructs.IRStructOrUnionAlignmentKind>
        {
            /// <summary>
            /// The IR union type that created this closure. Hidden from debugger views, and shared
            /// by reference with that owner.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRDiscriminatedUnionType @this;
            internal AlignmentKindFromAttribute(Constructs.IRDiscriminatedUnionType owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// Yields Specified with the attribute's alignment only when the attribute count
            /// matches the expected count and the selected element is an AlignAttribute. Every
            /// other path yields Natural.
            /// </summary>
            public override Constructs.IRStructOrUnionAlignmentKind Invoke(Unit unitVar)
            {
                object[] attributes;
                // The type filter limits the returned array to AlignAttribute instances. The
                // inherit argument is true when an embedded integer is non-zero.
                attributes = @this.clrDUType.GetCustomAttributes(typeof(AlignAttribute), global::Licensing.EmbeddedData.ReadInt32(122679) != 0);
                // Subtracting the embedded count means case 0 is taken only when the number of
                // attributes equals that value. Any other count, larger or smaller, falls to the
                // default arm.
                switch (attributes.Length - global::Licensing.EmbeddedData.ReadInt32(122683))
                {
                    case 0:
                        object attribute;
                        // The index is also read from embedded data, and it must lie within the
                        // array whose length the switch has just checked, or the read throws
                        // IndexOutOfRangeException.
                        attribute = attributes[global::Licensing.EmbeddedData.ReadInt32(122687)];
                        AlignAttribute align;
                        // The as-cast gives null instead of throwing if the element is not an
                        // AlignAttribute. In that case control reaches the Natural return below.
                        align = attribute as AlignAttribute;
                        if (align != null)
                        {
                            // The alignment value is passed through unchanged. No rounding or
                            // power-of-two check happens here.
                            return Constructs.IRStructOrUnionAlignmentKind.NewSpecified(align.Alignment);
                        }
                        return Constructs.IRStructOrUnionAlignmentKind.Natural;
                    default:
                        return Constructs.IRStructOrUnionAlignmentKind.Natural;
                }
            }
        }

        /// <summary>
        /// Predicate over union case descriptions. It returns true when a case's sized field array
        /// is longer than a threshold read from embedded data.
        /// </summary>
        [Serializable]
        internal class HasFieldsPredicate : FSharpFunc<Constructs.DUCaseInfo, bool>
        {
            internal HasFieldsPredicate()
            {
            }
            public override bool Invoke(Constructs.DUCaseInfo caseInfo)
            {
                // Only the array length is compared. The fields themselves are not inspected, and
                // a case whose length equals the threshold yields false.
                return caseInfo.sizedFieldInfoArray.Length > global::Licensing.EmbeddedData.ReadInt32(122691);
            }
        }

        /// <summary>
        /// Turns a pair of a union case and an optional IR type into an optional pair of the case's
        /// name and that type. Cases with no type are dropped by returning None.
        /// </summary>
        [Serializable]
        internal class NamedFieldSelector : FSharpFunc<Tuple<Constructs.DUCaseInfo, FSharpOption<Constructs.IRType>>, FSharpOption<Tuple<string, Constructs.IRType>>>
        {
            internal NamedFieldSelector()
            {
            }
            /// <summary>
            /// The tuple is split into its two parts before the option test, so the case
            /// description is read even when the result is None.
            /// </summary>
            public override FSharpOption<Tuple<string, Constructs.IRType>> Invoke(Tuple<Constructs.DUCaseInfo, FSharpOption<Constructs.IRType>> tupledArg)
            {
                Constructs.DUCaseInfo caseInfo;
                caseInfo = tupledArg.Item1;
                FSharpOption<Constructs.IRType> fieldType;
                fieldType = tupledArg.Item2;
                // FSharpOption represents None as null, so this test is the None check. A missing
                // type yields None, not an entry with a null type.
                if (fieldType == null)
                {
                    return null;
                }
                Constructs.IRType irType;
                irType = fieldType.Value;
                // The name is the declared union case name from unionCaseInfo. The IR type is
                // paired with it as is, without copying.
                return FSharpOption<Tuple<string, Constructs.IRType>>.Some(new Tuple<string, Constructs.IRType>(caseInfo.unionCaseInfo.Name, irType));
            }
        }

        /// <summary>
        /// Returns its string argument unchanged. It serves wherever a string continuation is
        /// required but no transformation is wanted.
        /// </summary>
        [Serializable]
        internal class DiscriminatedUnionFormatter : FSharpFunc<string, string>
        {
            internal DiscriminatedUnionFormatter()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Builds the LLVM pointer type for an IR pointer type from the owner's pointee type and
        /// address space, both read at call time.
        /// </summary>
        [Serializable]
        internal class PointerLlvmTypeFactory : FSharpFunc<IntPtr, IntPtr>
        {
            /// <summary>
            /// The IR pointer type that created this closure. Its pointeeType and addressSpace are
            /// read on every invocation.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRPointerType @this;
            internal PointerLlvmTypeFactory(Constructs.IRPointerType owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// The context argument is not used. The pointee handle comes from the pointee's
            /// StorageLLVM, whereas the by-reference parameter slots further down use the LLVM
            /// property.
            /// </summary>
            public override IntPtr Invoke(IntPtr context)
            {
                IntPtr pointee;
                pointee = this.@this.pointeeType.StorageLLVM;
                uint addressSpaceId;
                AddressSpace addressSpace;
                addressSpace = this.@this.addressSpace;
                // The address space's integer is converted to uint because the LLVM pointer-type
                // call takes an unsigned address-space number.
                addressSpaceId = (uint)addressSpace.Int;
                // LLVMInterop.PointerType holds the function that creates the pointer type. Its
                // Value is invoked with the pointee handle and the address-space number.
                return LLVMInterop.PointerType.Value.Invoke(pointee, addressSpaceId);
            }
        }

        /// <summary>
        /// Returns its argument unchanged. It stands in wherever a string-to-string continuation is
        /// expected.
        /// </summary>
        [Serializable]
        internal class IdentityLabel : FSharpFunc<string, string>
        {
            internal IdentityLabel()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage of a two-argument string function. It holds the partial application
        /// produced by PrefixedNameCurried and passes the second string to it.
        /// </summary>
        [Serializable]
        internal class PrefixedNameApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal PrefixedNameApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            /// <summary>
            /// Forwards the second string unchanged, so the result equals Inner applied to it. No
            /// prefix or other text is added at this stage.
            /// </summary>
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curries a two-string function one argument at a time. Invoke(a) returns an applier whose
        /// Invoke(b) returns Outer(a)(b).
        /// </summary>
        [Serializable]
        internal class PrefixedNameCurried : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Outer;
            internal PrefixedNameCurried(FSharpFunc<string, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            /// <summary>
            /// Outer is applied to the first string immediately, so any work Outer does on its
            /// first argument runs here, before the second string is supplied.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.PrefixedNameApplier(inner);
            }
        }

        /// <summary>
        /// Uses Operators.Identity, so the result is the same string reference that was passed in,
        /// including null.
        /// </summary>
        [Serializable]
        internal class IdentityOperatorName : FSharpFunc<string, string>
        {
            internal IdentityOperatorName()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Identity formatter. It returns its argument via Operators.Identity and is used where a
        /// string continuation is needed.
        /// </summary>
        [Serializable]
        internal class AddressSpaceFormatter : FSharpFunc<string, string>
        {
            internal AddressSpaceFormatter()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Returns its input unchanged.
        /// </summary>
        [Serializable]
        internal class ConstClrTypeFormatter : FSharpFunc<string, string>
        {
            internal ConstClrTypeFormatter()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of a function taking an IR type and then a string. It forwards the string to
        /// the partial application that ConstClrTypeInvoker built.
        /// </summary>
        [Serializable]
        internal class SuffixedNameApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal SuffixedNameApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curries a function taking an IR type and then a string. Invoke(t) applies Outer to t and
        /// wraps the result, so the later Invoke(s) returns Outer(t)(s).
        /// </summary>
        [Serializable]
        internal class ConstClrTypeInvoker : FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> Outer;
            internal ConstClrTypeInvoker(FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.SuffixedNameApplier(inner);
            }
        }

        /// <summary>
        /// Identity continuation that returns x unchanged.
        /// </summary>
        [Serializable]
        internal class FunctionPointerFormatter : FSharpFunc<string, string>
        {
            internal FunctionPointerFormatter()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Holds Outer(t) for a given IR type t and forwards the string argument to it without
        /// change.
        /// </summary>
        [Serializable]
        internal class TypedSuffixApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal TypedSuffixApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Same two-stage currying as ConstClrTypeInvoker, with TypedSuffixApplier as the second
        /// stage. The IR type is consumed in the first call.
        /// </summary>
        [Serializable]
        internal class FunctionPointerInvoker : FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> Outer;
            internal FunctionPointerInvoker(FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.TypedSuffixApplier(inner);
            }
        }

        /// <summary>
        /// Identity function over strings.
        /// </summary>
        [Serializable]
        internal class IdentityKey : FSharpFunc<string, string>
        {
            internal IdentityKey()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage for PointerTypeInvoker. Invoke(s) returns Inner(s), where Inner is Outer
        /// already applied to an IR type.
        /// </summary>
        [Serializable]
        internal class TypedNameApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal TypedNameApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curries an IR-type-then-string function. For a type t and string s, Invoke(t).Invoke(s)
        /// equals Outer(t)(s).
        /// </summary>
        [Serializable]
        internal class PointerTypeInvoker : FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> Outer;
            internal PointerTypeInvoker(FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.TypedNameApplier(inner);
            }
        }

        /// <summary>
        /// Returns its input string unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityTag : FSharpFunc<string, string>
        {
            internal IdentityTag()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Returns its input string unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityCaption : FSharpFunc<string, string>
        {
            internal IdentityCaption()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last stage of a three-argument chain. Inner is Outer already applied to an IR type and a
        /// first string, and the third string is forwarded to it.
        /// </summary>
        [Serializable]
        internal class ThreeStageApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal ThreeStageApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg30)
            {
                return Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the three-argument chain. It applies the held function to the first
        /// string and wraps the result in ThreeStageApplier.
        /// </summary>
        [Serializable]
        internal class ThreeStageCurried : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Outer;
            internal ThreeStageCurried(FSharpFunc<string, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg20);
                return new Constructs.ThreeStageApplier(inner);
            }
        }

        /// <summary>
        /// Entry stage of a chain over an IR type and two strings. Tracing a function f: Invoke(t)
        /// gives ThreeStageCurried(f(t)), whose Invoke(a) gives ThreeStageApplier(f(t)(a)), whose
        /// Invoke(b) returns f(t)(a)(b).
        /// </summary>
        [Serializable]
        internal class TypedThreeStageCurried : FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>> Outer;
            internal TypedThreeStageCurried(FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>> outer)
            {
                Outer = outer;
            }
            /// <summary>
            /// Only the IR type is applied here. Outer's result is wrapped so the two string
            /// arguments can be supplied one at a time later.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.ThreeStageCurried(inner);
            }
        }

        /// <summary>
        /// Identity over strings.
        /// </summary>
        [Serializable]
        internal class IdentityHeader : FSharpFunc<string, string>
        {
            internal IdentityHeader()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage for ScopedNameCurried. It forwards its string to the held partial
        /// application.
        /// </summary>
        [Serializable]
        internal class ScopedNameApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal ScopedNameApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curries an IR-type-then-string function. Invoke(t) applies Outer to t right away and
        /// returns a wrapper awaiting the string.
        /// </summary>
        [Serializable]
        internal class ScopedNameCurried : FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> Outer;
            internal ScopedNameCurried(FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.ScopedNameApplier(inner);
            }
        }

        /// <summary>
        /// Returns x unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityMarker : FSharpFunc<string, string>
        {
            internal IdentityMarker()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage for ScopedSuffixCurried. It forwards its string argument unchanged to
        /// Outer(t).
        /// </summary>
        [Serializable]
        internal class ScopedSuffixApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal ScopedSuffixApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Same currying shape as ScopedNameCurried: the IR type is applied first and the returned
        /// wrapper takes the string.
        /// </summary>
        [Serializable]
        internal class ScopedSuffixCurried : FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> Outer;
            internal ScopedSuffixCurried(FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(Constructs.IRType arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.ScopedSuffixApplier(inner);
            }
        }

        /// <summary>
        /// Identity via Operators.Identity. The same reference comes back.
        /// </summary>
        [Serializable]
        internal class IdentityFunction : FSharpFunc<string, string>
        {
            internal IdentityFunction()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Identity via Operators.Identity. The same reference comes back.
        /// </summary>
        [Serializable]
        internal class IdentityPassthrough : FSharpFunc<string, string>
        {
            internal IdentityPassthrough()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Reports the owner function type's parameter count when invoked. It reads paramSlots each
        /// time rather than storing a count.
        /// </summary>
        [Serializable]
        internal class ParamSlotCount : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRFunctionType @this;
            internal ParamSlotCount(Constructs.IRFunctionType owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// The count is the length of the paramSlots list. The return slot is held separately
            /// in the owner and is not included.
            /// </summary>
            public override int Invoke(Unit unitVar)
            {
                return this.@this.paramSlots.Length;
            }
        }

        /// <summary>
        /// Maps one function parameter slot to its LLVM type handle. By-reference slots become
        /// pointers to their type, and by-value slots use the type directly.
        /// </summary>
        [Serializable]
        internal class ParamSlotLlvmType : FSharpFunc<Constructs.IRFunctionParamSlot, IntPtr>
        {
            internal ParamSlotLlvmType()
            {
            }
            public override IntPtr Invoke(Constructs.IRFunctionParamSlot slot)
            {
                Constructs.IRFunctionParamSlot.ByRef byRef;
                Constructs.IRType type;
                AddressSpace addressSpace;
                IntPtr llvm;
                uint addressSpaceId;
                // Slots that are not ByRef are treated as ByVal. A slot of any other kind makes
                // the cast below throw InvalidCastException.
                if (slot is Constructs.IRFunctionParamSlot.ByRef)
                {
                    byRef = (Constructs.IRFunctionParamSlot.ByRef)slot;
                    // Only the first and third items of ByRef are used: the referenced type and
                    // its address space.
                    type = byRef.item1;
                    addressSpace = byRef.item3;
                    llvm = type.LLVM;
                    addressSpaceId = (uint)addressSpace.Int;
                    // The pointee is the type's LLVM handle, and the address space number becomes
                    // the pointer's address space.
                    return LLVMInterop.PointerType.Value.Invoke(llvm, addressSpaceId);
                }
                Constructs.IRFunctionParamSlot.ByVal byVal;
                byVal = (Constructs.IRFunctionParamSlot.ByVal)slot;
                return byVal.item.LLVM;
            }
        }

        /// <summary>
        /// Builds the LLVM function type for an IR function type from its parameter and return
        /// slots, read from the owner at call time.
        /// </summary>
        [Serializable]
        internal class FunctionLlvmTypeBuilder : FSharpFunc<IntPtr, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRFunctionType @this;
            internal FunctionLlvmTypeBuilder(Constructs.IRFunctionType owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// The context is used only to create the void result type on the by-reference return
            /// path.
            /// </summary>
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                FSharpList<IntPtr> paramTypes;
                // Each parameter slot is converted in list order, so LLVM parameter positions
                // follow paramSlots positions.
                paramTypes = ListModule.Map<Constructs.IRFunctionParamSlot, IntPtr>(new Constructs.ParamSlotLlvmType(), this.@this.paramSlots);
                Constructs.IRFunctionParamSlot returnSlot;
                returnSlot = this.@this.returnSlot;
                Constructs.IRFunctionParamSlot.ByRef byRef;
                Constructs.IRType returnType;
                AddressSpace addressSpace;
                IntPtr resultType;
                FSharpList<IntPtr> allParamTypes;
                IntPtr returnLlvm;
                uint addressSpaceId;
                IntPtr[] paramArray;
                // A ByRef return becomes a hidden pointer parameter. For params [i32, float] and a
                // ByRef return of T in address space n, the built type is void(T* in space n, i32,
                // float).
                if (returnSlot is Constructs.IRFunctionParamSlot.ByRef)
                {
                    byRef = (Constructs.IRFunctionParamSlot.ByRef)returnSlot;
                    returnType = byRef.item1;
                    addressSpace = byRef.item3;
                    resultType = LLVMInterop.VoidTypeInContext.Value.Invoke(llvmContext);
                    returnLlvm = returnType.LLVM;
                    addressSpaceId = (uint)addressSpace.Int;
                    // Cons places the return pointer first, ahead of all declared parameters. Code
                    // that passes arguments to such functions relies on this position.
                    allParamTypes = FSharpList<IntPtr>.Cons(LLVMInterop.PointerType.Value.Invoke(returnLlvm, addressSpaceId), paramTypes);
                    paramArray = ArrayModule.OfList<IntPtr>(allParamTypes);
                    // The third argument to LLVMFunctionTypeEx is an integer read from embedded
                    // data. The by-value path passes a separately read value.
                    return LLVMInterop.LLVMFunctionTypeEx(resultType, paramArray, global::Licensing.EmbeddedData.ReadInt32(122695));
                }
                // For a ByVal return, the return type's LLVM handle is the function's result, and
                // the parameter list is passed unchanged.
                Constructs.IRFunctionParamSlot.ByVal byVal;
                byVal = (Constructs.IRFunctionParamSlot.ByVal)returnSlot;
                returnType = byVal.item;
                resultType = returnType.LLVM;
                paramArray = ArrayModule.OfList<IntPtr>(paramTypes);
                return LLVMInterop.LLVMFunctionTypeEx(resultType, paramArray, global::Licensing.EmbeddedData.ReadInt32(122699));
            }
        }

        /// <summary>
        /// Identity continuation for the printf call in ParamSlotFormatter. It leaves the formatted
        /// text as produced.
        /// </summary>
        [Serializable]
        internal class IdentityFormatArg : FSharpFunc<string, string>
        {
            internal IdentityFormatArg()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders a parameter slot as a string using F# printf formatting.
        /// </summary>
        [Serializable]
        internal class ParamSlotFormatter : FSharpFunc<Constructs.IRFunctionParamSlot, string>
        {
            internal ParamSlotFormatter()
            {
            }
            public override string Invoke(Constructs.IRFunctionParamSlot slot)
            {
                // The format string is read from the string pool and has a single slot argument.
                // The identity continuation returns the formatted text, and the resulting function
                // is applied to the slot at once.
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Constructs.IRFunctionParamSlot, string>>(new Constructs.IdentityFormatArg(), new PrintfFormat<FSharpFunc<Constructs.IRFunctionParamSlot, string>, Unit, string, string, Constructs.IRFunctionParamSlot>(global::Licensing.StringPool.ReadString(2897))).Invoke(slot);
            }
        }

        /// <summary>
        /// Returns x unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityPrefix : FSharpFunc<string, string>
        {
            internal IdentityPrefix()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Returns x unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityPostfix : FSharpFunc<string, string>
        {
            internal IdentityPostfix()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage for ReferenceNameCurried. It forwards the second string to the held partial
        /// application.
        /// </summary>
        [Serializable]
        internal class ReferenceNameApplier : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal ReferenceNameApplier(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curries a two-string function. Invoke(a) returns a wrapper whose Invoke(b) returns
        /// Outer(a)(b).
        /// </summary>
        [Serializable]
        internal class ReferenceNameCurried : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Outer;
            internal ReferenceNameCurried(FSharpFunc<string, FSharpFunc<string, string>> outer)
            {
                Outer = outer;
            }
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> inner;
                inner = Outer.Invoke(arg10);
                return new Constructs.ReferenceNameApplier(inner);
            }
        }

        /// <summary>
        /// Produces a debug-info type handle for each parameter slot of a function type, capturing
        /// everything GetDebugTypeForParam needs so the closure can be mapped over slots.
        /// </summary>
        [Serializable]
        internal class ParamSlotDebugType : FSharpFunc<Constructs.IRFunctionParamSlot, IntPtr>
        {
            public Constructs.IRFunctionType @this;
            public Constructs.DIBuilder diBuilder;
            public Constructs.DITypeBuildHelper diHelper;
            public AddressSize addressSize;
            internal ParamSlotDebugType(Constructs.IRFunctionType owner, Constructs.DIBuilder builder, Constructs.DITypeBuildHelper helper, AddressSize size)
            {
                this.@this = owner;
                diBuilder = builder;
                diHelper = helper;
                addressSize = size;
            }
            /// <summary>
            /// Passes the captured owner, builder, helper and address size along with the slot. The
            /// same captured values are reused for every slot.
            /// </summary>
            public override IntPtr Invoke(Constructs.IRFunctionParamSlot slot)
            {
                return Constructs.GetDebugTypeForParam(this.@this, diBuilder, diHelper, addressSize, slot);
            }
        }

        /// <summary>
        /// Identity over strings.
        /// </summary>
        [Serializable]
        internal class IdentityAnnotation : FSharpFunc<string, string>
        {
            internal IdentityAnnotation()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Wraps a function from IR type to string and forwards each call to it unchanged, so the
        /// result is always Inner(t) for the type t passed in.
        /// </summary>
        [Serializable]
        internal class TypeNameSelector : FSharpFunc<Constructs.IRType, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, string> Inner;
            internal TypeNameSelector(FSharpFunc<Constructs.IRType, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(Constructs.IRType arg20)
            {
                return Inner.Invoke(arg20);
            }
        }
    }
}
