/*
 * Describes a struct type in an intermediate representation: its field types, field layouts, size,
 * alignment, optional reference-type hint and optional LLVM handle. The property getters and
 * ToString first check initState, so none of them can be used before construction has finished,
 * and then read the stored fields. ToString renders the field types as text, and its output
 * differs for value and reference structs. verify gathers layout problems as text messages instead
 * of throwing, except when the field layout array is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public partial class IRStructType : Constructs.IRType
        {
            public override bool IsValType
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // If initState is below 1 the object is still being built, and FailInit throws
                    // before any field is read. The same guard appears in every other member here
                    // except Create and verify.
                    if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                    // An F# None option is represented as null, so the struct counts as a value
                    // type exactly when it has no reference-type hint.
                    return null == this.tryRefTypeHint;
                }
            }

            public override FSharpOption<Constructs.IRRefTypeHint> TryRefTypeHint
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                    return this.tryRefTypeHint;
                }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                    return this.tryLLVM;
                }
            }

            public override FSharpOption<Constructs.IRTypeSizeInfo> TrySizeInfo
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                    return this.trySizeInfo;
                }
            }

            public override FSharpOption<Constructs.IRStructType> TryStruct
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                    return this.tryStruct;
                }
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                #region Imperative

                if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                
                // Each field type becomes one entry, an extra entry is added when there is tail
                // padding, and the entries are then joined with a single separator.
                List<string> ss = new List<string>();
                Constructs.IRType[] ts = this.fieldTypes;
                if (ts == null) throw new ArgumentNullException(Resources2.StringTable.GetString2(268544));
                int n = ts.Length;
                int m_ = 0;
                // The loop runs m from 0 through n - 1 inclusive; for an empty field array m_1 is
                // -1 and the loop body never runs.
                int m_1 = n - 1;
                if (m_1 >= m_)
                {
                    int m = m_;
                    while (true)
                    {
                        Constructs.IRType t = ts[m];
                        ss.Add(PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, string>>(new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>(Resources2.StringTable.GetString2(268558))).Invoke(t));
                        m = m + 1;
                        if (m == m_1 + 1)
                            break;
                    }
                }
                // Tail padding is shown as an extra entry after the last field, so the text
                // records that the size goes beyond the last field.
                if (this.hasTailPadding)
                {
                    ss.Add(Resources2.StringTable.GetString2(268566));
                }
                IEnumerable<string> ss_ = ss;
                string s = string.Join(Resources2.StringTable.GetString2(268572), SeqModule.ToArray<string>(ss_));
                // Two different wrapper formats are used, so a reference struct and a value struct
                // print differently even when their field lists match.
                if (this.tryRefTypeHint != null)
                {
                    return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(268580))).Invoke(s);
                } 
                else
                {
                    return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(268596))).Invoke(s);
                }
                #endregion
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Constructs.IRType Create(Constructs.IRContext irContext, Constructs.IRStructOrUnionBuildingParam param, [OptionalArgument] FSharpOption<Constructs.IRRefTypeHint> refTypeInfo)
            {
                // When refTypeInfo is omitted it is None, and by IsValType the result is a value
                // struct.
                return new Constructs.IRStructType(irContext, param, refTypeInfo);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string[] verify()
            {
                #region Imperative

                // Each check that fails adds a message, so an empty result means every check
                // passed.
                List<string> ss = new List<string>();
                int alignment = this.structAlignment; 
                // A power of two has one set bit, so x & (x - 1) clears it to 0: for 8, 8 & 7 = 0
                // and the check passes, while for 12, 12 & 11 = 8 and a message is added. A zero
                // alignment also gives 0 here, and then the modulo below throws
                // DivideByZeroException.
                if ((alignment & alignment - 1) != 0) 
                {
                    ss.Add(PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(268616))).Invoke(this.structAlignment));
                }
                // For example size 24 with alignment 8 passes, while size 20 leaves remainder 4
                // and adds a message; the message is formatted with the alignment, not the size.
                if (this.structSize % this.structAlignment != 0)
                {
                    ss.Add(PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(268692))).Invoke(this.structAlignment));
                }
                Constructs.IRStructFieldLayout[] ls = this.fieldLayouts;
                if (ls == null) throw new ArgumentNullException(Resources2.StringTable.GetString2(268762));
                int n = ls.Length;
                // Collects each field's alignmentValue so that the largest one can be found below.
                int[] ns = new int[n];
                int m_ = 0;
                int m_1 = n - 1;
                if (m_1 >= m_)
                {
                    int m__ = m_;
                    do
                    {
                        ns[m__] = ls[m__].alignmentValue;
                        m__ = m__ + 1;
                    } while (m__ != m_1 + 1);
                }
                int[] ns_ = ns;
                if (ns_ == null) throw new ArgumentNullException(Resources2.StringTable.GetString2(268776));
                // A struct with no field layouts makes verify throw an ArgumentException instead
                // of returning messages.
                if (ns_.Length == 0)
                {
                    throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputArrayEmptyString, Resources2.StringTable.GetString2(268790));
                }
                else
                {
                    // Running maximum, for example alignments [4, 8, 2] give n = 8.
                    n = ns_[0];
                    int m__1 = 1;
                    while (m__1 < ns_.Length)
                    {
                        int n_ = ns_[m__1];
                        if (n_ > n)
                        {
                            n = n_;
                        }
                        m__1 = m__1 + 1;
                    }
                }
                // The struct's alignment must be at least its strictest field alignment; with n =
                // 8 and structAlignment 4 a message carrying 8 is added.
                if (this.structAlignment < n)
                {
                    ss.Add(PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(268804))).Invoke(n));
                }
                // If FieldLayoutPredicate matches any layout, one fixed message is added, whatever
                // the number of matching fields.
                bool b = ArrayModule.Exists<Constructs.IRStructFieldLayout>(new Constructs.FieldLayoutPredicate(), this.fieldLayouts);
                if (b)
                {
                    ss.Add(Resources2.StringTable.GetString2(268920));
                }
                // FieldLayoutReporter receives this struct and the same message list, and each
                // field layout is passed to it together with its index.
                ArrayModule.IterateIndexed<Constructs.IRStructFieldLayout>(new Constructs.FieldLayoutReporter(this, ss), this.fieldLayouts);
                var result = ss.ToArray();
                return result;

                #endregion
            }
        }
    }
}
