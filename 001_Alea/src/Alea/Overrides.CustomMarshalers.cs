/*
 * Supplies per-primitive marshalers that move scalar values between managed and unmanaged memory,
 * exposed to F# as module values. CustomOfUnmanagedMarshaler and CustomToUnmanagedMarshaler each
 * publish a set of Type/marshaler pairs and an F# list of pairs, all forwarded from
 * Licensing.BuilderRegistry2 on every get, so no state lives here. The nested sealed classes do
 * the unmanaged-to-managed reads: each dereferences the incoming pointer as one fixed primitive,
 * wraps the value with OfUnmanagedMarshalResult.NewMarshaledNewObject and returns Some. Every one
 * of them ignores its context, IR type and Type arguments, so picking the right class for a type
 * is up to the caller.
 */
using System;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Tasks = System.Threading.Tasks;

namespace Alea{
	using static Alea.Builders;
	using static Alea.Constructs;

	[CompilationMapping(SourceConstructFlags.Module)]
	[AutoOpen]
	public static partial class Overrides{

		/// <summary>
		/// F# sees this static class as a module (CompilationMapping Module) and its properties as
		/// module values; this module holds the unmanaged-to-managed direction, each entry a Type
		/// paired with an ICustomOfUnmanagedMarshaler.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Module)]
		public static class CustomOfUnmanagedMarshaler{

			/// <summary>
			/// Each getter here forwards to the UnmarshalerPair field of Licensing.BuilderRegistry2
			/// with the same position, Bool reading UnmarshalerPair1 through Double reading
			/// UnmarshalerPair13; nothing is cached or built, so whatever the registry holds at the
			/// time of the read, null included, is what callers get.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> Bool{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair1;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> SInt8{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair2;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> UInt8{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair3;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> SInt16{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair4;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> UInt16{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair5;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> SInt32{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair6;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> UInt32{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair7;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> SInt64{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair8;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> UInt64{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair9;
				}
			}

			/// <summary>
			/// SIntPtr and UIntPtr cover native-width integers, whose size is 4 bytes in a 32-bit
			/// process and 8 in a 64-bit one.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> SIntPtr{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair10;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> UIntPtr{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair11;
				}
			}

			/// <summary>
			/// The two floating-point pairs close the primitive set; Single reads UnmarshalerPair12
			/// and Double reads UnmarshalerPair13.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> Single{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair12;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomOfUnmanagedMarshaler> Double{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPair13;
				}
			}

			/// <summary>
			/// Gives the pairs as an immutable F# list for callers that iterate or search them; its
			/// contents and order are whatever the registry built, and nothing here adds the
			/// properties above to it.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static FSharpList<Tuple<Type,ICustomOfUnmanagedMarshaler>> marshalers{
				get {
					return Licensing.BuilderRegistry2.UnmarshalerPairList;
				}
			}

			/// <summary>
			/// Turns a single byte, not a 4-byte value, into a bool; the Closure mapping marks it
			/// as an F# closure object and it carries no fields of its own.
			/// </summary>
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class BoolMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// The byte is widened to int and compared with the Int32 that
				/// Licensing.EmbeddedData.ReadInt32(68671) returns, read again on every call; the
				/// result is true only on an exact match, so every other byte value gives false.
				/// The pointer is dereferenced directly, so a zero or invalid pointer fails at the
				/// read rather than producing None.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					var value = *((byte*)p);
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(value == Licensing.EmbeddedData.ReadInt32(68671)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class SByteMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reading the byte as sbyte keeps the sign: a stored 0xFF yields -1 here, while
				/// ByteMarshaler yields 255 from the same memory.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((sbyte*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class ByteMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads exactly one byte and keeps it typed as byte, range 0 to 255, so the result
				/// is never a widened int.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((byte*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class Int16Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads two bytes in the machine's native byte order; on a little-endian machine
				/// the bytes 0x34 0x12 give 0x1234, which is 4660.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((short*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class UInt16Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// The same two bytes as Int16Marshaler read unsigned: 0xFF 0xFF gives 65535 here
				/// and -1 there.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((ushort*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class Int32Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads four bytes in native order as a signed value, so 0xFF 0xFF 0xFF 0xFF gives
				/// -1; the pointer must address at least four readable bytes.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((int*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class UInt32Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Unsigned view of the same four bytes: all-ones gives 4294967295 instead of -1.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((uint*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class Int64Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads eight bytes as a signed value; the pointer must address at least eight
				/// readable bytes, and all-ones gives -1.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((long*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class UInt64Marshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Unsigned view of eight bytes: all-ones gives 18446744073709551615.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(*((ulong*)p)));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class IntPtrMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads one pointer-sized word through void**, 4 bytes in a 32-bit process and 8
				/// in a 64-bit one, and returns that stored address itself; the memory the address
				/// points to is never touched.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject((IntPtr)(*((void**)p))));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class UIntPtrMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Same pointer-sized read as IntPtrMarshaler but typed unsigned, so in a 32-bit
				/// process the word 0xFFFFFFFF gives 4294967295 rather than -1.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject((UIntPtr)(*((void**)p))));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class SingleMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// The float cast changes nothing; the four bytes are taken as an IEEE 754 single,
				/// so the bit pattern 0x3F800000 gives 1.0f and NaN patterns come through as NaN.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject((float)(*((float*)p))));
				}
			}
			[Serializable]
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			[CompilationMapping(SourceConstructFlags.Closure)]
			[SpecialName]
			internal sealed class DoubleMarshaler:ICustomOfUnmanagedMarshaler{

				/// <summary>
				/// Reads eight bytes as an IEEE 754 double, so the bit pattern 0x3FF0000000000000
				/// gives 1.0; the double cast is a no-op.
				/// </summary>
				unsafe FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context , IRType irType , Type type , IntPtr pointer){
					var p = pointer;
					return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject((double)(*((double*)p))));
				}
			}
		}

		[CompilationMapping(SourceConstructFlags.Module)]
		public static partial class CustomToUnmanagedMarshaler{

			/// <summary>
			/// Mirror of the module above for the managed-to-unmanaged direction: each getter
			/// forwards a Type paired with an ICustomToUnmanagedMarshaler, Bool reading
			/// MarshalerPair1 through Double reading MarshalerPair13, in the same primitive order
			/// as the UnmarshalerPair getters.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Bool{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair1;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> SInt8{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair2;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> UInt8{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair3;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> SInt16{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair4;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> UInt16{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair5;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> SInt32{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair6;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> UInt32{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair7;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> SInt64{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair8;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> UInt64{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair9;
				}
			}

			/// <summary>
			/// Native-width integers again, SIntPtr from MarshalerPair10 and UIntPtr from
			/// MarshalerPair11.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> SIntPtr{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair10;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> UIntPtr{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair11;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Single{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair12;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Double{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair13;
				}
			}


			/// <summary>
			/// A bare marshaler with no Type attached, unlike the pairs around it, read from the
			/// registry's Marshaler field on each access.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static ICustomToUnmanagedMarshaler TupleMarshaler{
				get {
					return Licensing.BuilderRegistry2.Marshaler;
				}
			}

			/// <summary>
			/// The number in each tuple name runs with the registry index: Tuple1 reads
			/// MarshalerPair14 and Tuple1Type reads ManagedType19, up to Tuple8 with
			/// MarshalerPair21 and ManagedType26.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple1{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair14;
				}
			}

			/// <summary>
			/// Internal, so only code in this assembly sees the bare Type; it comes from a separate
			/// registry field, and nothing here ties it to the Type inside the Tuple1 pair.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple1Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType19;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple2{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair15;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple2Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType20;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple3{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair16;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple3Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType21;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple4{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair17;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple4Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType22;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple5{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair18;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple5Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType23;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple6{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair19;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple6Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType24;
				}
			}
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple7{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair20;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple7Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType25;
				}
			}
			/// <summary>
			/// Last of the tuple pairs, read from MarshalerPair21; its internal Tuple8Type
			/// companion reads ManagedType26.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static Tuple<Type,ICustomToUnmanagedMarshaler> Tuple8{
				get {
					return Licensing.BuilderRegistry2.MarshalerPair21;
				}
			}

			[CompilationMapping(SourceConstructFlags.Value)]
			internal static Type Tuple8Type{
				get {
					return Licensing.BuilderRegistry2.ManagedType26;
				}
			}
			/// <summary>
			/// F# list of the managed-to-unmanaged pairs from MarshalerPairList; like the list in
			/// the other module, it holds whatever the registry built, and no property here adds to
			/// it.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Value)]
			public static FSharpList<Tuple<Type,ICustomToUnmanagedMarshaler>> marshalers{
				get { 
					return Licensing.BuilderRegistry2.MarshalerPairList;
				}
			}
		}
	}
}
