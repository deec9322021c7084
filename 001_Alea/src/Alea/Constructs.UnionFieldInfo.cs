/*
 * Prints a console report for an IR struct type and defines the name-and-type pair kept for each
 * union field. PrintStructInfo writes the size, alignment and packing flag, then a table of field
 * names and types, then a titled table built from fieldLayouts, and finally each collected error.
 * Every table column comes from FormatColumn, which turns an item array into printable strings
 * through a curried F# formatter, an optional title and a per-item selector. Rows go out through
 * F# printf formats read from the string pool, whose curried printers take one string per column.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.FSharp.Core;
using RowPrinter = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>>>>>>;
using PairPrinter = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>;

namespace Alea
{
    public static partial class Constructs
    {
        [Serializable]
        public sealed partial class IRUnionFieldInfo : IEquatable<IRUnionFieldInfo>, IStructuralEquatable
        {
            internal string fieldName;
            internal IRType fieldType;

            /// <summary>
            /// Stores both arguments unchanged; nothing here checks them for null, so Name and
            /// FieldType return exactly what was passed.
            /// </summary>
            public IRUnionFieldInfo(string name, IRType fieldType)
            {
                this.fieldName = name;
                this.fieldType = fieldType;
            }

            public string Name
            {
                get { return fieldName; }
            }

            public IRType FieldType
            {
                get { return fieldType; }
            }
        }

        public partial class IRStructType : IRType
        {
            internal void PrintStructInfo()
            {
                Console.WriteLine("Struct Size: {0}", structSize);
                Console.WriteLine("Struct Alignment: {0}", structAlignment);
                Console.WriteLine("Struct Natural Alignment: {0}", structNaturalAlignment);
                Console.WriteLine("Packed: {0}", packed);

                // The field count drives both tables, so the name and type columns must each yield
                // at least n strings for the indexing below to stay in range.
                var n = fieldNames.Length;
                Console.WriteLine("Struct Fields:");
                var names = FormatColumn(new NameArrayMapper(), FSharpOption<string>.None, new FieldNameToString(), fieldNames);
                var types = FormatColumn(new IRTypeArrayFormatterBuilder(), FSharpOption<string>.None, new FieldTypeToString(), fieldTypes);
                for (var i = 0; i < n; i++)
                {
                    // The pair format matches PairPrinter, a curried function of two strings, so
                    // the name and type of one field fill one console line.
                    var pairFormat = new PrintfFormat<PairPrinter, TextWriter, Unit, Unit, Tuple<string, string>>(global::Licensing.StringPool.ReadString(79062));
                    var printPair = PrintfModule.PrintFormatLineToTextWriter(Console.Out, pairFormat);
                    // InvokeFast applies both strings in one call instead of invoking the curried
                    // printer twice.
                    FSharpFunc<string, string>.InvokeFast<Unit>(new FieldLinePrinter(printPair), names[i], types[i]);
                }

                Console.WriteLine("Struct Layouts:");
                // The layout columns are built with a title, unlike the two columns above.
                names = FormatColumn(new PrefixedNameArray(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79096)), new FieldNameToString2(), fieldNames);
                var column1 = FormatColumn(new IndexedLayoutMapperFactory(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(70589)), new FieldIndexFormatter(), fieldLayouts);
                var column2 = FormatColumn(new LayoutTypeSelector(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79101)), new FieldOrdinalFormatter(), fieldLayouts);
                var column3 = FormatColumn(new LayoutNameMapper(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(70586)), new FieldSlotFormatter(), fieldLayouts);
                var column4 = FormatColumn(new LayoutOffsetMapper(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79106)), new FieldRankFormatter(), fieldLayouts);
                var column5 = FormatColumn(new LayoutBitOffsetMapper(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79109)), new FieldPositionFormatter(), fieldLayouts);
                var column6 = FormatColumn(new LayoutFlagMapper(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79112)), new LayoutFlagSelector(), fieldLayouts);
                var column7 = FormatColumn(new LayoutKindMapper(), FSharpOption<string>.Some(global::Licensing.StringPool.ReadString(79117)), new LayoutKindSelector(), fieldLayouts);
                // The loop reads n + 1 entries, one more than there are fields, so every titled
                // column here must return n + 1 strings or the indexing throws.
                for (var i = 0; i <= n; i++)
                {
                    var rowFormat = new PrintfFormat<RowPrinter, TextWriter, Unit, Unit, Tuple<string, string, string, string, string, string, string, Tuple<string>>>(global::Licensing.StringPool.ReadString(79122));
                    var print = PrintfModule.PrintFormatLineToTextWriter(Console.Out, rowFormat);
                    // RowPrinter is curried over eight strings, matching the eight string holes of
                    // the row format.
                    RowPrinter printRow = new FieldRowFormatter(print);
                    // Five arguments are applied first; the result is a printer still waiting for
                    // the remaining three strings.
                    var rest = FSharpFunc<string, string>.InvokeFast(printRow, names[i], column1[i], column2[i], column3[i], column4[i]);
                    // Supplying the last three columns completes the eight-argument row and writes
                    // the line.
                    FSharpFunc<string, string>.InvokeFast(rest, column5[i], column6[i], column7[i]);
                }

                // Errors are listed only after both tables have been printed.
                foreach (var error in errors)
                    Console.WriteLine(error);
            }

            private static string[] FormatColumn<T>(
                FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<T, string>, FSharpFunc<T[], string[]>>> formatter,
                FSharpOption<string> title,
                FSharpFunc<T, string> selector,
                T[] items)
            {
                // The formatter is curried: the title and selector are applied together first,
                // giving a function from the whole item array to its column of strings.
                return FSharpFunc<FSharpOption<string>, FSharpFunc<T, string>>.InvokeFast<FSharpFunc<T[], string[]>>(formatter, title, selector).Invoke(items);
            }
        }
    }
}
