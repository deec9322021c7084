/*
 * Turns an LLVM constant into readable, source-like text, choosing the form from its IR type.
 * strConstantLLVM first checks that the handle is a constant. It then tests the type as void,
 * bool, integer, floating point, array and struct, in that order, and returns on the first match,
 * with "const_unknown" as the fallback. Bool and integer text is read back from LLVM, while
 * floating-point text comes from the object held in the value's properties. Array elements and
 * struct fields are handed to per-index helpers and joined. The small function classes after it
 * forward an argument to a wrapped function, force a lazy pointer, or throw with the given
 * message.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Alea.CUDA
{
	public static partial class Constructs
	{
		public partial class IRValue
		{
			/// <summary>
			/// Returns text for llvmValue read as irType. irType, not the LLVM value, picks the
			/// branch, and properties is used only by the floating-point branch.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string strConstantLLVM(IntPtr llvmValue, FSharpOption<Constructs.IRValueProperties> properties, Constructs.IRType irType)
			{
				// A non-constant handle skips every type branch and ends in the "invalid constant"
				// exception, so callers must pass only constants.
				if (LLVMInterop.LLVMIsConstant(llvmValue) != 0)
				{
					if (irType.TryVoid != null)
					{
						return "undef_void";
					}
					if (irType.TryBool != null)
					{
						// The bool is read zero-extended and cast to int, so any nonzero result
						// prints "true" and only zero prints "false".
						int num = (int)LLVMInterop.LLVMConstIntGetZExtValue(llvmValue);
						return num == 0 ? "false" : "true";
					}
					if (irType.TryInteger != null)
					{
						// Signed types use the sign-extended read and unsigned ones the
						// zero-extended read, each narrowed to its exact width, so an 8-bit signed
						// all-ones constant prints as -1 rather than 255.
						Constructs.IRIntegerType integerType = irType.Integer;
						int bits = integerType.Bits;
						bool signed = integerType.Signed;
						// Each width adds its own suffix: 8-bit c or uc, 16-bit s or us, 32-bit
						// none or u, 64-bit L or uL. For example, unsigned 16-bit 7 gives "7us"
						// and signed 32-bit -3 gives "-3".
						switch (bits)
						{
							case 8:
								{
									if (signed)
									{
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<sbyte, string>>(new PrintfFormat<FSharpFunc<sbyte, string>, Unit, string, string, sbyte>("%dc")).Invoke((sbyte)LLVMInterop.LLVMConstIntGetSExtValue(llvmValue));
									}
									return PrintfModule.PrintFormatToStringThen<FSharpFunc<byte, string>>(new PrintfFormat<FSharpFunc<byte, string>, Unit, string, string, byte>("%duc")).Invoke((byte)LLVMInterop.LLVMConstIntGetZExtValue(llvmValue));
								}
							case 16:
								{
									if (signed)
									{
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<short, string>>(new PrintfFormat<FSharpFunc<short, string>, Unit, string, string, short>("%ds")).Invoke((short)LLVMInterop.LLVMConstIntGetSExtValue(llvmValue));
									}
									return PrintfModule.PrintFormatToStringThen<FSharpFunc<ushort, string>>(new PrintfFormat<FSharpFunc<ushort, string>, Unit, string, string, ushort>("%dus")).Invoke((ushort)LLVMInterop.LLVMConstIntGetZExtValue(llvmValue));
								}
							case 32:
								{
									if (signed)
									{
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("%d")).Invoke((int)LLVMInterop.LLVMConstIntGetSExtValue(llvmValue));
									}
									return PrintfModule.PrintFormatToStringThen<FSharpFunc<uint, string>>(new PrintfFormat<FSharpFunc<uint, string>, Unit, string, string, uint>("%du")).Invoke((uint)LLVMInterop.LLVMConstIntGetZExtValue(llvmValue));
								}
							case 64:
								{
									if (signed)
									{
										// No cast is needed here because the LLVM reads already
										// return 64-bit signed and unsigned values.
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<long, string>>(new PrintfFormat<FSharpFunc<long, string>, Unit, string, string, long>("%dL")).Invoke(LLVMInterop.LLVMConstIntGetSExtValue(llvmValue));
									}
									return PrintfModule.PrintFormatToStringThen<FSharpFunc<ulong, string>>(new PrintfFormat<FSharpFunc<ulong, string>, Unit, string, string, ulong>("%duL")).Invoke(LLVMInterop.LLVMConstIntGetZExtValue(llvmValue));
								}
							// Widths other than 8, 16, 32 and 64 print the type itself with %A
							// instead of the constant's value.
							default:
								{
									return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Constructs.IRType, string>>(new Constructs.StringFormatter(), new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>("%A")).Invoke(irType);
								}
						}
					}
					if (!(irType.TryFloatingPoint == null))
					{
						// Float text never comes from LLVM. Without properties, or without a
						// stored object, a fixed placeholder string is returned instead.
						if (properties != null)
						{
							Constructs.IRValueProperties value = properties.Value;
							FSharpOption<object> constant = value.ObjectOption;
							if (constant != null)
							{
								object item = constant.Value;
								Common.FloatingPointKind ieeeFormat = irType.FloatingPoint.Kind;
								// Kind tag 0 is printed only when the stored object is a boxed
								// float, and tag 1 only when it is a boxed double. %f gives six
								// decimals plus a literal f suffix, so 1.5 becomes "1.500000f" for
								// either width.
								if (ieeeFormat.Tag == 0)
								{
									if (object.Equals(item.GetType(), typeof(float)))
									{
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<float, string>>(new PrintfFormat<FSharpFunc<float, string>, Unit, string, string, float>("%ff")).Invoke((float)item);
									}
								}
								if (ieeeFormat.Tag == 1)
								{
									if (object.Equals(item.GetType(), typeof(double)))
									{
										return PrintfModule.PrintFormatToStringThen<FSharpFunc<double, string>>(new PrintfFormat<FSharpFunc<double, string>, Unit, string, string, double>("%ff")).Invoke((double)item);
									}
								}
								// Reached for a tag other than 0 or 1, or when the boxed type does
								// not match the tag, such as a double stored for a tag-0 type.
								return "unknown_float_ieee_constant";
							}
							return "float_from unknown_constant";
						}
						return "float_from null::nullable(float)";
					}
					if (!(irType.TryArray == null))
					{
						// At most five elements are rendered. An 8-element array gives count 5 and
						// truncated true; a 3-element array gives count 3 and truncated false.
						int length = irType.Array.Length;
						int count;
						if (5 < length)
						{
							count = 5;
						}
						else
						{
							count = length;
						}
						bool truncated = irType.Array.Length > count;
						Constructs.IRContext irContext = irType.irContext;
						// Indices reach the element helper as a signed 32-bit IR integer type
						// built in the array type's own context.
						Constructs.IRType indexType = new Constructs.IRIntegerType(irContext, 32, true);
						Constructs.IRType elementType = irType.Array.ElementType;
						// count comes from the array length, so this throws only if that length is
						// negative.
						if (count < 0)
						{
							throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
						}
						string[] elements = new string[count];
						int index = 0;
						// Elements 0 through count-1 are formatted in order. A zero-length array
						// never enters the loop and joins to an empty string.
						while (index <= count - 1)
						{
							elements[index] = Constructs.strArrayElementConstantLLVM(this, llvmValue, indexType, elementType, index);
							index = index + 1;
						}
						// A cut-off array is labelled array_view, so the reader can tell that
						// elements past the fifth were dropped; a complete one is labelled array.
						if (truncated)
						{
							FSharpFunc<string, string> viewFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%A :> array_view<_>"));
							IEnumerable<string> viewElements = elements;
							return viewFormat.Invoke(string.Join(" , ", SeqModule.ToArray<string>(viewElements)));
						}
						FSharpFunc<string, string> arrayFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%A :> array<_>"));
						IEnumerable<string> arrayElements = elements;
						return arrayFormat.Invoke(string.Join(" , ", SeqModule.ToArray<string>(arrayElements)));
					}
					if (!(irType.TryStruct == null))
					{
						Constructs.IRContext structContext = irType.irContext;
						// As with arrays, field positions reach the field helper with a signed
						// 32-bit IR integer type from the struct's context.
						Constructs.IRType fieldIndexType = new Constructs.IRIntegerType(structContext, 32, true);
						Constructs.IRStructFieldInfo[] fieldInfos = irType.Struct.FieldInfos;
						if (fieldInfos != null)
						{
							int fieldCount = fieldInfos.Length;
							string[] fields = new string[fieldCount];
							int fieldIndex = 0;
							// Every field is rendered, with no cap as in the array branch, and the
							// results are joined with " , " in field-info order.
							while (fieldIndex <= fieldCount - 1)
							{
								fields[fieldIndex] = Constructs.FormatIndexedFieldName(this, llvmValue, fieldIndexType, fieldInfos[fieldIndex]);
								fieldIndex = fieldIndex + 1;
							}
							FSharpFunc<string, string> structFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%A"));
							IEnumerable<string> structFields = fields;
							return structFormat.Invoke(string.Join(" , ", SeqModule.ToArray<string>(structFields)));
						}
						// A struct type whose field info array is null cannot be rendered and
						// raises ArgumentNullException.
						throw new ArgumentNullException("value");
					}
					// Any type that matches none of the checks above falls back to this marker.
					return "const_unknown";
				}
				throw new Exception("invalid constant");
			}
		}
		/// <summary>
		/// Wraps a string-to-string function and forwards each call unchanged.
		/// CurriedStringPairFormatter returns it as the second stage of a two-string function.
		/// </summary>
		[Serializable]
		internal class StringPassThrough : FSharpFunc<string, string>
		{
			/// <summary>
			/// Set once by the constructor and only read by Invoke.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> InnerFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringPassThrough(FSharpFunc<string, string> innerFunction)
			{
				this.InnerFunction = innerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string value)
			{
				return this.InnerFunction.Invoke(value);
			}
		}
		/// <summary>
		/// Takes two strings in curried form: applying the first runs the outer function and wraps
		/// the resulting one-argument function in a StringPassThrough.
		/// </summary>
		[Serializable]
		internal class CurriedStringPairFormatter : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> OuterFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedStringPairFormatter(FSharpFunc<string, FSharpFunc<string, string>> outerFunction)
			{
				this.OuterFunction = outerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string value)
			{
				// A new wrapper is made on each call, so a partly applied result can be kept and
				// invoked later with the second string.
				return new Constructs.StringPassThrough(this.OuterFunction.Invoke(value));
			}
		}
		/// <summary>
		/// Has the same forwarding shape as StringPassThrough and is produced by
		/// CurriedStringForwarder.
		/// </summary>
		[Serializable]
		internal class StringForwarder : FSharpFunc<string, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> InnerFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringForwarder(FSharpFunc<string, string> innerFunction)
			{
				this.InnerFunction = innerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string value)
			{
				return this.InnerFunction.Invoke(value);
			}
		}
		/// <summary>
		/// A curried string function whose second stage is wrapped in a StringForwarder once the
		/// first argument is applied.
		/// </summary>
		[Serializable]
		internal class CurriedStringForwarder : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> OuterFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedStringForwarder(FSharpFunc<string, FSharpFunc<string, string>> outerFunction)
			{
				this.OuterFunction = outerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string value)
			{
				return new Constructs.StringForwarder(this.OuterFunction.Invoke(value));
			}
		}
		/// <summary>
		/// Forwards an IRType to the wrapped function. CurriedIRTypeStringFunction builds it after
		/// its string argument is applied.
		/// </summary>
		[Serializable]
		internal class IRTypeStringForwarder : FSharpFunc<Constructs.IRType, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRType, string> InnerFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal IRTypeStringForwarder(FSharpFunc<Constructs.IRType, string> innerFunction)
			{
				this.InnerFunction = innerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(Constructs.IRType value)
			{
				return this.InnerFunction.Invoke(value);
			}
		}
		/// <summary>
		/// Applying a string runs the outer function and wraps the result, so the IRType can be
		/// supplied next.
		/// </summary>
		[Serializable]
		internal class CurriedIRTypeStringFunction : FSharpFunc<string, FSharpFunc<Constructs.IRType, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<Constructs.IRType, string>> OuterFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedIRTypeStringFunction(FSharpFunc<string, FSharpFunc<Constructs.IRType, string>> outerFunction)
			{
				this.OuterFunction = outerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<Constructs.IRType, string> Invoke(string value)
			{
				return new Constructs.IRTypeStringForwarder(this.OuterFunction.Invoke(value));
			}
		}
		/// <summary>
		/// Reads a Lazy&lt;IntPtr&gt;, which runs its factory on first access and returns the
		/// cached pointer after that.
		/// </summary>
		[Serializable]
		internal class LazyPointerValue : FSharpFunc<Lazy<IntPtr>, IntPtr>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LazyPointerValue()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override IntPtr Invoke(Lazy<IntPtr> llvm)
			{
				return llvm.Value;
			}
		}
		/// <summary>
		/// Always throws an Exception with the given message, so it never produces its IntPtr
		/// result. It can stand wherever a pointer-returning function of a string is expected.
		/// </summary>
		[Serializable]
		internal class ThrowingPointerFunction : FSharpFunc<string, IntPtr>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ThrowingPointerFunction()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override IntPtr Invoke(string message)
			{
				throw new Exception(message);
			}
		}
		/// <summary>
		/// Always throws with the message, so it can fill a slot that expects a string-to-IRType
		/// function.
		/// </summary>
		[Serializable]
		internal class ThrowingIRTypeFunction : FSharpFunc<string, Constructs.IRType>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ThrowingIRTypeFunction()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Constructs.IRType Invoke(string message)
			{
				throw new Exception(message);
			}
		}
		/// <summary>
		/// Always throws with the message in place of returning an IRLambdaValue.
		/// </summary>
		[Serializable]
		internal class ErrorFormatLambda : FSharpFunc<string, Constructs.IRLambdaValue>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ErrorFormatLambda()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Constructs.IRLambdaValue Invoke(string message)
			{
				throw new Exception(message);
			}
		}
		/// <summary>
		/// Always throws with the message in place of returning an IRReferenceValue.
		/// </summary>
		[Serializable]
		internal class ErrorFormatReference : FSharpFunc<string, Constructs.IRReferenceValue>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ErrorFormatReference()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Constructs.IRReferenceValue Invoke(string message)
			{
				throw new Exception(message);
			}
		}
		/// <summary>
		/// Always throws with the message, so its bool result is never produced.
		/// </summary>
		[Serializable]
		internal class ErrorFormatType : FSharpFunc<string, bool>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ErrorFormatType()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Invoke(string message)
			{
				throw new Exception(message);
			}
		}
		/// <summary>
		/// Fails through F# failwith, which also raises an Exception carrying the message, rather
		/// than building the exception itself.
		/// </summary>
		[Serializable]
		internal class ErrorFormatLlvm : FSharpFunc<string, bool>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ErrorFormatLlvm()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Invoke(string message)
			{
				return Operators.FailWith<bool>(message);
			}
		}
		/// <summary>
		/// Forwards an IRValueProperties argument to the wrapped function.
		/// CurriedPropertiesStringFunction creates it.
		/// </summary>
		[Serializable]
		internal class PropertiesStringForwarder : FSharpFunc<Constructs.IRValueProperties, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRValueProperties, string> InnerFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PropertiesStringForwarder(FSharpFunc<Constructs.IRValueProperties, string> innerFunction)
			{
				this.InnerFunction = innerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(Constructs.IRValueProperties value)
			{
				return this.InnerFunction.Invoke(value);
			}
		}
		/// <summary>
		/// Applying a string runs the outer function and wraps the result, so the properties can be
		/// supplied as the second argument.
		/// </summary>
		[Serializable]
		internal class CurriedPropertiesStringFunction : FSharpFunc<string, FSharpFunc<Constructs.IRValueProperties, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<Constructs.IRValueProperties, string>> OuterFunction;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedPropertiesStringFunction(FSharpFunc<string, FSharpFunc<Constructs.IRValueProperties, string>> outerFunction)
			{
				this.OuterFunction = outerFunction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<Constructs.IRValueProperties, string> Invoke(string value)
			{
				return new Constructs.PropertiesStringForwarder(this.OuterFunction.Invoke(value));
			}
		}
	}
}
