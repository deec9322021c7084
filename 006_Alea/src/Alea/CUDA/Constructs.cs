/*
 * Wraps optional native LLVM handles in disposable objects and supplies static helpers that the IR
 * type code uses for struct layout, LLVM slot types and text formatting. DisposableLLVMObject
 * holds its handle as an F# option: Some means attached to a native object, None means detached,
 * and disposing with a true flag resets it to None. IRContext frees its native context before the
 * base class clears the handle, and IRModule passes a data layout string to LLVM only while it is
 * attached. The field-layout helpers build an IRStructFieldLayout from parallel per-field arrays,
 * taking each field's "next" values from the following field or, for the last field, from the
 * struct itself; other helpers then order, hash and compare these layouts. The formatting helpers
 * build messages and type names from format strings read out of Resources2.StringTable and apply
 * them through curried F# function objects.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Alea.CUDA
{
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static partial class Constructs
    {
        /// <summary>
        /// Base for every IR object that may own an LLVM handle; the handle is optional so the same
        /// object can also exist detached, with no native object behind it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public class DisposableLLVMObject : Common.DisposableObject
        {
            /// <summary>
            /// None, which F# stores as null, marks the object as detached; Dispose(true) sets it
            /// back to None, so after disposal the object reads as detached.
            /// </summary>
            internal FSharpOption<IntPtr> llvmHandle;

            public DisposableLLVMObject(FSharpOption<IntPtr> llvmHandle)
            {
                this.llvmHandle = llvmHandle;
            }

            public bool Attached { [MethodImpl(MethodImplOptions.NoInlining)] get { return 
(FSharpOption<IntPtr>.get_IsSome(this.llvmHandle));  } }

            public bool Detached { [MethodImpl(MethodImplOptions.NoInlining)] get { return 
(FSharpOption<IntPtr>.get_IsNone(this.llvmHandle));  } }

            /// <summary>
            /// Gives the raw option so callers can act only when a handle exists, as
            /// IRContext.Dispose and IRModule.SetDataLayout do through OptionModule.Iterate,
            /// instead of risking the throwing LLVM getter.
            /// </summary>
            public FSharpOption<IntPtr> TryLLVM { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.llvmHandle;  } }

            /// <summary>
            /// Unwraps the handle for code that needs one; a detached object makes this getter
            /// throw instead of returning IntPtr.Zero.
            /// </summary>
            public IntPtr LLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IntPtr> handle = this.llvmHandle;
                    // A null option is F#'s None, so this branch is the detached case.
                    if (handle == null)
                    {
                        // Formats a string-table message with this object as its argument, then
                        // hands the text to FailingFunction, which throws an Exception carrying
                        // it; the return statement never yields a value.
                        return PrintfModule.PrintFormatToStringThen<IntPtr, FSharpFunc<DisposableLLVMObject, IntPtr>>(
                            new FailingFunction(),
                            new PrintfFormat<FSharpFunc<DisposableLLVMObject, IntPtr>, Unit, string, IntPtr, DisposableLLVMObject>
                                (Resources2.StringTable.GetString2(267216))).Invoke(this);
                    }
                    return handle.Value;
                }
            }

            /// <summary>
            /// A detached object prints a fixed string-table text, while an attached one prints its
            /// handle value through a one-argument format.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            { return
                  ((FSharpOption<IntPtr>.get_IsNone(this.llvmHandle)) ? Resources2.StringTable.GetString2(267248) : PrintfModule.PrintFormatToStringThen<FSharpFunc<IntPtr,
                  string>>(new PrintfFormat<FSharpFunc<IntPtr, string>, Unit, string, string,
          IntPtr>(Resources2.StringTable.GetString2(267260))).Invoke(this.llvmHandle.Value)); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                // The handle is dropped only on explicit disposal (disposing true); a
                // finalizer-style call with false leaves it set before the base class runs.
                if (!(!(disposing))) { this.llvmHandle = null; }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Continuation for the printf call in the LLVM getter: it receives the finished message
        /// text and turns it into an exception.
        /// </summary>
        [Serializable]
        internal class FailingFunction : FSharpFunc<string, IntPtr>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailingFunction()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(string message)
            {
                // The declared IntPtr result exists only to fit the printf continuation's
                // signature; no value is ever returned.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Owns an LLVM context; IRContext.ToString wraps the base text in its own format.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public class IRContext : DisposableLLVMObject
        {
            /// <summary>
            /// An empty handle makes a detached context, whose types carry no native object.
            /// </summary>
            public IRContext(FSharpOption<IntPtr> llvmContext) : base(llvmContext)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            { return
                  PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit,
                  string, string, string>(Resources2.StringTable.GetString2(267268))).Invoke(base.ToString()); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                // Runs before base.Dispose because the base clears the handle when disposing is
                // true; in the other order TryLLVM would read None and the native context would
                // never be released. A detached context skips the native call.
                OptionModule.Iterate<IntPtr>(new ContextDisposer(), this.TryLLVM);
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Function object that releases one native LLVM context; it is used only through
        /// OptionModule.Iterate, so it is invoked only when a handle is present.
        /// </summary>
        [Serializable]
        internal class ContextDisposer : FSharpFunc<IntPtr, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextDisposer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr llvm)
            {
                LLVMInterop.LLVMContextDispose(llvm);
                // F# represents the unit value as null, so returning null is the normal unit
                // result.
                return null;
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public partial class IRModule : DisposableLLVMObject
        {
            /// <summary>
            /// Sets the module's data layout string on the native module; for a detached module the
            /// call does nothing and throws nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetDataLayout(string dataLayout)
            {
                OptionModule.Iterate<IntPtr>(
                    FSharpFunc<IntPtr, Unit>.FromConverter(new Converter<IntPtr, Unit>((IntPtr llvm) =>
                    { LLVMInterop.LLVMSetDataLayout(llvm, dataLayout); return null; })), this.TryLLVM);
            }
        }


        /// <summary>
        /// Orders two field layouts by alignment only: alignmentValue first, then nextAlignment,
        /// naturalAlignment2 and nextNaturalAlignment, stopping at the first difference and
        /// returning -1, 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareFieldLayoutPrimary(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout obj, Unit unitVar)
        {
            var num = @this.alignmentValue;
            var num2 = obj.alignmentValue;
            // Three-way comparison spelled out, so no subtraction can overflow: for example 4
            // against 8 gives -1, and 8 against 8 gives 0, which moves on to the next key.
            var num3 = ((num < num2) ? -1 : ((num > num2) ? 1 : 0));
            if (num3 < 0)
            {
                return num3;
            }
            if (num3 > 0)
            {
                return num3;
            }
            num2 = @this.nextAlignment;
            var num4 = obj.nextAlignment;
            num = ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
            if (num < 0)
            {
                return num;
            }
            if (num > 0)
            {
                return num;
            }
            num4 = @this.naturalAlignment2;
            var num5 = obj.naturalAlignment2;
            num2 = ((num4 < num5) ? -1 : ((num4 > num5) ? 1 : 0));
            if (num2 < 0)
            {
                return num2;
            }
            if (num2 > 0)
            {
                return num2;
            }
            num4 = @this.nextNaturalAlignment;
            num5 = obj.nextNaturalAlignment;
            if (num4 < num5)
            {
                return -1;
            }
            return (num4 > num5) ? 1 : 0;
        }

        /// <summary>
        /// Orders layouts by nextByteOffset, then padding, then naturalPadding, and falls back to
        /// CompareFieldLayoutPrimary for the alignment keys when all three match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareFieldLayoutSecondary(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout obj, Unit unitVar)
        {
            var num = @this.nextByteOffset;
            var num2 = obj.nextByteOffset;
            var num3 = ((num < num2) ? -1 : ((num > num2) ? 1 : 0));
            if (num3 < 0)
            {
                return num3;
            }
            if (num3 > 0)
            {
                return num3;
            }
            num2 = @this.padding;
            var num4 = obj.padding;
            num = ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
            if (num < 0)
            {
                return num;
            }
            if (num > 0)
            {
                return num;
            }
            num4 = @this.naturalPadding;
            var num5 = obj.naturalPadding;
            num2 = ((num4 < num5) ? -1 : ((num4 > num5) ? 1 : 0));
            if (num2 < 0)
            {
                return num2;
            }
            if (num2 > 0)
            {
                return num2;
            }
            // With offsets and padding equal, the alignment fields decide, so two layouts that
            // differ only in alignment still get a nonzero result.
            return Constructs.CompareFieldLayoutPrimary(@this, obj, null);
        }

        /// <summary>
        /// Same key order as CompareFieldLayoutPrimary (alignmentValue, nextAlignment,
        /// naturalAlignment2, nextNaturalAlignment); CompareFieldLayoutIndexed uses it as its last
        /// tier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareFieldLayoutTertiary(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout objTemp, Unit unitVar)
        {
            int item = @this.alignmentValue;
            int num2 = objTemp.alignmentValue;
            int num3 = ((item < num2) ? -1 : ((item > num2) ? 1 : 0));
            if (num3 < 0)
            {
                return num3;
            }
            if (num3 > 0)
            {
                return num3;
            }
            num2 = @this.nextAlignment;
            int num4 = objTemp.nextAlignment;
            item = ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
            if (item < 0)
            {
                return item;
            }
            if (item > 0)
            {
                return item;
            }
            int num5 = @this.naturalAlignment2;
            int num6 = objTemp.naturalAlignment2;
            num2 = ((num5 < num6) ? -1 : ((num5 > num6) ? 1 : 0));
            if (num2 < 0)
            {
                return num2;
            }
            if (num2 > 0)
            {
                return num2;
            }
            int num7 = @this.nextNaturalAlignment;
            int num8 = objTemp.nextNaturalAlignment;
            if (num7 < num8)
            {
                return -1;
            }
            return (num7 > num8) ? 1 : 0;
        }

        /// <summary>
        /// Combines an earlier comparison result n with this layout's own keys; a positive n wins
        /// at once, otherwise nextByteOffset, padding and naturalPadding are compared, then the
        /// alignment keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareFieldLayoutIndexed(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout objTemp, int n, Unit unitVar)
        {
            // Only a strictly positive n short-circuits; a zero or negative n does not end the
            // comparison, and the keys below decide the result.
            if (n > 0)
            {
                return n;
            }
            int item = @this.nextByteOffset;
            int num2 = objTemp.nextByteOffset;
            int num3 = ((item < num2) ? -1 : ((item > num2) ? 1 : 0));
            if (num3 < 0)
            {
                return num3;
            }
            if (num3 > 0)
            {
                return num3;
            }
            num2 = @this.padding;
            int num4 = objTemp.padding;
            item = ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
            if (item < 0)
            {
                return item;
            }
            if (item > 0)
            {
                return item;
            }
            num4 = @this.naturalPadding;
            int num5 = objTemp.naturalPadding;
            num2 = ((num4 < num5) ? -1 : ((num4 > num5) ? 1 : 0));
            if (num2 < 0)
            {
                return num2;
            }
            if (num2 > 0)
            {
                return num2;
            }
            // Ties on all three offset and padding keys fall through to the alignment comparison.
            return Constructs.CompareFieldLayoutTertiary(@this, objTemp, null);
        }

        /// <summary>
        /// Folds all nine layout fields into one hash, starting from zero, in the reverse of the
        /// order FieldLayoutEquals checks them; since both methods use the same nine fields, equal
        /// layouts hash alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int HashFieldLayout(Constructs.IRStructFieldLayout @this, Unit unitVar)
        {
            int num = 0;
            // Each step adds the field to the running value shifted left by 6 plus the running
            // value shifted right by 2, then adds the fixed constant; int arithmetic wraps on
            // overflow. On the first step num is 0, so the result is just the constant plus
            // nextNaturalAlignment.
            num = -1640531527 + (@this.nextNaturalAlignment + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.naturalAlignment2 + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.nextAlignment + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.alignmentValue + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.naturalPadding + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.padding + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.nextByteOffset + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.byteOffset + ((num << 6) + (num >> 2)));
            num = -1640531527 + (@this.byteSize + ((num << 6) + (num >> 2)));
            return num;
        }

        /// <summary>
        /// Field-by-field equality over all nine layout values, returning false at the first
        /// mismatch; both arguments are dereferenced directly, so both must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FieldLayoutEquals(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout that, Unit unitVar)
        {
            if (@this.byteSize != that.byteSize)
            {
                return false;
            }
            if (@this.byteOffset != that.byteOffset)
            {
                return false;
            }
            if (@this.nextByteOffset != that.nextByteOffset)
            {
                return false;
            }
            if (@this.padding != that.padding)
            {
                return false;
            }
            if (@this.naturalPadding != that.naturalPadding)
            {
                return false;
            }
            if (@this.alignmentValue != that.alignmentValue)
            {
                return false;
            }
            if (@this.nextAlignment != that.nextAlignment)
            {
                return false;
            }
            if (@this.naturalAlignment2 != that.naturalAlignment2)
            {
                return false;
            }
            return (@this.nextNaturalAlignment == that.nextNaturalAlignment);
        }

        /// <summary>
        /// The last field has no successor, so the struct's own alignment stands in for it; for
        /// example, with numFields 3, i of 2 gives structAlignment and i of 0 gives
        /// fieldAlignments[1].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextFieldAlignment(Constructs.IRStructType @this, int numFields, int[] fieldAlignments, int i)
        {
            if (i == (numFields - 1))
            {
                return @this.structAlignment;
            }
            return fieldAlignments[i + 1];
        }

        /// <summary>
        /// Same rule as NextFieldAlignment, applied to natural alignments, with the struct's
        /// natural alignment used after the last field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextFieldNaturalAlignment(Constructs.IRStructType @this, int numFields, int[] fieldNaturalAlignments, int i)
        {
            if (i == (numFields - 1))
            {
                return @this.structNaturalAlignment;
            }
            return fieldNaturalAlignments[i + 1];
        }

        /// <summary>
        /// The end of the last field's span is the struct size; for example, with offsets [0, 4,
        /// 8], numFields 3 and structSize 16, i of 2 gives 16 and i of 1 gives 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextFieldOffset(Constructs.IRStructType @this, int numFields, int[] fieldOffsets, int i)
        {
            if (i == (numFields - 1))
            {
                return @this.structSize;
            }
            return fieldOffsets[i + 1];
        }

        /// <summary>
        /// Builds the layout of field i from parallel arrays that must all be indexed the same way,
        /// with the "next" arrays already filled by the NextField helpers above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRStructFieldLayout CreateFieldLayout(int[] fieldSizes, int[] fieldAlignments,
            int[] nextFieldAlignments, int[] fieldNaturalAlignments, int[] nextFieldNaturalAlignments,
            int[] fieldOffsets, int[] nextFieldOffsets, int i)
        {
            int structFieldSize = fieldSizes[i];
            int structFieldOffset = fieldOffsets[i];
            int structFieldNextOffset = nextFieldOffsets[i];
            int structFieldAlignment = fieldAlignments[i];
            int structFieldNextAlignment = nextFieldAlignments[i];
            int structFieldNaturalAlignment = fieldNaturalAlignments[i];
            int structFieldNextNaturalAlignment = nextFieldNaturalAlignments[i];
            // Padding is the gap between this field's end and the next offset: size 4 at offset 0
            // with next offset 8 gives 8 - 4 - 0 = 4. Natural padding measures the gap from the
            // same end to Util.nextAlignedOffset of that end under the next natural alignment.
            return new Constructs.IRStructFieldLayout(structFieldSize, structFieldOffset, structFieldNextOffset,
                structFieldNextOffset - structFieldSize - structFieldOffset, Util.nextAlignedOffset
                    ((structFieldOffset + structFieldSize), structFieldNextNaturalAlignment) - structFieldSize -
                    structFieldOffset, structFieldAlignment, structFieldNextAlignment, structFieldNaturalAlignment,
                    structFieldNextNaturalAlignment);
        }

        /// <summary>
        /// Maps one struct slot to an LLVM type: a padding slot of n bytes becomes an array of n i8
        /// values in the given context, and a field slot uses its field type's handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetSlotLlvmType(IntPtr llvmContext, Constructs.IRStructFieldSlot slot)
        {
            if (slot is Constructs.IRStructFieldSlot.Padding)
            {
                Constructs.IRStructFieldSlot.Padding paddingPortion = (Constructs.IRStructFieldSlot.Padding)slot;
                int item = paddingPortion.item;
                // For example, Padding 3 yields an LLVM array type of three 8-bit integers, which
                // fills those bytes without adding a named field.
                return LLVMInterop.LLVMArrayType(LLVMInterop.LLVMInt8TypeInContext(llvmContext), (uint)item);
            }
            Constructs.IRStructFieldSlot.Field field = (Constructs.IRStructFieldSlot.Field)slot;
            // Any slot that is not Padding is cast as Field, and reading LLVM on a detached field
            // type throws from the getter.
            return field.item3.LLVM;
        }

        /// <summary>
        /// Same mapping as GetSlotLlvmType: padding slots become i8 arrays and field slots use
        /// their type's handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetSlotLlvmTypeAlt(IntPtr llvmContext, Constructs.IRStructFieldSlot slot)
        {
            if (slot is Constructs.IRStructFieldSlot.Padding)
            {
                Constructs.IRStructFieldSlot.Padding paddingPortion = (Constructs.IRStructFieldSlot.Padding)slot;
                int item = paddingPortion.item;
                return LLVMInterop.LLVMArrayType(LLVMInterop.LLVMInt8TypeInContext(llvmContext), (uint)item);
            }
            Constructs.IRStructFieldSlot.Field field = (Constructs.IRStructFieldSlot.Field)slot;
            return field.item3.LLVM;
        }

        /// <summary>
        /// Wraps the length in a LeftPadFunc object and returns it as a string-to-string function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpFunc<string, string> CreatePadRightFormatter(int length)
        {
            return new Constructs.LeftPadFunc(length);
        }

        /// <summary>
        /// Wraps the length in a LengthPadder object and returns it as a string-to-string function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpFunc<string, string> CreatePadLeftFormatter(int length)
        {
            return new Constructs.LengthPadder(length);
        }

        /// <summary>
        /// Curried factory: takes an optional title, then an item formatter, then a sequence, and
        /// yields lines as a string array through TitledFormatter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateTitledFormatter<T>
            (FSharpOption<string> title)
        {
            return new Constructs.TitledFormatter<T>(title);
        }

        /// <summary>
        /// Same curried shape as CreateTitledFormatter, but the work is done by
        /// TitledHeaderTableClosure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateTitledListFormatter<T>
            (FSharpOption<string> title)
        {
            return new Constructs.TitledHeaderTableClosure<T>(title);
        }

        /// <summary>
        /// Same nine-field comparison as FieldLayoutEquals, except that a null obj is accepted and
        /// reported as unequal instead of being dereferenced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FieldLayoutEqualsNullable(Constructs.IRStructFieldLayout @this, Constructs.IRStructFieldLayout obj, Unit unitVar)
        {
            // Null check on obj only; @this is still dereferenced below and must be non-null.
            if (obj == null)
            {
                return false;
            }
            if (@this.byteSize != obj.byteSize)
            {
                return false;
            }
            if (@this.byteOffset != obj.byteOffset)
            {
                return false;
            }
            if (@this.nextByteOffset != obj.nextByteOffset)
            {
                return false;
            }
            if (@this.padding != obj.padding)
            {
                return false;
            }
            if (@this.naturalPadding != obj.naturalPadding)
            {
                return false;
            }
            if (@this.alignmentValue != obj.alignmentValue)
            {
                return false;
            }
            if (@this.nextAlignment != obj.nextAlignment)
            {
                return false;
            }
            if (@this.naturalAlignment2 != obj.naturalAlignment2)
            {
                return false;
            }
            return (@this.nextNaturalAlignment == obj.nextNaturalAlignment);
        }

        /// <summary>
        /// Names a pointer type from its qualifier and, when one exists, its address-space
        /// description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatPointerTypeName(Constructs.IRPointerType pointerType)
        {
            Common.TypeQualifier qualifier = pointerType.Qualifier;
            FSharpChoice<Unit, Unit, Unit> choice = Common.ClassifyQualifier(qualifier);
            // ClassifyQualifier gives a three-way choice: the second and third cases each pick
            // their own string-table text, and the first case takes the remaining one.
            string description = (choice is FSharpChoice<Unit, Unit, Unit>.Choice2Of3) ?
                Resources2.StringTable.GetString2(12064) :
                ((choice is FSharpChoice<Unit, Unit, Unit>.Choice3Of3) ?
                Resources2.StringTable.GetString2(12074) :
                Resources2.StringTable.GetString2(12052));
            // An address space without a description leaves just the qualifier text.
            FSharpOption<string> option = pointerType.AddressSpace.Description;
            if (option == null)
            {
                return description;
            }
            string a = option.Value;
            FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen
                <FSharpFunc<string, FSharpFunc<string, string>>>(
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string,
                        Tuple<string, string>>
                        (Resources2.StringTable.GetString2(12086)));
            // Applies the two-argument format through CurriedStringPairFormatter, passing the
            // address-space description first and the qualifier text second.
            return FSharpFunc<string, string>.InvokeFast<string>(new Constructs.CurriedStringPairFormatter(format), a, description);
        }

        /// <summary>
        /// Formats a pointer type with the given nesting level, using FormatPointerTypeName for the
        /// current level's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatPointerLevels(int level, Constructs.IRPointerType pointerType)
        {
            string a = Constructs.FormatPointerTypeName(pointerType);
            // Level 1 (case 0) formats the name with the pointee type itself, and higher levels
            // recurse. For example, level 2 formats this name around the level-1 text of
            // pointerType.PointeeType.Pointer, so the pointee must itself be a pointer type.
            switch (level - 1)
            {
                case 0:
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<IRType, string>>>(
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<IRType, string>>, Unit, string, string,
                            Tuple<string, IRType>>
                            (Resources2.StringTable.GetString2(12116)));
                    return FSharpFunc<string, IRType>.InvokeFast<string>(new Constructs.CurriedIRTypeStringFunction(format), a,
                        pointerType.PointeeType);
                default:
                    var format2 = PrintfModule.PrintFormatToStringThen
                        <FSharpFunc<string, FSharpFunc<string, string>>>(
                            new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string,
                                Tuple<string, string>>
                                (Resources2.StringTable.GetString2(12100)));
                    return FSharpFunc<string, string>.InvokeFast<string>(new Constructs.CurriedStringForwarder(format2), a,
                        Constructs.FormatPointerLevels(level - 1, pointerType.PointeeType.Pointer));
            }
        }

        /// <summary>
        /// Reads element index out of a constant array and formats it with the element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string strArrayElementConstantLLVM(Constructs.IRValue @this, IntPtr llvmValue, Constructs.IRType irIndexType,
            Constructs.IRType elementType, int index)
        {
            // Builds the index as a constant of irIndexType (sign-extend flag 1), extracts that
            // element from the constant, then formats it with strConstantLLVM as elementType.
            IntPtr value = LLVMInterop.LLVMConstExtractElement(llvmValue, LLVMInterop.LLVMConstInt(irIndexType.LLVM, (ulong)index, 1));
            return @this.strConstantLLVM(value, null, elementType);
        }

        /// <summary>
        /// Produces the text for one struct field of a constant: the field's name paired with its
        /// formatted value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatIndexedFieldName(Constructs.IRValue @this, IntPtr llvmValue, Constructs.IRType irIndexType,
            Constructs.IRStructFieldInfo irFieldInfo)
        {
            string item = irFieldInfo.name;
            // The element is read at the field's irIndex, not at any other position, using a
            // constant of irIndexType.
            IntPtr index = LLVMInterop.LLVMConstInt(irIndexType.LLVM, (ulong)irFieldInfo.irIndex, 1);
            IntPtr value = LLVMInterop.LLVMConstExtractElement(llvmValue, index);
            string str = @this.strConstantLLVM(value, null, irFieldInfo.fieldType);
            var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string,
                    Tuple<string, string>>
                    (Resources2.StringTable.GetString2(12132)));
            // Combines the field name and the formatted value through IndexedFieldNameFormatter,
            // passing the name first and the value second.
            return FSharpFunc<string, string>.InvokeFast<string>(new Constructs.IndexedFieldNameFormatter(format), item, str);
        }
    }
}
