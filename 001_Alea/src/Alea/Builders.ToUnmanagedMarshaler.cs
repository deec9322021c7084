/*
 * Writes managed values into unmanaged memory at a given pointer, each method handling one kind of
 * value against the IR type that describes its native layout. Every method takes the same curried
 * marshal function, context, IR type, value and pointer, and returns Some of unit once it has
 * handled the value, or null, the F# None, when the pair is not its kind. Composite values are
 * taken apart by reflection and their parts go back through marshal, or through the struct or
 * union IR type's own MarshalToUnmanaged, so nested values are written recursively. Custom
 * builders registered under the Array type are consulted only for managed arrays whose IR type is
 * a struct.
 */
namespace Alea
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using static Alea.Constructs;
	using Microsoft.FSharp.Collections;
	using Microsoft.FSharp.Core;

	public static partial class Builders
	{
		public sealed partial class ToUnmanagedMarshaler
		{
			/// <summary>
			/// Tests for a struct, an enum, a fixed-size array and an array typed as an IR struct,
			/// in that order; the first match decides the result. value must not be null, since its
			/// runtime type is read first.
			/// </summary>
			internal FSharpOption<Unit> MarshalValue(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> marshal, ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr pointer)
			{
				Type type = value.GetType();

				// For a simple value type the IR type must be a struct; for any other type the
				// outcome is a flag read from embedded data.
				bool isStruct = Licensing.PlatformInterop.ReflectionUtil.IsSimpleValueType(type)
					? irType.TryStruct != null
					: Licensing.EmbeddedData.ReadInt32(117079) != 0;
				if (isStruct)
				{
					// A blittable struct is copied whole by Marshal.StructureToPtr, whose third
					// argument, the flag for freeing an old structure at the pointer, comes from
					// embedded data.
					if (Licensing.PlatformInterop.ReflectionUtil.IsBlittable(type))
					{
						System.Runtime.InteropServices.Marshal.StructureToPtr(value, pointer, Licensing.EmbeddedData.ReadInt32(117083) != 0);
					}
					else
					{
						// A struct that is not blittable is read field by field, in the IR field
						// order, so fieldValues lines up by index with FieldInfos when the IR
						// struct writes it.
						IRStructFieldInfo[] fieldInfos = irType.Struct.FieldInfos;
						if (fieldInfos == null)
						{
							throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
						}
						object[] fieldValues = new object[fieldInfos.Length];
						int index = Licensing.EmbeddedData.ReadInt32(117087);
						int last = fieldInfos.Length - Licensing.EmbeddedData.ReadInt32(117091);
						// The start, bound and step come from embedded data; the guard keeps the
						// do-while from running when the bound lies below the start.
						if (last >= index)
						{
							do
							{
								IRStructFieldInfo fieldInfo = fieldInfos[index];
								// A name2 that matches no field of the type makes GetField return
								// null, and this line then throws.
								fieldValues[index] = type.GetField(fieldInfo.name2, Licensing.PlatformInterop.ReflectionUtil.BindingFlag).GetValue(value);
								index += Licensing.EmbeddedData.ReadInt32(117095);
							}
							while (index != last + Licensing.EmbeddedData.ReadInt32(117099));
						}
						// The IR struct gets marshal as well, so it can send each field value on
						// with that field's IR type.
						irType.Struct.MarshalToUnmanaged(context, fieldValues, pointer, marshal);
					}
					return FSharpOption<Unit>.Some(null);
				}

				if (type.IsEnum)
				{
					// An enum is written as an integer only when its IR type is one; the null last
					// argument is passed as it stands.
					if (irType.TryInteger != null)
					{
						return Builders.MarshalIntegerToUnmanaged(marshal, context, value, pointer, irType, null);
					}
					return null;
				}

				// The two flags chain: an array counts as fixed-size only if its IR type is an
				// array and its rank equals a value from embedded data.
				bool isIRArray = type.IsArray
					? irType.TryArray != null
					: Licensing.EmbeddedData.ReadInt32(117103) != 0;
				bool isFixedArray = isIRArray
					? Licensing.PlatformInterop.ReflectionUtil.GetArrayRank(value) == Licensing.EmbeddedData.ReadInt32(117107)
					: Licensing.EmbeddedData.ReadInt32(117111) != 0;
				if (isFixedArray)
				{
					// The element count is read through a property getter named from the string
					// pool and must equal the IR array length; for example 10 managed elements
					// against an IR length of 8 throws.
					int length = (int)type.GetProperty(Licensing.StringPool.ReadString(61819)).GetGetMethod().Invoke(value, new object[Licensing.EmbeddedData.ReadInt32(117115)]);
					IRType elementType = irType.Array.ElementType;
					if (length != irType.Array.Length)
					{
						throw new Exception(Licensing.StringPool.ReadString(75152));
					}

					Type[] getterParameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(117119)];
					getterParameterTypes[Licensing.EmbeddedData.ReadInt32(117123)] = typeof(int);
					// The element getter is looked up by a pooled name with an int parameter, so
					// it is called once per index instead of casting the array.
					MethodInfo elementGetter = type.GetMethod(Licensing.StringPool.ReadString(75243), getterParameterTypes);

					int index = Licensing.EmbeddedData.ReadInt32(117127);
					int last = length - Licensing.EmbeddedData.ReadInt32(117131);
					if (last >= index)
					{
						do
						{
							// Elements sit back to back: with an element size of 4 bytes, index 3
							// is written at pointer plus 12.
							IntPtr elementPointer = pointer + index * elementType.SizeInfo.size;
							object[] arguments = new object[Licensing.EmbeddedData.ReadInt32(117135)];
							arguments[Licensing.EmbeddedData.ReadInt32(117139)] = index;
							object element = elementGetter.Invoke(value, arguments);
							// Each element goes back through marshal with the element IR type, so
							// nested arrays or structs are handled by whichever method matches
							// them.
							FSharpFunc<ToUnmanagedMarshalContext, IRType>.InvokeFast<object, IntPtr, Unit>(marshal, context, elementType, element, elementPointer);
							index += Licensing.EmbeddedData.ReadInt32(117143);
						}
						while (index != last + Licensing.EmbeddedData.ReadInt32(117147));
					}
					return FSharpOption<Unit>.Some(null);
				}

				bool isStructArray = type.IsArray
					? irType.TryStruct != null
					: Licensing.EmbeddedData.ReadInt32(117151) != 0;
				if (isStructArray)
				{
					Type key = typeof(Array);
					// The builder table is reached through the self reference cell, which
					// CheckThis validates before use.
					ToUnmanagedMarshaler self = LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents);
					if (self.customBuilders.ContainsKey(key))
					{
						// TryPick applies the matcher to each custom builder registered under
						// Array in list order and returns the first Some, or None when no builder
						// handles the value.
						return ListModule.TryPick<ICustomToUnmanagedMarshaler, Unit>(
							new CustomBuilderMatcher(context, irType, value, pointer),
							LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).customBuilders[key]);
					}
					return null;
				}
				return null;
			}

			/// <summary>
			/// Marshals the object a delegate closes over in place of the delegate itself.
			/// </summary>
			internal FSharpOption<Unit> MarshalDelegateTarget(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> marshal, ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr pointer)
			{
				Delegate callback = value as Delegate;
				if (callback == null)
				{
					return null;
				}
				// With a struct IR type the target is written at pointer with that same IR type; a
				// delegate with no target, or any IR type that is not a struct, still gives Some
				// while writing nothing.
				if (irType.TryStruct != null)
				{
					object target = callback.Target;
					if (target != null)
					{
						return FSharpOption<Unit>.Some(FSharpFunc<ToUnmanagedMarshalContext, IRType>.InvokeFast<object, IntPtr, Unit>(marshal, context, irType, target, pointer));
					}
					return FSharpOption<Unit>.Some(null);
				}
				return FSharpOption<Unit>.Some(null);
			}

			/// <summary>
			/// Writes a closure object field by field into its IR struct layout; what counts as a
			/// closure is set by the test below.
			/// </summary>
			internal FSharpOption<Unit> MarshalDelegateStruct(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> marshal, ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr pointer)
			{
				Type type = value.GetType();
				// For a reference type, whether its base type is assignable to MulticastDelegate
				// is compared with a value from embedded data; value types take a stored flag.
				bool isClosureClass = !type.IsValueType
					? (typeof(MulticastDelegate).IsAssignableFrom(type.BaseType) ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117155)
					: Licensing.EmbeddedData.ReadInt32(117159) != 0;
				if (!isClosureClass)
				{
					return null;
				}
				if (irType.TryStruct != null)
				{
					IRStructFieldInfo[] fieldInfos = irType.Struct.FieldInfos;
					if (fieldInfos == null)
					{
						throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
					}
					object[] fieldValues = new object[fieldInfos.Length];
					int index = Licensing.EmbeddedData.ReadInt32(117163);
					int last = fieldInfos.Length - Licensing.EmbeddedData.ReadInt32(117167);
					if (last >= index)
					{
						do
						{
							IRStructFieldInfo fieldInfo = fieldInfos[index];
							// The binding flags here come from embedded data rather than from
							// ReflectionUtil.BindingFlag as in MarshalValue.
							fieldValues[index] = type.GetField(fieldInfo.name2, (BindingFlags)Licensing.EmbeddedData.ReadInt32(117171)).GetValue(value);
							index += Licensing.EmbeddedData.ReadInt32(117175);
						}
						while (index != last + Licensing.EmbeddedData.ReadInt32(117179));
					}
					irType.Struct.MarshalToUnmanaged(context, fieldValues, pointer, marshal);
					return FSharpOption<Unit>.Some(null);
				}
				// A closure whose IR type is not a struct is reported as handled without anything
				// being written.
				return FSharpOption<Unit>.Some(null);
			}

		    /// <summary>
		    /// Writes a primitive value at pointer in its native size: booleans, integers of every width,
		    /// characters, floating-point numbers and native pointers. Floating-point values are written
		    /// by their bits. Enums are not handled here: MarshalValue turns them into their underlying
		    /// integer first, which then comes back to this step. Any other value yields None.
		    /// </summary>
		    internal FSharpOption<Unit> TryMarshalPrimitive(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> marshal, ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr pointer)
		    {
		    	switch (value)
		    	{
		    		case bool b:
		    			// A boolean takes the size of its IR type: one byte, or a 32-bit word.
		    			if (irType.SizeInfo.size == 1)
		    				System.Runtime.InteropServices.Marshal.WriteByte(pointer, b ? (byte)1 : (byte)0);
		    			else
		    				System.Runtime.InteropServices.Marshal.WriteInt32(pointer, b ? 1 : 0);
		    			break;
		    		// Unsigned and signed types of one width write the same bytes; unchecked casts
		    		// keep the bit pattern, so ushort 65535 becomes short -1, stored as 0xFFFF.
		    		case sbyte v: System.Runtime.InteropServices.Marshal.WriteByte(pointer, unchecked((byte)v)); break;
		    		case byte v: System.Runtime.InteropServices.Marshal.WriteByte(pointer, v); break;
		    		case short v: System.Runtime.InteropServices.Marshal.WriteInt16(pointer, v); break;
		    		case ushort v: System.Runtime.InteropServices.Marshal.WriteInt16(pointer, unchecked((short)v)); break;
		    		// A char is stored as its 16-bit UTF-16 code unit.
		    		case char v: System.Runtime.InteropServices.Marshal.WriteInt16(pointer, unchecked((short)v)); break;
		    		case int v: System.Runtime.InteropServices.Marshal.WriteInt32(pointer, v); break;
		    		case uint v: System.Runtime.InteropServices.Marshal.WriteInt32(pointer, unchecked((int)v)); break;
		    		case long v: System.Runtime.InteropServices.Marshal.WriteInt64(pointer, v); break;
		    		case ulong v: System.Runtime.InteropServices.Marshal.WriteInt64(pointer, unchecked((long)v)); break;
		    		// GetBytes and ToInt32 reinterpret the float's four bytes as an int without
		    		// conversion, so 1.0f is stored as 0x3F800000.
		    		case float v: System.Runtime.InteropServices.Marshal.WriteInt32(pointer, BitConverter.ToInt32(BitConverter.GetBytes(v), 0)); break;
		    		case double v: System.Runtime.InteropServices.Marshal.WriteInt64(pointer, BitConverter.DoubleToInt64Bits(v)); break;
		    		case IntPtr v: System.Runtime.InteropServices.Marshal.WriteIntPtr(pointer, v); break;
		    		case UIntPtr v: System.Runtime.InteropServices.Marshal.WriteIntPtr(pointer, unchecked((IntPtr)(long)v.ToUInt64())); break;
		    		default: return null;
		    	}
		    	return FSharpOption<Unit>.Some(null);
		    }

		    /// <summary>
		    /// An F# union value whose IR type is a discriminated union is written by that type, which
		    /// lays out the tag and the fields of the case by its storage scheme and sends each field back
		    /// through marshal. Any other pair yields None.
		    /// </summary>
		    internal FSharpOption<Unit> TryMarshalUnion(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> marshal, ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr pointer)
		    {
		    	FSharpOption<IRDiscriminatedUnionType> unionType = irType.TryDiscriminatedUnion;
		    	// Passing null for the binding flags option makes IsUnion use its default, so a
		    	// value counts only if its type is a union by that default test.
		    	if (unionType == null || !Microsoft.FSharp.Reflection.FSharpType.IsUnion(value.GetType(), null))
		    	{
		    		return null;
		    	}
		    	unionType.Value.MarshalToUnmanaged(context, value, pointer, marshal);
		    	return FSharpOption<Unit>.Some(null);
		    }
		}
	}
}
