/*
 * Function objects that turn values into lines of text for printed listings. Padders fill a string
 * out to a fixed width with a repeated piece. Column builders put an optional title line above one
 * line per value, or one line per text line in the splitting form. Curried wrappers let a
 * two-argument function be applied one argument at a time. Builders such as NameMapper and
 * OptionalIRTypeFormatter chain these: given a title they return a function of the string getter,
 * which returns a function of the value array, which yields the string array. Many small identity
 * functions pass text through unchanged, one function throws its argument as an exception message,
 * and IRSelfReferenceType marks a struct field that refers to its own struct.
 */
namespace Alea
{
    using Licensing;
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    
    public static partial class Constructs
    {
        internal partial class StringLengthHolder : FSharpFunc<string, string>
        {
            /// <summary>
            /// Passes the padding as the first argument of the two-string format and str as the
            /// second; PaddedIndentPrinter passes them the other way round.
            /// </summary>
            public override string Invoke(string str)
            {
                // The format is rebuilt from the pool on every call; its continuation
                // StringIdentityOperator receives the finished text, and what it returns is what
                // Invoke returns.
                FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new StringIdentityOperator(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(59005)));
                // The count is width minus text length: for length 10 and "abc" the pooled piece
                // is repeated 7 times, equal lengths give empty padding, and a str longer than
                // length gives a negative count, for which String.replicate throws
                // ArgumentException.
                string padding = StringModule.Replicate(length - str.Length, StringPool.ReadString(3628));
                // Applies the wrapped format to padding first, then str, and returns the resulting
                // text.
                return FSharpFunc<string, string>.InvokeFast<string>(new StringFunctionWrapperFactory(format), padding, str);
            }
        }
        
        /// <summary>
        /// Returns its argument unchanged; PaddedIndentPrinter uses it as the printf continuation,
        /// so the formatted text itself is the result.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunc : FSharpFunc<string, string>
        {
            internal IdentityStringFunc()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Forwards one string to Inner; CurriedStringApplier wraps the second stage of a curried
        /// function in it.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter : FSharpFunc<string, string>
        {
            /// <summary>
            /// The function that receives the second argument, set once by the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncAdapter(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string second)
            {
                return this.Inner.Invoke(second);
            }
        }
        
        /// <summary>
        /// Keeps a curried two-string function in the same shape: Invoke(first) applies Inner to
        /// the first argument and wraps the resulting one-argument function in a StringFuncAdapter,
        /// which then takes the second.
        /// </summary>
        [Serializable]
        internal class CurriedStringApplier : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal CurriedStringApplier(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string first)
            {
                FSharpFunc<string, string> rest = this.Inner.Invoke(first);
                return new StringFuncAdapter(rest);
            }
        }
        
        /// <summary>
        /// Same padding as StringLengthHolder, except str fills the first hole of the format and
        /// the padding the second.
        /// </summary>
        [Serializable]
        internal class PaddedIndentPrinter : FSharpFunc<string, string>
        {
            /// <summary>
            /// Target width; the padding count is this minus the input length, so it must be at
            /// least the input length.
            /// </summary>
            public int length;
            
            internal PaddedIndentPrinter(int length)
            {
                this.length = length;
            }
            
            public override string Invoke(string str)
            {
                FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new IdentityStringFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(59005)));
                // For length 8 and "hello" the pooled piece is repeated 3 times; a negative count
                // makes String.replicate throw ArgumentException.
                string padding = StringModule.Replicate(length - str.Length, StringPool.ReadString(3628));
                // CurriedStringApplier is not an optimized two-argument closure, so InvokeFast
                // calls Invoke(str) and then Invoke(padding) on the adapter it returns.
                return FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringApplier(format), str, padding);
            }
        }
        
        /// <summary>
        /// Maps a string to its character count; a null input throws NullReferenceException.
        /// </summary>
        [Serializable]
        internal class StringLengthFunc : FSharpFunc<string, int>
        {
            internal StringLengthFunc()
            {
            }
            
            public override int Invoke(string str)
            {
                return str.Length;
            }
        }
        
        [Serializable]
        internal partial class JoinFormatter<T> : OptimizedClosures.FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            /// <summary>
            /// F# stores None as null, which is what the null test in Invoke relies on.
            /// </summary>
            public FSharpOption<string> title;
            
            internal JoinFormatter(FSharpOption<string> title)
            {
                this.title = title;
            }

            /// <summary>
            /// The column of printables: the title, when there is one, then one line per input.
            /// </summary>
            public override string[] Invoke(FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // A list is used because the number of inputs is not known until they have been
                // enumerated.
                var lines = new List<string>();
                // Null means None here, so the title line is added only when the option is Some.
                if (title != null)
                    lines.Add(title.Value);
                // Inputs are enumerated once, in order, with one getStr call each; empty inputs
                // and no title give an empty array.
                foreach (var input in inputs)
                    lines.Add(getStr.Invoke(input));
                return lines.ToArray();
            }
        }
        
        [Serializable]
        internal class StringTypeFunc : FSharpTypeFunc
        {
            internal StringTypeFunc()
            {
            }
            
            public override object Specialize<T>()
            {
                return new TitledTableFormatterSpecialized<T>(this);
            }
        }
        
        /// <summary>Convert a list of values to printables</summary>
        /// <param name="title">The title.</param>
        /// <param name="getStr">The function to get string from value.</param>
        /// <param name="inputs">The input values.</param>
        [Serializable]
        internal class TitledTableFormatterSpecialized<T> : OptimizedClosures.FSharpFunc<FSharpOption<string>, FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            /// <summary>
            /// The type function that built this instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringTypeFunc factory;
            
            [DebuggerNonUserCode]
            internal TitledTableFormatterSpecialized(StringTypeFunc factory)
            {
                this.factory = factory;
            }
            
            [DebuggerNonUserCode]
            public override string[] Invoke(FSharpOption<string> title, FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // Builds the two-argument formatter for title with CreateJoinFormatter on every
                // call and applies it to getStr and inputs in one step through InvokeFast.
                return FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>>.InvokeFast<string[]>(CreateJoinFormatter<T>(title), getStr, inputs);
            }
        }
        
        /// <summary>
        /// Same as StringLengthFunc: returns the character count and throws NullReferenceException
        /// on null.
        /// </summary>
        [Serializable]
        internal class StringLengthCounter : FSharpFunc<string, int>
        {
            internal StringLengthCounter()
            {
            }
            
            public override int Invoke(string str)
            {
                return str.Length;
            }
        }
        
        [Serializable]
        internal partial class SplitFormatter<T> : OptimizedClosures.FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            /// <summary>
            /// Same None-as-null rule as in JoinFormatter.
            /// </summary>
            public FSharpOption<string> title;
            
            internal SplitFormatter(FSharpOption<string> title)
            {
                this.title = title;
            }

            /// <summary>
            /// As the join form, but an input whose text runs over several lines gives one line
            /// each.
            /// </summary>
            public override string[] Invoke(FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                var lines = new List<string>();
                if (title != null)
                    lines.Add(title.Value);
                // The title line is still added once at most, before any input line.
                foreach (var input in inputs)
                    lines.AddRange(getStr.Invoke(input).Split('\n'));
                return lines.ToArray();
            }
        }
        
        /// <summary>
        /// Like StringTypeFunc, but each specialization is a
        /// TitledGridFormatterSpecialized&lt;T&gt;.
        /// </summary>
        [Serializable]
        internal class IRTypeTypeFunc : FSharpTypeFunc
        {
            internal IRTypeTypeFunc()
            {
            }
            
            public override object Specialize<T>()
            {
                return new TitledGridFormatterSpecialized<T>(this);
            }
        }
        
        /// <summary>Convert a list of values to printables</summary>
        /// <param name="title">The title.</param>
        /// <param name="getStr">The function to get string from value.</param>
        /// <param name="inputs">The input values.</param>
        [Serializable]
        internal class TitledGridFormatterSpecialized<T> : OptimizedClosures.FSharpFunc<FSharpOption<string>, FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeTypeFunc factory;
            
            [DebuggerNonUserCode]
            internal TitledGridFormatterSpecialized(IRTypeTypeFunc factory)
            {
                this.factory = factory;
            }
            
            [DebuggerNonUserCode]
            public override string[] Invoke(FSharpOption<string> title, FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // Same as the join variant, except the formatter comes from CreateSplitFormatter.
                return FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>>.InvokeFast<string[]>(CreateSplitFormatter<T>(title), getStr, inputs);
            }
        }
        
        /// <summary>
        /// Narrows the inner function's input from any sequence of strings to a string array; the
        /// array is handed on as that sequence.
        /// </summary>
        [Serializable]
        internal class StringArrayAdapter : FSharpFunc<string[], string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<string>, string[]> Inner;
            
            internal StringArrayAdapter(FSharpFunc<IEnumerable<string>, string[]> inner)
            {
                this.Inner = inner;
            }
            
            public override string[] Invoke(string[] values)
            {
                return this.Inner.Invoke(values);
            }
        }
        
        /// <summary>
        /// Middle stage of NameMapper's chain: given the string getter it applies Inner to it and
        /// wraps the result so it accepts a string array.
        /// </summary>
        [Serializable]
        internal class CurriedStringArrayBuilder : FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> Inner;
            
            internal CurriedStringArrayBuilder(FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string[], string[]> Invoke(FSharpFunc<string, string> getString)
            {
                FSharpFunc<IEnumerable<string>, string[]> formatter = this.Inner.Invoke(getString);
                return new StringArrayAdapter(formatter);
            }
        }
        
        /// <summary>
        /// First stage of a three-step chain, title then getter then string array: each Invoke
        /// builds a new formatter with CreateJoinFormatter for the given title and wraps it so the
        /// caller supplies the getter and then the array.
        /// </summary>
        [Serializable]
        internal class NameMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>>
        {
            internal NameMapper()
            {
            }
            
            public override FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>> Invoke(FSharpOption<string> title)
            {
                FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> formatter = CreateJoinFormatter<string>(title);
                return new CurriedStringArrayBuilder(formatter);
            }
        }
        
        /// <summary>
        /// String.ToString returns the same string, so this is an identity on non-null input; null
        /// throws NullReferenceException.
        /// </summary>
        [Serializable]
        internal class FieldNameToString3 : FSharpFunc<string, string>
        {
            internal FieldNameToString3()
            {
            }
            
            public override string Invoke(string fieldName)
            {
                return fieldName.ToString();
            }
        }
        
        /// <summary>
        /// IRType counterpart of StringArrayAdapter: an IRType array is handed on as the sequence
        /// the inner function takes.
        /// </summary>
        [Serializable]
        internal class IRTypeArrayAdapter : FSharpFunc<IRType[], string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<IRType>, string[]> Inner;
            
            internal IRTypeArrayAdapter(FSharpFunc<IEnumerable<IRType>, string[]> inner)
            {
                this.Inner = inner;
            }
            
            public override string[] Invoke(IRType[] types)
            {
                return this.Inner.Invoke(types);
            }
        }
        
        /// <summary>
        /// IRType counterpart of CurriedStringArrayBuilder: applies Inner to the getter and wraps
        /// the result in an IRTypeArrayAdapter.
        /// </summary>
        [Serializable]
        internal class CurriedIRTypeArrayFormatter : FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IRType[], string[]>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IEnumerable<IRType>, string[]>> Inner;
            
            internal CurriedIRTypeArrayFormatter(FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IEnumerable<IRType>, string[]>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<IRType[], string[]> Invoke(FSharpFunc<IRType, string> getString)
            {
                FSharpFunc<IEnumerable<IRType>, string[]> formatter = this.Inner.Invoke(getString);
                return new IRTypeArrayAdapter(formatter);
            }
        }
        
        /// <summary>
        /// Same three-stage chain as NameMapper, for IRType values, but built on
        /// CreateSplitFormatter instead of CreateJoinFormatter.
        /// </summary>
        [Serializable]
        internal class OptionalIRTypeFormatter : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IRType[], string[]>>>
        {
            internal OptionalIRTypeFormatter()
            {
            }
            
            public override FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IRType[], string[]>> Invoke(FSharpOption<string> title)
            {
                FSharpFunc<FSharpFunc<IRType, string>, FSharpFunc<IEnumerable<IRType>, string[]>> formatter = CreateSplitFormatter<IRType>(title);
                return new CurriedIRTypeArrayFormatter(formatter);
            }
        }
        
        /// <summary>
        /// Getter for IRType values: the text is whatever the type's ToString override returns;
        /// null throws NullReferenceException.
        /// </summary>
        [Serializable]
        internal class IRTypeToStringFunc : FSharpFunc<IRType, string>
        {
            internal IRTypeToStringFunc()
            {
            }
            
            public override string Invoke(IRType fieldType)
            {
                return fieldType.ToString();
            }
        }
        
        /// <summary>
        /// Forwards the second string to a Unit-returning Inner and returns the value Inner gives.
        /// </summary>
        [Serializable]
        internal class StringActionAdapter : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> Inner;
            
            internal StringActionAdapter(FSharpFunc<string, Unit> inner)
            {
                this.Inner = inner;
            }
            
            public override Unit Invoke(string second)
            {
                return this.Inner.Invoke(second);
            }
        }
        
        /// <summary>
        /// Unit-returning counterpart of CurriedStringApplier: Invoke(first) applies Inner and
        /// wraps the remaining function in a StringActionAdapter.
        /// </summary>
        [Serializable]
        internal class CurriedStringActionBuilder : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> Inner;
            
            internal CurriedStringActionBuilder(FSharpFunc<string, FSharpFunc<string, Unit>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, Unit> Invoke(string first)
            {
                FSharpFunc<string, Unit> rest = this.Inner.Invoke(first);
                return new StringActionAdapter(rest);
            }
        }
        
        /// <summary>
        /// Every call throws a plain Exception whose message is the given text; the string return
        /// type only lets it stand where a string-to-string function is expected, and it never
        /// returns.
        /// </summary>
        [Serializable]
        internal class ThrowingStringFunc2 : FSharpFunc<string, string>
        {
            internal ThrowingStringFunc2()
            {
            }
            
            public override string Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        
        /// <summary>
        /// Returns its argument unchanged; as a printf continuation it makes the formatted text the
        /// final result.
        /// </summary>
        [Serializable]
        internal class Int64FormatIdentity : FSharpFunc<string, string>
        {
            internal Int64FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class UInt64FormatIdentity : FSharpFunc<string, string>
        {
            internal UInt64FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class Int32FormatIdentity : FSharpFunc<string, string>
        {
            internal Int32FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class UInt32FormatIdentity : FSharpFunc<string, string>
        {
            internal UInt32FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class Int16FormatIdentity : FSharpFunc<string, string>
        {
            internal Int16FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class UInt16FormatIdentity : FSharpFunc<string, string>
        {
            internal UInt16FormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class SByteFormatIdentity : FSharpFunc<string, string>
        {
            internal SByteFormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class ByteFormatIdentity : FSharpFunc<string, string>
        {
            internal ByteFormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Operators.Identity yields its argument, so this behaves like the plain identity classes.
        /// </summary>
        [Serializable]
        internal class IdentityOperatorFunc : FSharpFunc<string, string>
        {
            internal IdentityOperatorFunc()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Same as IdentityOperatorFunc.
        /// </summary>
        [Serializable]
        internal class IdentityOperatorFunc2 : FSharpFunc<string, string>
        {
            internal IdentityOperatorFunc2()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class TruncatedArrayFormatIdentity : FSharpFunc<string, string>
        {
            internal TruncatedArrayFormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class ArrayFormatIdentity : FSharpFunc<string, string>
        {
            internal ArrayFormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Returns its argument unchanged; no formatting happens in this class.
        /// </summary>
        [Serializable]
        internal class FieldFormatter : FSharpFunc<string, string>
        {
            internal FieldFormatter()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Same forwarding as StringFuncAdapter: the second string goes to Inner.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncWrapper(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string second)
            {
                return this.Inner.Invoke(second);
            }
        }
        
        /// <summary>
        /// Same two-stage wrapping as CurriedStringApplier, with StringFuncWrapper as the second
        /// stage.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncBuilder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal CurriedStringFuncBuilder(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string first)
            {
                FSharpFunc<string, string> rest = this.Inner.Invoke(first);
                return new StringFuncWrapper(rest);
            }
        }
        
        /// <summary>
        /// Identity continuation, like Int64FormatIdentity.
        /// </summary>
        [Serializable]
        internal class StructFormatIdentity : FSharpFunc<string, string>
        {
            internal StructFormatIdentity()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// IR type for a reference to its own struct: the LLVM handle, size info and value-type
        /// status come from impl, while TrySelfReference reports this object, so callers can tell
        /// the reference apart from impl itself.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRSelfReferenceType : IRType
        {
            /// <summary>
            /// The type the self reference is stored as; each forwarded property reads from it.
            /// </summary>
            internal IRType impl;

            /// <summary>
            /// Set to Some(this) in the constructor and not changed in this class.
            /// </summary>
            internal FSharpOption<IRSelfReferenceType> trySelfReference;

            /// <summary>Stands in a struct's field for the struct itself; impl is what it is stored as.</summary>
            public IRSelfReferenceType(IRType impl)
            {
                // Takes impl's context, so impl must not be null and both types share one IR
                // context.
                this.irContext = impl.IRContext;
                this.impl = impl;
                // Cached so TrySelfReference returns the same option object on each read.
                this.trySelfReference = FSharpOption<IRSelfReferenceType>.Some(this);
            }

            /// <summary>
            /// Forwarded, so these answers always match impl's, including None when impl has no
            /// LLVM handle or size info yet.
            /// </summary>
            public override FSharpOption<IntPtr> TryLLVM => impl.TryLLVM;

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo => impl.TrySizeInfo;

            public override bool IsValType => impl.IsValType;

            /// <summary>
            /// Returns the cached Some(this).
            /// </summary>
            public override FSharpOption<IRSelfReferenceType> TrySelfReference => trySelfReference;
        }
    }
}
