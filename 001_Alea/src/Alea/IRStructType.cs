/*
 * Describes a struct type in the IR: it prints the field list as text, builds an LLVM debug-info
 * node from the field infos and layouts, and checks the layout for problems. CreateDIType turns
 * each field into a member debug type, gathers them into an array node, and puts that list with
 * the tag, scope, bit size and bit alignment into a fifteen-slot metadata node. GetLayoutProblems
 * gathers readable messages instead of stopping at the first one.
 */
using static Alea.LLVMInterop;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// IR type of an structure.
        /// </summary>
        public partial class IRStructType : IRType
        {
            public static IRType Create(
                IRContext irContext,
                IRStructOrUnionBuildingParam param,
                [OptionalArgument] FSharpOption<IRRefTypeHint> refTypeInfo)
            {
                return new IRStructType(
                    irContext,
                    param,
                    refTypeInfo
                );
            }

            public override FSharpOption<IRStructType> TryStruct => tryStruct;

            public override string ToString()
            {
                var fieldStrings = new List<string>();
                foreach (var fieldType in fieldTypes)
                    fieldStrings.Add($"{fieldType}");
                // Tail padding is shown as a pseudo-field after the real fields, so a struct of
                // i32 and f64 with padding and a ref hint prints as S(i32, f64, <padding>):ref.
                if (hasTailPadding)
                    fieldStrings.Add("<padding>");
                var fieldString = string.Join(", ", fieldStrings.ToArray());
                if (tryRefTypeHint != null)
                    return $"S({fieldString}):ref";
                return $"S({fieldString})";
            }

            /// <summary>
            /// IR type to LLVM debug type.
            /// </summary>
            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                var scope = diHelper.Identity;

                // fields
                var diFields = ArrayModule.Map2<IRStructFieldInfo, IRStructFieldLayout, IntPtr>(
                    new DebugMemberTypeBuilder(diBuilder, diHelper, scope),
                    fieldInfos,
                    fieldLayouts);
                var diTypeList = LLVMInterop.LLVMDIBuilderGetOrCreateArrayEx(diBuilder.LLVM, diFields);

                // struct debug info
                var elements = new IntPtr[15];
                // Each slot of the node has a fixed meaning by position, so entries must not be
                // reordered; unused slots hold zero constants or null pointers.
                elements[0] = ConstantStructFromUint(this, (uint)LLVMDWTag.LLVMDWTagStructureType);
                elements[1] = IntPtr.Zero;
                elements[2] = scope;
                elements[3] = CreateStructNamedString(this, "<padding>");
                elements[4] = ConstantStructFromUint(this, 0u);
                // Size and Alignment are in bytes and the debug info wants bits, so a 12-byte
                // struct with 4-byte alignment records 96 and 32.
                elements[5] = ConstantStructFromUlong(this, (ulong)(Size * 8));
                elements[6] = ConstantStructFromUlong(this, (ulong)(Alignment * 8));
                elements[7] = ConstantStructFromUint(this, 0u);
                elements[8] = ConstantStructFromUint(this, 0u);
                elements[9] = IntPtr.Zero;
                elements[10] = diTypeList;
                elements[11] = ConstantStructFromUint(this, 0u);
                elements[12] = IntPtr.Zero;
                elements[13] = IntPtr.Zero;
                elements[14] = IntPtr.Zero;
                return LLVMInterop.LLVMMDNodeInContextEx(irContext.LLVM, elements);
            }

            internal string[] GetLayoutProblems()
            {
                var hints = new List<string>();

                // valid struct alignment.
                {
                    var val = structAlignment;
                    // A power of two has a single set bit, so clearing the lowest set bit leaves
                    // zero: 8 & 7 is 0 and passes, while 12 & 11 is 8 and is reported.
                    if ((val & (val - 1u)) != 0u)
                        hints.Add($"invalid struct alignment: {structAlignment}");
                }


                // valid struct size.
                if (structSize % structAlignment != 0)
                    hints.Add($"invalid struct size: {structSize}");

                // max field-alignment is smaller than struct alignment.
                var fieldAlignments = new int[fieldLayouts.Length];
                for (var i = 0; i < fieldLayouts.Length; i++)
                    fieldAlignments[i] = fieldLayouts[i].AlignmentBytes;
                // A struct with no fields makes this method throw rather than return hints,
                // because the largest alignment needs at least one field.
                if (fieldAlignments.Length == 0) throw new ArgumentException("empty array", "array");
                var maxFieldAlignment = fieldAlignments[0];
                {
                    for (var i = 0; i < fieldAlignments.Length; i++)
                    {
                        var val = fieldAlignments[i];
                        if (val > maxFieldAlignment) maxFieldAlignment = val;
                    }
                }

                if (structAlignment < maxFieldAlignment)
                    hints.Add($"struct alignment is smaller than field alignment. struct alignment: {maxFieldAlignment}, max field alignment:{maxFieldAlignment}");

                // raw payload size not smaller than field end offset.
                var hasError = ArrayModule.Exists<IRStructFieldLayout>(new FieldFitsPredicate(), fieldLayouts);
                if (hasError) hints.Add("raw payload exceeds struct end offset");
                // The validator gets this struct and the same hints list, so its per-field
                // messages come after the earlier ones in the returned array.
                ArrayModule.IterateIndexed<IRStructFieldLayout>(new FieldLayoutValidator(this, hints), fieldLayouts);

                return hints.ToArray();
            }
        }
    }
}
