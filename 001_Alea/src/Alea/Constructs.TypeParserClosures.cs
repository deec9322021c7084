/*
 * Provides small serializable function objects that derive from the F# FSharpFunc type, so each
 * can be passed wherever an F# function value is expected. There are three kinds. Identity
 * functions over strings return their argument unchanged. Error functions treat their string
 * argument as a message and throw System.Exception instead of producing their declared result
 * type. Curried wrappers store a multi-argument function in a public Inner field; each Invoke
 * applies Inner to one argument and wraps the partial result in the next wrapper, until a final
 * forwarder returns Inner's result. Instances share no state beyond the object each holds in
 * Inner.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// First stage of a two-argument function that takes two IRType values and returns a
        /// string. Serializable lets binary serialization persist an instance; doing so also
        /// serializes the function held in Inner, which must itself be serializable.
        /// </summary>
        [Serializable]
        internal class PartialTypeStringFunc : FSharpFunc<IRType, FSharpFunc<IRType, string>>
        {
            /// <summary>
            /// Holds the full two-argument function. It is public and mutable, and Invoke reads it
            /// on every call, so reassigning it changes every later result.
            /// </summary>
            public FSharpFunc<IRType, FSharpFunc<IRType, string>> Inner;

            /// <summary>
            /// Stores inner as given with no null check; a null inner only fails, with
            /// NullReferenceException, when Invoke runs.
            /// </summary>
            internal PartialTypeStringFunc(FSharpFunc<IRType, FSharpFunc<IRType, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, string> Invoke(IRType irType)
            {
                // Applies the first argument. Any work or exception inside Inner happens here,
                // before a second IRType is supplied.
                FSharpFunc<IRType, string> next = this.Inner.Invoke(irType);
                // Allocates a new TypeNameSelector on every call, so two calls with the same
                // IRType return distinct objects that each hold their own partial function.
                return new TypeNameSelector(next);
            }
        }

        /// <summary>
        /// Identity on strings: Invoke returns exactly the reference it receives, null included,
        /// and allocates nothing.
        /// </summary>
        [Serializable]
        internal class PassThroughText : FSharpFunc<string, string>
        {
            internal PassThroughText()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Error function whose declared result is IRTypeStaticInfo, so it fits where a function
        /// producing that type is expected. Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class ThrowingTypeStaticInfoFunc : FSharpFunc<string, IRTypeStaticInfo>
        {
            internal ThrowingTypeStaticInfoFunc()
            {
            }

            public override IRTypeStaticInfo Invoke(string message)
            {
                // A null message does not fail here; System.Exception then reports its default
                // text in place of a message.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last stage of the three-argument chain started by StaticInfoCurriedFunc. Once two
        /// IRTypeStaticInfo arguments have been applied, it passes the IRType to Inner and returns
        /// its result unchanged.
        /// </summary>
        [Serializable]
        internal class TypeStaticInfoForwarder : FSharpFunc<IRType, IRTypeStaticInfo>
        {
            public FSharpFunc<IRType, IRTypeStaticInfo> Inner;

            internal TypeStaticInfoForwarder(FSharpFunc<IRType, IRTypeStaticInfo> inner)
            {
                this.Inner = inner;
            }

            public override IRTypeStaticInfo Invoke(IRType irType)
            {
                // Reads Inner at call time. Any exception from Inner propagates unwrapped.
                return Inner.Invoke(irType);
            }
        }

        /// <summary>
        /// Middle stage of the StaticInfoCurriedFunc chain. It holds a function that still needs
        /// one IRTypeStaticInfo and one IRType.
        /// </summary>
        [Serializable]
        internal class PartialStaticInfoTypeFunc : FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>>
        {
            public FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>> Inner;

            internal PartialStaticInfoTypeFunc(FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, IRTypeStaticInfo> Invoke(IRTypeStaticInfo staticInfo)
            {
                // Applies the second IRTypeStaticInfo, leaving a function that still needs the
                // IRType.
                FSharpFunc<IRType, IRTypeStaticInfo> next = this.Inner.Invoke(staticInfo);
                // Wraps the result so that the final stage is also one of these serializable
                // types.
                return new TypeStaticInfoForwarder(next);
            }
        }

        /// <summary>
        /// Curried wrapper over a function f taking two IRTypeStaticInfo values and an IRType.
        /// Example: new StaticInfoCurriedFunc(f).Invoke(a) yields a PartialStaticInfoTypeFunc
        /// holding f a. Its Invoke(b) yields a TypeStaticInfoForwarder holding f a b, and that
        /// object's Invoke(t) returns f a b t, the same value as calling f directly.
        /// </summary>
        [Serializable]
        internal class StaticInfoCurriedFunc : FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>>>
        {
            public FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>>> Inner;

            internal StaticInfoCurriedFunc(FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>> Invoke(IRTypeStaticInfo staticInfo)
            {
                // A fresh wrapper is created on each call, so one stage can be applied to
                // different next arguments without the branches affecting each other.
                FSharpFunc<IRTypeStaticInfo, FSharpFunc<IRType, IRTypeStaticInfo>> next = this.Inner.Invoke(staticInfo);
                return new PartialStaticInfoTypeFunc(next);
            }
        }

        /// <summary>
        /// Behaves like PassThroughText for every input but is a distinct type, so a type test
        /// against one does not match the other.
        /// </summary>
        [Serializable]
        internal class PassThroughTextCopy : FSharpFunc<string, string>
        {
            internal PassThroughTextCopy()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Another identity on strings: the input reference comes back unchanged, null included.
        /// </summary>
        [Serializable]
        internal class PassThroughTextAlt : FSharpFunc<string, string>
        {
            internal PassThroughTextAlt()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the TextToTypeNamerPartial chain. It passes the IRTypeStaticInfo to the
        /// already partially applied Inner and returns that string.
        /// </summary>
        [Serializable]
        internal class StaticInfoToTextForwarder : FSharpFunc<IRTypeStaticInfo, string>
        {
            public FSharpFunc<IRTypeStaticInfo, string> Inner;

            internal StaticInfoToTextForwarder(FSharpFunc<IRTypeStaticInfo, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRTypeStaticInfo staticInfo)
            {
                return Inner.Invoke(staticInfo);
            }
        }

        /// <summary>
        /// Two-stage wrapper over a function taking a string and then an IRTypeStaticInfo. Example:
        /// Invoke(s) yields a StaticInfoToTextForwarder holding f s, whose Invoke(i) returns f s i.
        /// </summary>
        [Serializable]
        internal class TextToTypeNamerPartial : FSharpFunc<string, FSharpFunc<IRTypeStaticInfo, string>>
        {
            public FSharpFunc<string, FSharpFunc<IRTypeStaticInfo, string>> Inner;

            internal TextToTypeNamerPartial(FSharpFunc<string, FSharpFunc<IRTypeStaticInfo, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRTypeStaticInfo, string> Invoke(string text)
            {
                // Applies the text argument first; Inner may fail here before any IRTypeStaticInfo
                // is given.
                FSharpFunc<IRTypeStaticInfo, string> next = this.Inner.Invoke(text);
                return new StaticInfoToTextForwarder(next);
            }
        }

        /// <summary>
        /// Error function declared to return IntPtr. Invoke always throws, so no pointer value, not
        /// even IntPtr.Zero, is ever produced.
        /// </summary>
        [Serializable]
        internal class LLVMErrorFormatter : FSharpFunc<string, IntPtr>
        {
            internal LLVMErrorFormatter()
            {
            }

            public override IntPtr Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same behaviour as LLVMErrorFormatter, but a separate type.
        /// </summary>
        [Serializable]
        internal class StorageLLVMErrorFormatter : FSharpFunc<string, IntPtr>
        {
            internal StorageLLVMErrorFormatter()
            {
            }

            public override IntPtr Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Fails with the message it is given.
        /// </summary>
        [Serializable]
        internal class SizeInfoParserFunc : FSharpFunc<string, IRTypeSizeInfo>
        {
            internal SizeInfoParserFunc()
            {
            }

            /// <summary>
            /// The declared IRTypeSizeInfo result only gives callers a type to match; no
            /// IRTypeSizeInfo is ever created.
            /// </summary>
            public override IRTypeSizeInfo Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Despite taking a string and declaring System.Type as its result, Invoke performs no type
        /// lookup. The string is used only as the exception message.
        /// </summary>
        [Serializable]
        internal class TypeResolverFunc : FSharpFunc<string, System.Type>
        {
            internal TypeResolverFunc()
            {
            }

            public override System.Type Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared to return F# unit, so it fits where a side-effecting function on a string is
        /// expected. Every call throws an Exception carrying the string.
        /// </summary>
        [Serializable]
        internal class TextToUnitFunc : FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal TextToUnitFunc()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Does no parsing of its input: the string is only the message of the thrown Exception,
        /// and no IRRefTypeHint is returned.
        /// </summary>
        [Serializable]
        internal class RefTypeHintParserFunc : FSharpFunc<string, IRRefTypeHint>
        {
            internal RefTypeHintParserFunc()
            {
            }

            public override IRRefTypeHint Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return IntPtr; each call throws with the given message.
        /// </summary>
        [Serializable]
        internal class CreateDITypeErrorFormatter : FSharpFunc<string, IntPtr>
        {
            internal CreateDITypeErrorFormatter()
            {
            }

            public override IntPtr Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// This class and each class below it through BoxingTypeParserFunc follow the same pattern
        /// for a different IR type. The string is only an exception message, nothing is parsed, and
        /// Invoke never returns a value of the declared type.
        /// </summary>
        [Serializable]
        internal class VoidTypeParserFunc : FSharpFunc<string, IRVoidType>
        {
            internal VoidTypeParserFunc()
            {
            }

            public override IRVoidType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRBoolType; every call throws with the given message.
        /// </summary>
        [Serializable]
        internal class BoolTypeParserFunc : FSharpFunc<string, IRBoolType>
        {
            internal BoolTypeParserFunc()
            {
            }

            public override IRBoolType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRIntegerType; the input is never interpreted as a width or any other
        /// value.
        /// </summary>
        [Serializable]
        internal class IntegerTypeParserFunc : FSharpFunc<string, IRIntegerType>
        {
            internal IntegerTypeParserFunc()
            {
            }

            public override IRIntegerType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class FloatingPointTypeParserFunc : FSharpFunc<string, IRFloatingPointType>
        {
            internal FloatingPointTypeParserFunc()
            {
            }

            public override IRFloatingPointType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRArrayType; throws on every call.
        /// </summary>
        [Serializable]
        internal class ArrayTypeParserFunc : FSharpFunc<string, IRArrayType>
        {
            internal ArrayTypeParserFunc()
            {
            }

            public override IRArrayType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class Array2DTypeParserFunc : FSharpFunc<string, IRArray2DType>
        {
            internal Array2DTypeParserFunc()
            {
            }

            public override IRArray2DType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRStructType; throws on every call with the given message.
        /// </summary>
        [Serializable]
        internal class StructTypeParserFunc : FSharpFunc<string, IRStructType>
        {
            internal StructTypeParserFunc()
            {
            }

            public override IRStructType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class UnionTypeParserFunc : FSharpFunc<string, IRUnionType>
        {
            internal UnionTypeParserFunc()
            {
            }

            public override IRUnionType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class DiscriminatedUnionTypeParserFunc : FSharpFunc<string, IRDiscriminatedUnionType>
        {
            internal DiscriminatedUnionTypeParserFunc()
            {
            }

            public override IRDiscriminatedUnionType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRPointerType; throws on every call.
        /// </summary>
        [Serializable]
        internal class PointerTypeParserFunc : FSharpFunc<string, IRPointerType>
        {
            internal PointerTypeParserFunc()
            {
            }

            public override IRPointerType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class FunctionTypeParserFunc : FSharpFunc<string, IRFunctionType>
        {
            internal FunctionTypeParserFunc()
            {
            }

            public override IRFunctionType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRLambdaType; throws on every call.
        /// </summary>
        [Serializable]
        internal class LambdaTypeParserFunc : FSharpFunc<string, IRLambdaType>
        {
            internal LambdaTypeParserFunc()
            {
            }

            public override IRLambdaType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ClrObjectTypeParserFunc : FSharpFunc<string, IRCLRObjectType>
        {
            internal ClrObjectTypeParserFunc()
            {
            }

            public override IRCLRObjectType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class DynamicTypeParserFunc : FSharpFunc<string, IRDynamicType>
        {
            internal DynamicTypeParserFunc()
            {
            }

            public override IRDynamicType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared result IRSelfReferenceType; throws on every call.
        /// </summary>
        [Serializable]
        internal class SelfReferenceTypeParserFunc : FSharpFunc<string, IRSelfReferenceType>
        {
            internal SelfReferenceTypeParserFunc()
            {
            }

            public override IRSelfReferenceType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last of the type-specific error functions; declared result IRBoxingType.
        /// </summary>
        [Serializable]
        internal class BoxingTypeParserFunc : FSharpFunc<string, IRBoxingType>
        {
            internal BoxingTypeParserFunc()
            {
            }

            public override IRBoxingType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Identity on strings, used as a plain function value; returns its input unchanged, null
        /// included.
        /// </summary>
        [Serializable]
        internal class IdentityTextFunc : FSharpFunc<string, string>
        {
            internal IdentityTextFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the PropertiesTextJoiner chain. It applies the third string to Inner and
        /// returns the result.
        /// </summary>
        [Serializable]
        internal class TextCurriedForwarder : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner;

            internal TextCurriedForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Middle stage of the PropertiesTextJoiner chain. It holds a function still waiting for
        /// two strings.
        /// </summary>
        [Serializable]
        internal class TextPairPartialFunc : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal TextPairPartialFunc(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, string> Invoke(string text)
            {
                // Applies the second string; the remaining one-string function is wrapped below.
                FSharpFunc<string, string> next = this.Inner.Invoke(text);
                return new TextCurriedForwarder(next);
            }
        }

        /// <summary>
        /// Three-stage wrapper over a function f of three strings. Example: Invoke("a") gives a
        /// TextPairPartialFunc holding f "a", Invoke("b") on that gives a TextCurriedForwarder
        /// holding f "a" "b", and Invoke("c") returns f "a" "b" "c". Wrapping changes no result.
        /// </summary>
        [Serializable]
        internal class PropertiesTextJoiner : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

            internal PropertiesTextJoiner(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string text)
            {
                // Applies only the first string; an exception thrown by Inner surfaces here rather
                // than at the final stage.
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(text);
                return new TextPairPartialFunc(next);
            }
        }

        /// <summary>
        /// Identity on strings; a separate type from the other identity classes.
        /// </summary>
        [Serializable]
        internal class IdentityTextAltFunc : FSharpFunc<string, string>
        {
            internal IdentityTextAltFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Identity on strings; returns the same reference it receives.
        /// </summary>
        [Serializable]
        internal class IdentityTextCopyFunc : FSharpFunc<string, string>
        {
            internal IdentityTextCopyFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the PointerQualifierFormatter chain; forwards the second string to Inner.
        /// </summary>
        [Serializable]
        internal class TextPartialForwarder : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner;

            internal TextPartialForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Two-stage wrapper over a function of two strings. Invoke(x) yields a
        /// TextPartialForwarder holding f x, whose Invoke(y) returns f x y.
        /// </summary>
        [Serializable]
        internal class PointerQualifierFormatter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            internal PointerQualifierFormatter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string text)
            {
                // Inner is read when the first string arrives, so replacing it afterwards does not
                // affect partial functions already returned.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.Inner.Invoke(text);
                return new TextPartialForwarder(next);
            }
        }

        /// <summary>
        /// Identity on strings; input returned unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityTextOtherFunc : FSharpFunc<string, string>
        {
            internal IdentityTextOtherFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the PointerDepthFormatter chain; returns Inner's result for the second
        /// string.
        /// </summary>
        [Serializable]
        internal class TextForwarder : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner;

            internal TextForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Two-stage wrapper over a function of two strings, built the same way as
        /// PointerQualifierFormatter but ending in TextForwarder.
        /// </summary>
        [Serializable]
        internal class PointerDepthFormatter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal PointerDepthFormatter(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, string> Invoke(string text)
            {
                FSharpFunc<string, string> next = this.Inner.Invoke(text);
                return new TextForwarder(next);
            }
        }

        /// <summary>
        /// Identity on strings.
        /// </summary>
        [Serializable]
        internal class IdentityTextLastFunc : FSharpFunc<string, string>
        {
            internal IdentityTextLastFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the PointeeTypeFormatter chain; passes the IRType to Inner and returns
        /// its string.
        /// </summary>
        [Serializable]
        internal class TypeToTextForwarder : FSharpFunc<IRType, string>
        {
            public FSharpFunc<IRType, string> Inner;

            internal TypeToTextForwarder(FSharpFunc<IRType, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRType irType)
            {
                return this.Inner.Invoke(irType);
            }
        }

        /// <summary>
        /// Two-stage wrapper taking a string and then an IRType. Invoke(s) yields a
        /// TypeToTextForwarder holding f s, whose Invoke(t) returns f s t.
        /// </summary>
        [Serializable]
        internal class PointeeTypeFormatter : FSharpFunc<string, FSharpFunc<IRType, string>>
        {
            public FSharpFunc<string, FSharpFunc<IRType, string>> Inner;

            internal PointeeTypeFormatter(FSharpFunc<string, FSharpFunc<IRType, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, string> Invoke(string text)
            {
                FSharpFunc<IRType, string> next = this.Inner.Invoke(text);
                return new TypeToTextForwarder(next);
            }
        }

        /// <summary>
        /// Error function declared to return F# unit; each call throws with the given message.
        /// </summary>
        [Serializable]
        internal class BagItemExistsFormatter : FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal BagItemExistsFormatter()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return object; it throws rather than returning null or any
        /// other value.
        /// </summary>
        [Serializable]
        internal class BagItemMissingFormatter : FSharpFunc<string, object>
        {
            internal BagItemMissingFormatter()
            {
            }

            public override object Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Converts a lazily computed pointer into its value, so a Lazy&lt;IntPtr&gt; can be
        /// consumed by code that expects an F# function.
        /// </summary>
        [Serializable]
        internal class ForceLazyPointer : FSharpFunc<System.Lazy<IntPtr>, IntPtr>
        {
            internal ForceLazyPointer()
            {
            }

            /// <summary>
            /// Reading Value runs the Lazy's factory on first access and reuses the stored result
            /// afterwards; a null llvm throws NullReferenceException.
            /// </summary>
            public override IntPtr Invoke(System.Lazy<IntPtr> llvm)
            {
                return llvm.Value;
            }
        }

        /// <summary>
        /// Error function declared to return IntPtr; each call throws.
        /// </summary>
        [Serializable]
        internal class MissingLLVMError : FSharpFunc<string, IntPtr>
        {
            internal MissingLLVMError()
            {
            }

            public override IntPtr Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return IRType; each call throws.
        /// </summary>
        [Serializable]
        internal class MissingTypeError : FSharpFunc<string, IRType>
        {
            internal MissingTypeError()
            {
            }

            public override IRType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return IRLambdaValue; each call throws.
        /// </summary>
        [Serializable]
        internal class MissingLambdaError : FSharpFunc<string, IRLambdaValue>
        {
            internal MissingLambdaError()
            {
            }

            public override IRLambdaValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return IRReferenceValue; each call throws.
        /// </summary>
        [Serializable]
        internal class MissingReferenceError : FSharpFunc<string, IRReferenceValue>
        {
            internal MissingReferenceError()
            {
            }

            public override IRReferenceValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Error function declared to return bool. It throws instead of returning false, so callers
        /// get no default value.
        /// </summary>
        [Serializable]
        internal class MissingConstantError : FSharpFunc<string, bool>
        {
            internal MissingConstantError()
            {
            }

            public override bool Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Also typed to return bool. F# failwith raises System.Exception with the message, so the
        /// observable effect matches MissingConstantError.
        /// </summary>
        [Serializable]
        internal class FailWithBoolFunc : FSharpFunc<string, bool>
        {
            internal FailWithBoolFunc()
            {
            }

            public override bool Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<bool>(message);
            }
        }

        /// <summary>
        /// Identity on strings; returns its input unchanged.
        /// </summary>
        [Serializable]
        internal class DescribeWithProperties : FSharpFunc<string, string>
        {
            internal DescribeWithProperties()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the PartialDescribe chain; passes the IRValueProperties to Inner and
        /// returns its string.
        /// </summary>
        [Serializable]
        internal class ValuePropertiesToTextForwarder : FSharpFunc<IRValueProperties, string>
        {
            public FSharpFunc<IRValueProperties, string> Inner;

            internal ValuePropertiesToTextForwarder(FSharpFunc<IRValueProperties, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRValueProperties properties)
            {
                return this.Inner.Invoke(properties);
            }
        }

        /// <summary>
        /// Two-stage wrapper taking a string and then an IRValueProperties. Invoke(s) yields a
        /// ValuePropertiesToTextForwarder holding f s, whose Invoke(p) returns f s p.
        /// </summary>
        [Serializable]
        internal class PartialDescribe : FSharpFunc<string, FSharpFunc<IRValueProperties, string>>
        {
            public FSharpFunc<string, FSharpFunc<IRValueProperties, string>> Inner;

            internal PartialDescribe(FSharpFunc<string, FSharpFunc<IRValueProperties, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRValueProperties, string> Invoke(string text)
            {
                FSharpFunc<IRValueProperties, string> next = this.Inner.Invoke(text);
                return new ValuePropertiesToTextForwarder(next);
            }
        }

        /// <summary>
        /// Uses the F# Identity operator, which returns its argument, so the result equals the
        /// input string.
        /// </summary>
        [Serializable]
        internal class DescribeLambdaType : FSharpFunc<string, string>
        {
            internal DescribeLambdaType()
            {
            }

            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Returns its input through the F# Identity operator, unchanged.
        /// </summary>
        [Serializable]
        internal class DescribeUntypedType : FSharpFunc<string, string>
        {
            internal DescribeUntypedType()
            {
            }

            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Identity on strings.
        /// </summary>
        [Serializable]
        internal class DescribeNamedType : FSharpFunc<string, string>
        {
            internal DescribeNamedType()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the ApplyNamedDescription chain. Its behaviour matches
        /// TypeToTextForwarder, but it is a separate type.
        /// </summary>
        [Serializable]
        internal class TypeToTextForwarder2 : FSharpFunc<IRType, string>
        {
            public FSharpFunc<IRType, string> Inner;

            internal TypeToTextForwarder2(FSharpFunc<IRType, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRType irType)
            {
                return this.Inner.Invoke(irType);
            }
        }

        /// <summary>
        /// Two-stage wrapper taking a string and then an IRType. Invoke(s) yields a
        /// TypeToTextForwarder2 holding f s, whose Invoke(t) returns f s t.
        /// </summary>
        [Serializable]
        internal class ApplyNamedDescription : FSharpFunc<string, FSharpFunc<IRType, string>>
        {
            public FSharpFunc<string, FSharpFunc<IRType, string>> Inner;

            internal ApplyNamedDescription(FSharpFunc<string, FSharpFunc<IRType, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, string> Invoke(string text)
            {
                FSharpFunc<IRType, string> next = this.Inner.Invoke(text);
                return new TypeToTextForwarder2(next);
            }
        }

        /// <summary>
        /// Returns its input unchanged via the F# Identity operator.
        /// </summary>
        [Serializable]
        internal class DescribeUnknownType : FSharpFunc<string, string>
        {
            internal DescribeUnknownType()
            {
            }

            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Identity on strings.
        /// </summary>
        [Serializable]
        internal class DescribeWithCount : FSharpFunc<string, string>
        {
            internal DescribeWithCount()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of the DescribeCounted chain. Any int, including zero or a negative value,
        /// is passed to Inner unchecked.
        /// </summary>
        [Serializable]
        internal class IntToTextForwarder : FSharpFunc<int, string>
        {
            public FSharpFunc<int, string> Inner;

            internal IntToTextForwarder(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(int count)
            {
                return this.Inner.Invoke(count);
            }
        }

        /// <summary>
        /// Two-stage wrapper taking a string and then an int. Invoke(s) yields an
        /// IntToTextForwarder holding f s, whose Invoke(n) returns f s n.
        /// </summary>
        [Serializable]
        internal class DescribeCounted : FSharpFunc<string, FSharpFunc<int, string>>
        {
            public FSharpFunc<string, FSharpFunc<int, string>> Inner;

            internal DescribeCounted(FSharpFunc<string, FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(string text)
            {
                FSharpFunc<int, string> next = this.Inner.Invoke(text);
                return new IntToTextForwarder(next);
            }
        }

        /// <summary>
        /// Identity on strings; returns its input unchanged.
        /// </summary>
        [Serializable]
        internal class AlignmentFormatter : FSharpFunc<string, string>
        {
            internal AlignmentFormatter()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Identity on strings.
        /// </summary>
        [Serializable]
        internal class IdentityTextSevenFunc : FSharpFunc<string, string>
        {
            internal IdentityTextSevenFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Identity on strings; another separate type with the same behaviour.
        /// </summary>
        [Serializable]
        internal class IdentityTextEightFunc : FSharpFunc<string, string>
        {
            internal IdentityTextEightFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }
    }
}
