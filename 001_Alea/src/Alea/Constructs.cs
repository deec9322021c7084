/*
 * Provides structural hashing, equality, ordering and text formatting for the IR's struct field
 * layouts, union storage schemes and static type info, and computes one field's layout from
 * per-field arrays. Layout hashing, equality and ordering all read the same nine integer fields of
 * IRStructFieldLayout, so layouts that compare equal also hash equal. Storage schemes and static
 * info are union values: each method switches on the case tag, casts to the matching case class
 * and reads only that case's fields. Text is built with F# printf over format strings read from
 * StringPool, and the formatters call each other: composed static info recurses, and non-primitive
 * instances go through FormatRuntimeValue.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;


namespace Alea
{
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    public static partial class Constructs
    {
        /// <summary>
        /// Starts from a seed read from EmbeddedData and folds in all nine layout fields,
        /// last-declared first and SizeBytes last. Each step adds the next field to the sum of the
        /// running hash shifted left and shifted right, plus an embedded constant. Changing the
        /// field order or any constant changes every hash, and the result must stay consistent with
        /// FieldLayoutsEqual.
        /// </summary>
        internal static int HashFieldLayout(Constructs.IRStructFieldLayout layout, global::Microsoft.FSharp.Core.Unit unit)
        {
            int hash = global::Licensing.EmbeddedData.ReadInt32(117855);
            // Each of these steps has the same form; only the field and the embedded offsets
            // differ.
            hash = global::Licensing.EmbeddedData.ReadInt32(117859) + (layout.NextNaturalAlignmentBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117863)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117867))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117871) + (layout.NaturalAlignmentBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117875)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117879))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117883) + (layout.NextAlignmentBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117887)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117891))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117895) + (layout.AlignmentBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117899)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117903))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117907) + (layout.NaturalPaddingBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117911)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117915))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117919) + (layout.PaddingBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117923)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117927))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117931) + (layout.NextOffsetBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117935)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117939))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117943) + (layout.OffsetBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117947)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117951))));
            hash = global::Licensing.EmbeddedData.ReadInt32(117955) + (layout.SizeBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(117959)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(117963))));
            return hash;
        }

        /// <summary>
        /// The fields of a layout after size and offset, in record order.
        /// </summary>
        private static int[] FieldLayoutKeys(Constructs.IRStructFieldLayout layout)
        {
            // The array order is the comparison priority: NextOffsetBytes is compared first and
            // NextNaturalAlignmentBytes last.
            return new[] { layout.NextOffsetBytes, layout.PaddingBytes, layout.NaturalPaddingBytes, layout.AlignmentBytes,
                layout.NextAlignmentBytes, layout.NaturalAlignmentBytes, layout.NextNaturalAlignmentBytes };
        }

        /// <summary>
        /// Compares two layouts whose sizes and offsets are equal, on the remaining fields in
        /// record order.
        /// </summary>
        internal static int CompareFieldLayouts(Constructs.IRStructFieldLayout layout, Constructs.IRStructFieldLayout other, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Both arrays come from FieldLayoutKeys, so they always have the same length and the
            // index is in range for both.
            var keys = FieldLayoutKeys(layout);
            var otherKeys = FieldLayoutKeys(other);
            for (var i = 0; i < keys.Length; i++)
            {
                // The first differing key decides the result. For example, equal NextOffsetBytes
                // of 16 and 16 with PaddingBytes 2 against 4 returns -1 without looking at the
                // later keys.
                if (keys[i] != otherKeys[i])
                    return keys[i] < otherKeys[i] ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// Goes on from the comparison of the offsets: a later offset decides, equal offsets
        /// leave the remaining fields to decide.
        /// </summary>
        internal static int CompareFieldLayoutsFrom(Constructs.IRStructFieldLayout layout, Constructs.IRStructFieldLayout other, int offsetComparison, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Lets a caller that has already compared the offsets reuse that result, and only fall
            // back to the seven remaining keys when the offsets tie.
            return offsetComparison != 0 ? offsetComparison : CompareFieldLayouts(layout, other, unit);
        }

        internal static bool FieldLayoutsEqual(Constructs.IRStructFieldLayout layout, Constructs.IRStructFieldLayout other, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Checks SizeBytes and OffsetBytes first, then the other seven fields through
            // CompareFieldLayouts. Together these cover the same nine fields HashFieldLayout
            // reads, which keeps equal layouts at equal hashes.
            return layout.SizeBytes == other.SizeBytes && layout.OffsetBytes == other.OffsetBytes && CompareFieldLayouts(layout, other, unit) == 0;
        }

        internal static bool FieldLayoutsEqualWithComparer(Constructs.IRStructFieldLayout layout, Constructs.IRStructFieldLayout other, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Ignores any comparer and gives exactly the same answer as FieldLayoutsEqual.
            return FieldLayoutsEqual(layout, other, unit);
        }
        
        
        /// <summary>
        /// The IRType fields are hashed through the supplied comparer via F#'s generic hashing, so
        /// the result depends on that comparer as well as on the scheme's case and types.
        /// </summary>
        internal static int HashStorageScheme(global::System.Collections.IEqualityComparer comparer, Constructs.DUStorageScheme scheme, global::Microsoft.FSharp.Core.Unit unit)
        {
            int hash = global::Licensing.EmbeddedData.ReadInt32(117999);
            // Tag 0 is WithoutPayload, 1 is WithPayload, 2 is SingleCaseWithoutFields, and any
            // other tag is treated as SingleCaseWithFields.
            switch (scheme.Tag)
            {
            case 0:
                    {
                    Constructs.DUStorageScheme.WithoutPayload withoutPayload = (Constructs.DUStorageScheme.WithoutPayload)(object)scheme;
                    // Each case starts again from its own embedded starting value before mixing in
                    // its types.
                    hash = global::Licensing.EmbeddedData.ReadInt32(118003);
                    hash = global::Licensing.EmbeddedData.ReadInt32(118007) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, withoutPayload._irDUType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118011)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118015))));
                    return hash;
                    }

            case 1:
                    {
                    Constructs.DUStorageScheme.WithPayload withPayload = (Constructs.DUStorageScheme.WithPayload)(object)scheme;
                    hash = global::Licensing.EmbeddedData.ReadInt32(118019);
                    // WithPayload mixes the payload type first, then the tag type, then the union
                    // type, using the same shift-and-add step as HashFieldLayout.
                    hash = global::Licensing.EmbeddedData.ReadInt32(118023) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, withPayload._irPayloadType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118027)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118031))));
                    hash = global::Licensing.EmbeddedData.ReadInt32(118035) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, withPayload._irTagType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118039)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118043))));
                    hash = global::Licensing.EmbeddedData.ReadInt32(118047) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, withPayload._irDUType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118051)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118055))));
                    return hash;
                    }

            case 2:
                    {
                    Constructs.DUStorageScheme.SingleCaseWithoutFields singleCaseWithoutFields = (Constructs.DUStorageScheme.SingleCaseWithoutFields)(object)scheme;
                    hash = global::Licensing.EmbeddedData.ReadInt32(118059);
                    hash = global::Licensing.EmbeddedData.ReadInt32(118063) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, singleCaseWithoutFields._irDUType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118067)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118071))));
                    return hash;
                    }

            default:
                    {
                    Constructs.DUStorageScheme.SingleCaseWithFields singleCaseWithFields = (Constructs.DUStorageScheme.SingleCaseWithFields)(object)scheme;
                    hash = global::Licensing.EmbeddedData.ReadInt32(118075);
                    hash = global::Licensing.EmbeddedData.ReadInt32(118079) + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comparer, singleCaseWithFields._irDUType) + ((hash << global::Licensing.EmbeddedData.ReadInt32(118083)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(118087))));
                    return hash;
                    }
            }
        }
        
        
        internal static bool StorageSchemeEquals(Constructs.DUStorageScheme left, Constructs.DUStorageScheme right, global::System.Collections.IEqualityComparer comparer, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Compares the raw case tags first. The casts below read both sides as the same case,
            // which is only valid after this check passes.
            int leftTag = left._tag;
            int rightTag = right._tag;
            if (leftTag == rightTag)
            {
                // Both sides now have the same tag, so switching on the left one picks the case
                // for both.
                switch (left.Tag)
                {
                case 0:
                        {
                        Constructs.DUStorageScheme.WithoutPayload leftCase = (Constructs.DUStorageScheme.WithoutPayload)(object)left;
                        Constructs.DUStorageScheme.WithoutPayload rightCase = (Constructs.DUStorageScheme.WithoutPayload)(object)right;
                        return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irDUType, rightCase._irDUType);
                        }

                case 1:
                        {
                        Constructs.DUStorageScheme.WithPayload leftCase = (Constructs.DUStorageScheme.WithPayload)(object)left;
                        Constructs.DUStorageScheme.WithPayload rightCase = (Constructs.DUStorageScheme.WithPayload)(object)right;
                        // Checks the union type, then the tag type, then the payload type. It
                        // stops at the first mismatch, and that mismatch yields the
                        // embedded-constant result below.
                        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irDUType, rightCase._irDUType))
                        {
                            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irTagType, rightCase._irTagType))
                            {
                                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irPayloadType, rightCase._irPayloadType);
                            }
                            return global::Licensing.EmbeddedData.ReadInt32(118091) != 0;
                        }
                        return global::Licensing.EmbeddedData.ReadInt32(118095) != 0;
                        }

                case 2:
                        {
                        Constructs.DUStorageScheme.SingleCaseWithoutFields leftCase = (Constructs.DUStorageScheme.SingleCaseWithoutFields)(object)left;
                        Constructs.DUStorageScheme.SingleCaseWithoutFields rightCase = (Constructs.DUStorageScheme.SingleCaseWithoutFields)(object)right;
                        return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irDUType, rightCase._irDUType);
                        }

                default:
                        {
                        Constructs.DUStorageScheme.SingleCaseWithFields leftCase = (Constructs.DUStorageScheme.SingleCaseWithFields)(object)left;
                        Constructs.DUStorageScheme.SingleCaseWithFields rightCase = (Constructs.DUStorageScheme.SingleCaseWithFields)(object)right;
                        return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comparer, leftCase._irDUType, rightCase._irDUType);
                        }
                }
            }
            // Schemes with different case tags get this embedded-constant result without any
            // IRType being compared.
            return global::Licensing.EmbeddedData.ReadInt32(118099) != 0;
        }
        
        
        internal static string FormatRuntimeValue(object value, global::Microsoft.FSharp.Core.Unit unit)
        {
            // A null value, or any value that is not a System.Array, skips this branch and goes to
            // the general object format at the end.
            System.Array array = value as System.Array;
            if (array != null)
            {
                // Builds a curried three-argument formatter (rank, element type name, dimension
                // text) from a pooled format string, then wraps it in ArrayRankFormatter.
                FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>(new Constructs.StringReturnFunc(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, System.Tuple<int, string, string>>(global::Licensing.StringPool.ReadString(76965)));
                FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> formatter = new Constructs.ArrayRankFormatter(format);
                int rank = array.Rank;
                // Uses the Name of the element type. For a jagged int[][] that name is itself an
                // array type name.
                string elementTypeName = array.GetType().GetElementType().Name;
                int count = array.Rank;
                // Rejects a rank below an embedded minimum with ArgumentException before the
                // lengths array is allocated.
                if (count < global::Licensing.EmbeddedData.ReadInt32(118103))
                {
                    throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, global::Licensing.StringPool.ReadString(19730));
                }
                long[] lengths = new long[count];
                int index = global::Licensing.EmbeddedData.ReadInt32(118107);
                int last = count - global::Licensing.EmbeddedData.ReadInt32(118111);
                // Fills one length per dimension with GetLongLength, walking indices from an
                // embedded start up to rank less an embedded constant. For a 2 by 3 int[,] the
                // lengths are 2 and 3.
                if (last >= index)
                {
                    do
                    {
                        lengths[index] = array.GetLongLength(index);
                        index = index + global::Licensing.EmbeddedData.ReadInt32(118115);
                    } while (index != last + global::Licensing.EmbeddedData.ReadInt32(118119));
                }
                if (lengths == null)
                {
                    throw new System.ArgumentNullException(global::Licensing.StringPool.ReadString(4068));
                }
                // count is reset to the number of collected lengths, which equals the rank, before
                // the second pass.
                count = lengths.Length;
                string[] lengthTexts = new string[count];
                index = global::Licensing.EmbeddedData.ReadInt32(118123);
                last = count - global::Licensing.EmbeddedData.ReadInt32(118127);
                if (last >= index)
                {
                    do
                    {
                        long length = lengths[index];
                        // Each dimension length is formatted on its own as a long, using a pooled
                        // format string.
                        lengthTexts[index] = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<long, string>>(new Constructs.IdentityStringOperator(), new PrintfFormat<FSharpFunc<long, string>, Unit, string, string, long>(global::Licensing.StringPool.ReadString(1456))).Invoke(length);
                        index = index + global::Licensing.EmbeddedData.ReadInt32(118131);
                    } while (index != last + global::Licensing.EmbeddedData.ReadInt32(118135));
                }
                System.Collections.Generic.IEnumerable<string> texts = lengthTexts;
                // The formatted lengths are joined with a pooled separator, and that joined text
                // is passed with the rank and element type name to the array formatter. For the 2
                // by 3 example this passes rank 2, "Int32" and the two length texts joined.
                return FSharpFunc<int, string>.InvokeFast<string, string>(formatter, rank, elementTypeName, string.Join(global::Licensing.StringPool.ReadString(20774), SeqModule.ToArray<string>(texts)));
            }
            // Every value that is not an array, null included, is printed through ObjectFormatter
            // with its own pooled format.
            return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<object, string>>(new Constructs.ObjectFormatter(), new PrintfFormat<FSharpFunc<object, string>, Unit, string, string, object>(global::Licensing.StringPool.ReadString(77006))).Invoke(value);
        }
        
        
        internal static string FormatStaticInfo(Constructs.IRTypeStaticInfo info)
        {
            global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRTypeStaticInfo, string> formatItem = new Constructs.StaticInfoFormatter();
            // Tag 0 carries no data, tag 1 wraps a MethodInfo, tag 2 wraps an object instance, and
            // any other tag is a head with a list of further items.
            switch (info.Tag)
            {
            case 0:
                // The data-free case always prints the same pooled string.
                return global::Licensing.StringPool.ReadString(77019);

            case 1:
                    {
                    Constructs.IRTypeStaticInfo.DelegateInfo delegateInfo = (Constructs.IRTypeStaticInfo.DelegateInfo)(object)info;
                    System.Reflection.MethodInfo method = delegateInfo._methodInfo;
                    // Only the method's Name is shown; the declaring type and signature are not
                    // printed.
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(new Constructs.MemberNameFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(77030))).Invoke(method.Name);
                    }

            case 2:
                    {
                    Constructs.IRTypeStaticInfo.InstanceInfo instanceInfo = (Constructs.IRTypeStaticInfo.InstanceInfo)(object)info;
                    object instance = instanceInfo._instance;
                    // Expects a non-null instance, since GetType is called on it. Primitive
                    // runtime types use a dedicated format, and everything else goes to
                    // FormatRuntimeValue, which gives arrays their rank and dimension text.
                    switch (instance.GetType().IsPrimitive)
                    {
                    case true:
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<object, string>>(new Constructs.PrimitiveValueFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<object, string>, global::Microsoft.FSharp.Core.Unit, string, string, object>(global::Licensing.StringPool.ReadString(77043))).Invoke(instance);
                    default:
                        return FormatRuntimeValue(instance, null);
                    }
                    }

            default:
                    {
                    Constructs.IRTypeStaticInfo.ComposedInfo composed = (Constructs.IRTypeStaticInfo.ComposedInfo)(object)info;
                    Constructs.IRTypeStaticInfo head = composed.item1;
                    Microsoft.FSharp.Collections.FSharpList<Constructs.IRTypeStaticInfo> tail = composed.item2;
                    // A two-argument formatter for the head text and the joined tail text, wrapped
                    // in ComposedFormatter.
                    global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> format = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>(new Constructs.PairFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>(global::Licensing.StringPool.ReadString(77056)));
                    Constructs.ComposedFormatter formatter = new Constructs.ComposedFormatter(format);
                    // The head is formatted by calling this method recursively, so nested composed
                    // info unfolds fully.
                    string headText = FormatStaticInfo(head);
                    // Each tail item is mapped through StaticInfoFormatter. An empty tail joins to
                    // an empty string, so the head still prints next to empty tail text.
                    Microsoft.FSharp.Collections.FSharpList<string> tailTexts = global::Microsoft.FSharp.Collections.ListModule.Map<Constructs.IRTypeStaticInfo, string>(formatItem, tail);
                    System.Collections.Generic.IEnumerable<string> tailSequence = tailTexts;
                    // Uses the same pooled separator string as the dimension list in
                    // FormatRuntimeValue.
                    return global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(formatter, headText, string.Join(global::Licensing.StringPool.ReadString(20774), global::Microsoft.FSharp.Collections.SeqModule.ToArray<string>(tailSequence)));
                    }
            }
        }
        
        
        /// <summary>
        /// The one index equal to fieldCount less an embedded constant takes the struct-wide
        /// alignment. Any other index reads alignments at an embedded offset from itself, so the
        /// caller must keep that position inside the array.
        /// </summary>
        internal static int GetFieldAlignment(Constructs.IRStructType structType, int fieldCount, int[] alignments, int index)
        {
            switch (index == fieldCount - global::Licensing.EmbeddedData.ReadInt32(118139))
            {
            case true:
                return structType.structAlignment;
            default:
                return alignments[index + global::Licensing.EmbeddedData.ReadInt32(118143)];
            }
        }
        
        
        /// <summary>
        /// Works like GetFieldAlignment, but returns the struct's natural alignment at the marked
        /// index and otherwise reads naturalAlignments.
        /// </summary>
        internal static int GetNaturalFieldAlignment(Constructs.IRStructType structType, int fieldCount, int[] naturalAlignments, int index)
        {
            switch (index == fieldCount - global::Licensing.EmbeddedData.ReadInt32(118147))
            {
            case true:
                return structType.structNaturalAlignment;
            default:
                return naturalAlignments[index + global::Licensing.EmbeddedData.ReadInt32(118151)];
            }
        }
        
        
        /// <summary>
        /// At the marked index this returns the whole struct size. At any other index it returns an
        /// entry of offsets at an embedded offset from the index, rather than a size.
        /// </summary>
        internal static int GetFieldSize(Constructs.IRStructType structType, int fieldCount, int[] offsets, int index)
        {
            switch (index == fieldCount - global::Licensing.EmbeddedData.ReadInt32(118155))
            {
            case true:
                return structType.structSize;
            default:
                return offsets[index + global::Licensing.EmbeddedData.ReadInt32(118159)];
            }
        }
        
        
        /// <summary>
        /// All seven arrays are read at the same index, so each must have at least index plus one
        /// entries. The values are passed to the constructor in this order: size, offset,
        /// nextOffset, padding, natural padding, alignment, nextAlignment, naturalAlignment,
        /// nextNaturalAlignment.
        /// </summary>
        internal static Constructs.IRStructFieldLayout ComputeFieldLayout(int[] sizes, int[] alignments, int[] nextAlignments, int[] naturalAlignments, int[] nextNaturalAlignments, int[] offsets, int[] nextOffsets, int index)
        {
            int size = sizes[index];
            int offset = offsets[index];
            int nextOffset = nextOffsets[index];
            int alignment = alignments[index];
            int nextAlignment = nextAlignments[index];
            int naturalAlignment = naturalAlignments[index];
            int nextNaturalAlignment = nextNaturalAlignments[index];
            // Padding is the gap between the end of this field and the next offset. For example,
            // offset 8, size 2 and nextOffset 16 give padding 6.
            int padding = nextOffset - size - offset;
            int end = offset + size;
            // Rounds the field's end up by nextNaturalAlignment. When the bitwise test on it is
            // zero, a mask rounding is used, and a value of 0 always takes that branch, so the
            // modulo path never divides by zero. Otherwise an end that is already a multiple stays
            // as it is, and any other end rises to the next multiple: end 10 with alignment 4
            // gives 10 % 4 = 2, so the end becomes 12.
            int naturalEnd = ((nextNaturalAlignment & nextNaturalAlignment - global::Licensing.EmbeddedData.ReadInt32(118163)) == 0) ? (end + nextNaturalAlignment - global::Licensing.EmbeddedData.ReadInt32(118167) & ~(nextNaturalAlignment - global::Licensing.EmbeddedData.ReadInt32(118171))) : ((end % nextNaturalAlignment) == 0) ? end : end + (nextNaturalAlignment - end % nextNaturalAlignment);
            // Natural padding is the rounded end minus size and offset. Continuing the example, 12
            // - 2 - 8 gives 2, compared with the actual padding of 6.
            return new Constructs.IRStructFieldLayout(size, offset, nextOffset, padding, naturalEnd - size - offset, alignment, nextAlignment, naturalAlignment, nextNaturalAlignment);
        }
    }
}
