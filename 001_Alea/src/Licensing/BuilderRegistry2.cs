/*
 * Builds, in one static constructor, the tables that pair CLR types, methods and properties with
 * the builders and marshalers that handle them. Six groups are filled in a fixed sequence: type
 * builders, constant builders, call builders, property-get builders, to-unmanaged marshalers and
 * of-unmanaged marshalers. Each group first assigns individual Tuple fields keyed by a Type,
 * MethodInfo or PropertyInfo, then assembles an immutable FSharpList from named static members of
 * the matching builder class. Method and property keys come from reflection, with names read from
 * StringPool and parameter-array lengths, slot indices and flags read from EmbeddedData. Any
 * exception thrown along the way surfaces as a TypeInitializationException on every later access
 * to the class.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using static Alea.Builders;
using static Alea.Overrides;

namespace Licensing
{
    static partial class BuilderRegistry2
    {
        // Written by the Overrides module before its first use, which runs the static constructor.
        internal static int RegistryVersion;

        // The values the static constructor sets, read through the Overrides properties.
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair1;
        /// <summary>
        /// TypeBuilderPair2 to TypeBuilderPair16 each pair one exact primitive, pointer-sized or
        /// string Type with a builder created for it alone, so a match needs the very same Type
        /// object; typeof(int) and typeof(uint) are distinct keys even though both are 32 bits
        /// wide.
        /// </summary>
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair2;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair3;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair4;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair5;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair6;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair7;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair8;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair9;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair10;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair11;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair12;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair13;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair14;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair15;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair16;
        /// <summary>
        /// Holds a closed FSharpRef instantiation with object as its argument; as a Type object it
        /// differs from the open definition that may be stored in TypeBuilderPair17, so the two
        /// compare equal only after GetGenericTypeDefinition is applied to this one.
        /// </summary>
        internal static Type ManagedType1;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair17;
        internal static Type ManagedType2;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair18;
        /// <summary>
        /// A single StructTypeBuilder instance stored with no Type key beside it, so nothing in
        /// this class decides which types it applies to.
        /// </summary>
        internal static ICustomTypeBuilder TypeBuilder;
        internal static Type ManagedType3;
        /// <summary>
        /// TypeBuilderPair19 to TypeBuilderPair26 cover tuple arities one through eight and all
        /// hold the same CustomTypeBuilders.TupleBuilder object, so any state that builder keeps is
        /// shared across every tuple width.
        /// </summary>
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair19;
        internal static Type ManagedType4;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair20;
        internal static Type ManagedType5;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair21;
        internal static Type ManagedType6;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair22;
        internal static Type ManagedType7;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair23;
        internal static Type ManagedType8;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair24;
        internal static Type ManagedType9;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair25;
        internal static Type ManagedType10;
        internal static Tuple<Type, ICustomTypeBuilder> TypeBuilderPair26;
        /// <summary>
        /// An FSharpList is immutable, so once the static constructor assigns it the entries cannot
        /// change in place; only assigning a new list to the field would replace them.
        /// </summary>
        internal static FSharpList<Tuple<Type, ICustomTypeBuilder>> TypeBuilderPairList;
        /// <summary>
        /// Each constant pair holds one Type key and one ICustomConstantBuilder; pairs 1 to 13 are
        /// exact scalar, unit or string types, and pairs 14 to 21 are tuple definitions for arities
        /// one to eight.
        /// </summary>
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair1;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair2;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair3;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair4;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair5;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair6;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair7;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair8;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair9;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair10;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair11;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair12;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair13;
        /// <summary>
        /// A StructTupleConstantBuilder kept with no key, assigned just before the tuple constant
        /// pairs are built.
        /// </summary>
        internal static ICustomConstantBuilder ConstantBuilder;
        /// <summary>
        /// ManagedType11 to ManagedType18 hold closed System.Tuple types of arity one to eight with
        /// object for every argument, mirroring ManagedType3 to ManagedType10 of the type group.
        /// </summary>
        internal static Type ManagedType11;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair14;
        internal static Type ManagedType12;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair15;
        internal static Type ManagedType13;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair16;
        internal static Type ManagedType14;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair17;
        internal static Type ManagedType15;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair18;
        internal static Type ManagedType16;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair19;
        internal static Type ManagedType17;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair20;
        internal static Type ManagedType18;
        internal static Tuple<Type, ICustomConstantBuilder> ConstantBuilderPair21;
        internal static FSharpList<Tuple<Type, ICustomConstantBuilder>> ConstantBuilderPairList;
        /// <summary>
        /// Pairs 1 to 6, 8 to 72, 75, 76, 89 and 90 store open generic method definitions, so a
        /// call to a closed instantiation matches one of them only after its MethodInfo is reduced
        /// with GetGenericMethodDefinition; the remaining pairs store the method exactly as
        /// reflection returned it.
        /// </summary>
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair1;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair2;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair3;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair4;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair5;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair6;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair7;
        /// <summary>
        /// A FirstUnaryTypedBuilder stored without a method key, assigned between CallBuilderPair7
        /// and CallBuilderPair8.
        /// </summary>
        internal static ICustomCallBuilder CallBuilder;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair8;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair9;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair10;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair11;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair12;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair13;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair14;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair15;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair16;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair17;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair18;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair19;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair20;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair21;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair22;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair23;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair24;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair25;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair26;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair27;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair28;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair29;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair30;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair31;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair32;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair33;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair34;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair35;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair36;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair37;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair38;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair39;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair40;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair41;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair42;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair43;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair44;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair45;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair46;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair47;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair48;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair49;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair50;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair51;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair52;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair53;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair54;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair55;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair56;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair57;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair58;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair59;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair60;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair61;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair62;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair63;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair64;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair65;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair66;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair67;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair68;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair69;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair70;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair71;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair72;
        /// <summary>
        /// MethodRef1 to MethodRef4 hold methods of CustomCallBuilders.ArrayPropertyHelper found by
        /// name; the constructor never calls a member on them, so a name with no match leaves null
        /// here rather than throwing.
        /// </summary>
        internal static MethodInfo MethodRef1;
        internal static MethodInfo MethodRef2;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair73;
        internal static MethodInfo MethodRef3;
        internal static MethodInfo MethodRef4;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair74;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair75;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair76;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair77;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair78;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair79;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair80;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair81;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair82;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair83;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair84;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair85;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair86;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair87;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair88;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair89;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair90;
        internal static Regex PatternRegex;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair91;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair92;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair93;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair94;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair95;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair96;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair97;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair98;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair99;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair100;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair101;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair102;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair103;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair104;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair105;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair106;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair107;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair108;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair109;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair110;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair111;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair112;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair113;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair114;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair115;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair116;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair117;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair118;
        internal static Tuple<MethodInfo, ICustomCallBuilder> CallBuilderPair119;
        /// <summary>
        /// Holds call builders keyed by MethodInfo, so lookups depend on reference equality of
        /// reflection objects, which the runtime keeps stable for a given method of a given type.
        /// </summary>
        internal static FSharpList<Tuple<MethodInfo, ICustomCallBuilder>> CallBuilderPairList;
        internal static Tuple<PropertyInfo, ICustomPropertyGetBuilder> PropertyBuilderPair1;
        internal static Tuple<PropertyInfo, ICustomPropertyGetBuilder> PropertyBuilderPair2;
        internal static Tuple<PropertyInfo, ICustomPropertyGetBuilder> PropertyBuilderPair3;
        internal static FSharpList<Tuple<PropertyInfo, ICustomPropertyGetBuilder>> PropertyBuilderPairList;
        /// <summary>
        /// To-unmanaged marshalers: pairs 1 to 13 cover bool, the eight fixed-width integer types,
        /// IntPtr, UIntPtr, float and double, with no string or unit key in this group.
        /// </summary>
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair1;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair2;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair3;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair4;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair5;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair6;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair7;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair8;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair9;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair10;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair11;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair12;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair13;
        /// <summary>
        /// A StructMarshaler kept with no Type key, assigned just before the tuple marshaler pairs.
        /// </summary>
        internal static ICustomToUnmanagedMarshaler Marshaler;
        internal static Type ManagedType19;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair14;
        internal static Type ManagedType20;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair15;
        internal static Type ManagedType21;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair16;
        internal static Type ManagedType22;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair17;
        internal static Type ManagedType23;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair18;
        internal static Type ManagedType24;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair19;
        internal static Type ManagedType25;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair20;
        internal static Type ManagedType26;
        internal static Tuple<Type, ICustomToUnmanagedMarshaler> MarshalerPair21;
        internal static FSharpList<Tuple<Type, ICustomToUnmanagedMarshaler>> MarshalerPairList;
        /// <summary>
        /// Of-unmanaged marshalers cover the same thirteen scalar types as the first thirteen
        /// to-unmanaged pairs, with no tuple or struct entries.
        /// </summary>
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair1;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair2;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair3;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair4;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair5;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair6;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair7;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair8;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair9;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair10;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair11;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair12;
        internal static Tuple<Type, ICustomOfUnmanagedMarshaler> UnmarshalerPair13;
        internal static FSharpList<Tuple<Type, ICustomOfUnmanagedMarshaler>> UnmarshalerPairList;

        /// <summary>
        /// The CLR runs this once, before the first access to any static member, and makes other
        /// threads wait until it finishes. Statements run strictly in sequence with no try/catch,
        /// so the first lookup that throws stops the rest, and every later use of BuilderRegistry2
        /// throws TypeInitializationException. Each list is assembled from the builder classes' own
        /// static members rather than from the pair fields assigned just before it.
        /// </summary>
        static BuilderRegistry2()
        {
            // init CustomTypeBuilder map
            TypeBuilderPair1 = new Tuple<Type, ICustomTypeBuilder>(typeof(Microsoft.FSharp.Core.Unit), new CustomTypeBuilders.VoidTypeBuilder());
            // typeof(void) and typeof(Unit) are separate Type objects, so each needs its own key;
            // a lookup for one never lands on the other's entry.
            TypeBuilderPair2 = new Tuple<Type, ICustomTypeBuilder>(typeof(void), new CustomTypeBuilders.UnitTypeBuilder());
            // Each scalar key from here down to string gets a freshly constructed builder of its
            // own, not a shared instance.
            TypeBuilderPair3 = new Tuple<Type, ICustomTypeBuilder>(typeof(bool), new CustomTypeBuilders.BoolTypeBuilder());
            TypeBuilderPair4 = new Tuple<Type, ICustomTypeBuilder>(typeof(sbyte), new CustomTypeBuilders.Int8TypeBuilder());
            // sbyte and byte get separate keys and separate builders, because the key is the exact
            // Type and signedness is part of it.
            TypeBuilderPair5 = new Tuple<Type, ICustomTypeBuilder>(typeof(byte), new CustomTypeBuilders.UInt8TypeBuilder());
            TypeBuilderPair6 = new Tuple<Type, ICustomTypeBuilder>(typeof(short), new CustomTypeBuilders.Int16TypeBuilder());
            TypeBuilderPair7 = new Tuple<Type, ICustomTypeBuilder>(typeof(ushort), new CustomTypeBuilders.UInt16TypeBuilder());
            TypeBuilderPair8 = new Tuple<Type, ICustomTypeBuilder>(typeof(int), new CustomTypeBuilders.Int32TypeBuilder());
            TypeBuilderPair9 = new Tuple<Type, ICustomTypeBuilder>(typeof(uint), new CustomTypeBuilders.UInt32TypeBuilder());
            TypeBuilderPair10 = new Tuple<Type, ICustomTypeBuilder>(typeof(long), new CustomTypeBuilders.Int64TypeBuilder());
            TypeBuilderPair11 = new Tuple<Type, ICustomTypeBuilder>(typeof(ulong), new CustomTypeBuilders.UInt64TypeBuilder());
            // IntPtr and UIntPtr are keyed apart from long and ulong: their Type objects differ
            // even in a 64-bit process where the sizes coincide.
            TypeBuilderPair12 = new Tuple<Type, ICustomTypeBuilder>(typeof(IntPtr), new CustomTypeBuilders.IntPtrTypeBuilder());
            TypeBuilderPair13 = new Tuple<Type, ICustomTypeBuilder>(typeof(UIntPtr), new CustomTypeBuilders.UIntPtrTypeBuilder());
            // float is System.Single and double is System.Double, two distinct keys with two
            // distinct builders.
            TypeBuilderPair14 = new Tuple<Type, ICustomTypeBuilder>(typeof(float), new CustomTypeBuilders.SingleTypeBuilder());
            TypeBuilderPair15 = new Tuple<Type, ICustomTypeBuilder>(typeof(double), new CustomTypeBuilders.DoubleTypeBuilder());
            // The key is typeof(string) itself, so only the exact string type matches; no other
            // reference type is covered by this pair.
            TypeBuilderPair16 = new Tuple<Type, ICustomTypeBuilder>(typeof(string), new CustomTypeBuilders.StringPointerTypeBuilder());
            ManagedType1 = typeof(Microsoft.FSharp.Core.FSharpRef<object>);
            // GetGenericTypeDefinition throws InvalidOperationException on a non-generic type,
            // hence the IsGenericType test; a generic FSharpRefType such as FSharpRef<int> yields
            // the open FSharpRef<> as the key, while a non-generic one is stored unchanged. The
            // same guard repeats before every generic key below.
            Type fsharpRefDefinition = CustomTypeBuilders.FSharpRefType.IsGenericType ? CustomTypeBuilders.FSharpRefType.GetGenericTypeDefinition() : CustomTypeBuilders.FSharpRefType;
            // With the FSharpRef definition as its key, references of any element type share the
            // one PointerTypeBuilder created here, once the caller reduces them.
            TypeBuilderPair17 = new Tuple<Type, ICustomTypeBuilder>(fsharpRefDefinition, new CustomTypeBuilders.PointerTypeBuilder());
            ManagedType2 = typeof(Microsoft.FSharp.Core.FSharpFunc<object, object>);
            Type fsharpFuncDefinition = CustomTypeBuilders.FSharpFuncType.IsGenericType ? CustomTypeBuilders.FSharpFuncType.GetGenericTypeDefinition() : CustomTypeBuilders.FSharpFuncType;
            // The FSharpFunc key is reduced the same way, so a function of any argument and result
            // types maps to the single LambdaTypeBuilder created on this line.
            TypeBuilderPair18 = new Tuple<Type, ICustomTypeBuilder>(fsharpFuncDefinition, new CustomTypeBuilders.LambdaTypeBuilder());
            TypeBuilder = new CustomTypeBuilders.StructTypeBuilder();
            // ManagedType3 to ManagedType10 take System.Tuple with one to eight object arguments;
            // the arity-eight form puts object in the TRest slot.
            ManagedType3 = typeof(System.Tuple<object>);
            // Example: if CustomTypeBuilders.Tuple1Type were Tuple<int>, IsGenericType is true and
            // Tuple<> is stored, so a later Tuple<double> reduced to its definition reaches this
            // same entry.
            Type tuple1TypeDefinition = CustomTypeBuilders.Tuple1Type.IsGenericType ? CustomTypeBuilders.Tuple1Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple1Type;
            // CustomTypeBuilders.TupleBuilder is read, not constructed, so this pair and the seven
            // after it hold the same builder object.
            TypeBuilderPair19 = new Tuple<Type, ICustomTypeBuilder>(tuple1TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType4 = typeof(System.Tuple<object, object>);
            Type tuple2TypeDefinition = CustomTypeBuilders.Tuple2Type.IsGenericType ? CustomTypeBuilders.Tuple2Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple2Type;
            TypeBuilderPair20 = new Tuple<Type, ICustomTypeBuilder>(tuple2TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType5 = typeof(System.Tuple<object, object, object>);
            // Each arity has its own generic definition: Tuple<,,> with three parameters is a
            // different Type from Tuple<,> with two, which is why eight keys are needed for one
            // shared builder.
            Type tuple3TypeDefinition = CustomTypeBuilders.Tuple3Type.IsGenericType ? CustomTypeBuilders.Tuple3Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple3Type;
            TypeBuilderPair21 = new Tuple<Type, ICustomTypeBuilder>(tuple3TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType6 = typeof(System.Tuple<object, object, object, object>);
            Type tuple4TypeDefinition = CustomTypeBuilders.Tuple4Type.IsGenericType ? CustomTypeBuilders.Tuple4Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple4Type;
            TypeBuilderPair22 = new Tuple<Type, ICustomTypeBuilder>(tuple4TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType7 = typeof(System.Tuple<object, object, object, object, object>);
            Type tuple5TypeDefinition = CustomTypeBuilders.Tuple5Type.IsGenericType ? CustomTypeBuilders.Tuple5Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple5Type;
            TypeBuilderPair23 = new Tuple<Type, ICustomTypeBuilder>(tuple5TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType8 = typeof(System.Tuple<object, object, object, object, object, object>);
            Type tuple6TypeDefinition = CustomTypeBuilders.Tuple6Type.IsGenericType ? CustomTypeBuilders.Tuple6Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple6Type;
            TypeBuilderPair24 = new Tuple<Type, ICustomTypeBuilder>(tuple6TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType9 = typeof(System.Tuple<object, object, object, object, object, object, object>);
            Type tuple7TypeDefinition = CustomTypeBuilders.Tuple7Type.IsGenericType ? CustomTypeBuilders.Tuple7Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple7Type;
            TypeBuilderPair25 = new Tuple<Type, ICustomTypeBuilder>(tuple7TypeDefinition, CustomTypeBuilders.TupleBuilder);
            ManagedType10 = typeof(System.Tuple<object, object, object, object, object, object, object, object>);
            // When Tuple8Type is generic its key is the eight-parameter definition; a nested tuple
            // of ten elements still has that definition at its outer level, so its reduced type
            // lands on this key.
            Type tuple8TypeDefinition = CustomTypeBuilders.Tuple8Type.IsGenericType ? CustomTypeBuilders.Tuple8Type.GetGenericTypeDefinition() : CustomTypeBuilders.Tuple8Type;
            TypeBuilderPair26 = new Tuple<Type, ICustomTypeBuilder>(tuple8TypeDefinition, CustomTypeBuilders.TupleBuilder);
            // ListModule.OfArray copies the array into an FSharpList in the same order, giving 26
            // entries from SInt8 first to Tuple8 last; a front-to-back walk meets them in exactly
            // this sequence. Since the entries are CustomTypeBuilders members, editing a
            // TypeBuilderPair field does not change the list.
            TypeBuilderPairList = ListModule.OfArray(new Tuple<Type, ICustomTypeBuilder>[] {CustomTypeBuilders.SInt8, CustomTypeBuilders.UInt8, CustomTypeBuilders.SInt16, CustomTypeBuilders.UInt16, CustomTypeBuilders.SInt32, CustomTypeBuilders.UInt32, CustomTypeBuilders.SInt64, CustomTypeBuilders.UInt64, CustomTypeBuilders.SIntPtr, CustomTypeBuilders.UIntPtr, CustomTypeBuilders.Unit, CustomTypeBuilders.Void, CustomTypeBuilders.Bool, CustomTypeBuilders.Single, CustomTypeBuilders.Double, CustomTypeBuilders.String, CustomTypeBuilders.FSharpRef, CustomTypeBuilders.FSharpFunc, CustomTypeBuilders.Tuple1, CustomTypeBuilders.Tuple2, CustomTypeBuilders.Tuple3, CustomTypeBuilders.Tuple4, CustomTypeBuilders.Tuple5, CustomTypeBuilders.Tuple6, CustomTypeBuilders.Tuple7, CustomTypeBuilders.Tuple8});
            // init CustomConstantBuilder map
            ConstantBuilderPair1 = new Tuple<Type, ICustomConstantBuilder>(typeof(Microsoft.FSharp.Core.Unit), new CustomConstantBuilders.NopConstantBuilder());
            // Constant builders are keyed by the same scalar types as the type group, each with a
            // new instance; Unit maps to NopConstantBuilder and there is no void key here.
            ConstantBuilderPair2 = new Tuple<Type, ICustomConstantBuilder>(typeof(bool), new CustomConstantBuilders.BoolConstantBuilder());
            ConstantBuilderPair3 = new Tuple<Type, ICustomConstantBuilder>(typeof(sbyte), new CustomConstantBuilders.SByteConstantBuilder());
            ConstantBuilderPair4 = new Tuple<Type, ICustomConstantBuilder>(typeof(byte), new CustomConstantBuilders.ByteConstantBuilder());
            ConstantBuilderPair5 = new Tuple<Type, ICustomConstantBuilder>(typeof(short), new CustomConstantBuilders.Int16ConstantBuilder());
            ConstantBuilderPair6 = new Tuple<Type, ICustomConstantBuilder>(typeof(ushort), new CustomConstantBuilders.UInt16ConstantBuilder());
            ConstantBuilderPair7 = new Tuple<Type, ICustomConstantBuilder>(typeof(int), new CustomConstantBuilders.Int32ConstantBuilder());
            ConstantBuilderPair8 = new Tuple<Type, ICustomConstantBuilder>(typeof(uint), new CustomConstantBuilders.UInt32ConstantBuilder());
            ConstantBuilderPair9 = new Tuple<Type, ICustomConstantBuilder>(typeof(long), new CustomConstantBuilders.Int64ConstantBuilder());
            ConstantBuilderPair10 = new Tuple<Type, ICustomConstantBuilder>(typeof(ulong), new CustomConstantBuilders.UInt64ConstantBuilder());
            ConstantBuilderPair11 = new Tuple<Type, ICustomConstantBuilder>(typeof(float), new CustomConstantBuilders.SingleConstantBuilder());
            ConstantBuilderPair12 = new Tuple<Type, ICustomConstantBuilder>(typeof(double), new CustomConstantBuilders.DoubleConstantBuilder());
            // String constants get a StringConstantBuilder keyed by exact typeof(string).
            ConstantBuilderPair13 = new Tuple<Type, ICustomConstantBuilder>(typeof(string), new CustomConstantBuilders.StringConstantBuilder());
            ConstantBuilder = new CustomConstantBuilders.StructTupleConstantBuilder();
            ManagedType11 = typeof(System.Tuple<object>);
            // The same IsGenericType guard, applied to tuple types read from
            // CustomConstantBuilders rather than from CustomTypeBuilders.
            Type tuple1ConstantDefinition = CustomConstantBuilders.Tuple1Type.IsGenericType ? CustomConstantBuilders.Tuple1Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple1Type;
            // All eight tuple constant pairs hold the one CustomConstantBuilders.TupleBuilder
            // object.
            ConstantBuilderPair14 = new Tuple<Type, ICustomConstantBuilder>(tuple1ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType12 = typeof(System.Tuple<object, object>);
            Type tuple2ConstantDefinition = CustomConstantBuilders.Tuple2Type.IsGenericType ? CustomConstantBuilders.Tuple2Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple2Type;
            ConstantBuilderPair15 = new Tuple<Type, ICustomConstantBuilder>(tuple2ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType13 = typeof(System.Tuple<object, object, object>);
            Type tuple3ConstantDefinition = CustomConstantBuilders.Tuple3Type.IsGenericType ? CustomConstantBuilders.Tuple3Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple3Type;
            ConstantBuilderPair16 = new Tuple<Type, ICustomConstantBuilder>(tuple3ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType14 = typeof(System.Tuple<object, object, object, object>);
            Type tuple4ConstantDefinition = CustomConstantBuilders.Tuple4Type.IsGenericType ? CustomConstantBuilders.Tuple4Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple4Type;
            ConstantBuilderPair17 = new Tuple<Type, ICustomConstantBuilder>(tuple4ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType15 = typeof(System.Tuple<object, object, object, object, object>);
            Type tuple5ConstantDefinition = CustomConstantBuilders.Tuple5Type.IsGenericType ? CustomConstantBuilders.Tuple5Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple5Type;
            ConstantBuilderPair18 = new Tuple<Type, ICustomConstantBuilder>(tuple5ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType16 = typeof(System.Tuple<object, object, object, object, object, object>);
            Type tuple6ConstantDefinition = CustomConstantBuilders.Tuple6Type.IsGenericType ? CustomConstantBuilders.Tuple6Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple6Type;
            ConstantBuilderPair19 = new Tuple<Type, ICustomConstantBuilder>(tuple6ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType17 = typeof(System.Tuple<object, object, object, object, object, object, object>);
            Type tuple7ConstantDefinition = CustomConstantBuilders.Tuple7Type.IsGenericType ? CustomConstantBuilders.Tuple7Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple7Type;
            ConstantBuilderPair20 = new Tuple<Type, ICustomConstantBuilder>(tuple7ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            ManagedType18 = typeof(System.Tuple<object, object, object, object, object, object, object, object>);
            Type tuple8ConstantDefinition = CustomConstantBuilders.Tuple8Type.IsGenericType ? CustomConstantBuilders.Tuple8Type.GetGenericTypeDefinition() : CustomConstantBuilders.Tuple8Type;
            ConstantBuilderPair21 = new Tuple<Type, ICustomConstantBuilder>(tuple8ConstantDefinition, CustomConstantBuilders.TupleBuilder);
            // 21 entries with Unit after the integers, then Bool, Single, Double, String and
            // Tuple1 to Tuple8; the group has no IntPtr, UIntPtr, void, FSharpRef or FSharpFunc
            // entry, unlike the type list.
            ConstantBuilderPairList = ListModule.OfArray(new Tuple<Type, ICustomConstantBuilder>[] {CustomConstantBuilders.SInt8, CustomConstantBuilders.UInt8, CustomConstantBuilders.SInt16, CustomConstantBuilders.UInt16, CustomConstantBuilders.SInt32, CustomConstantBuilders.UInt32, CustomConstantBuilders.SInt64, CustomConstantBuilders.UInt64, CustomConstantBuilders.Unit, CustomConstantBuilders.Bool, CustomConstantBuilders.Single, CustomConstantBuilders.Double, CustomConstantBuilders.String, CustomConstantBuilders.Tuple1, CustomConstantBuilders.Tuple2, CustomConstantBuilders.Tuple3, CustomConstantBuilders.Tuple4, CustomConstantBuilders.Tuple5, CustomConstantBuilders.Tuple6, CustomConstantBuilders.Tuple7, CustomConstantBuilders.Tuple8});
            // init CustomCallBuilder map
            // support the following function calls
            CallBuilderPair1 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetNestedType(StringPool.ReadString(59970)).GetMethod(StringPool.ReadString(59989)).GetGenericMethodDefinition(), new CustomCallBuilders.DefaultValueCallBuilder());
            // GetGenericMethodDefinition throws InvalidOperationException unless the method found
            // is generic, so every key built this way needs a generic method under its pooled
            // name; the result is the open definition that all instantiations reduce to.
            CallBuilderPair2 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60008)).GetGenericMethodDefinition(), new CustomCallBuilders.TupleItemGetBuilder());
            CallBuilderPair3 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60015)).GetGenericMethodDefinition(), new CustomCallBuilders.TupleItemGetOtherBuilder());
            CallBuilderPair4 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60022)).GetGenericMethodDefinition(), new CustomCallBuilders.ForwardArgCallBuilder());
            // CallBuilderPair1 to CallBuilderPair7 construct seven different builder classes, one
            // per pooled name.
            CallBuilderPair5 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60047)).GetGenericMethodDefinition(), new CustomCallBuilders.NegationCallBuilder());
            CallBuilderPair6 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60080)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerBitsInlineAsmBuilder());
            // This key skips GetGenericMethodDefinition, so the method found here must be
            // non-generic; the MethodInfo stored is the one reflection returned.
            CallBuilderPair7 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60107)), new CustomCallBuilders.BitwiseNotCallBuilder());
            // FirstUnaryTypedBuilder is created here but paired with no method; it is kept in
            // CallBuilder.
            CallBuilder = new CustomCallBuilders.FirstUnaryTypedBuilder();
            // CustomCallBuilders.OperatorToIntBuilder is read, not created, and CallBuilderPair8
            // through CallBuilderPair18 all point to it: eleven method keys served by one builder
            // object.
            CallBuilderPair8 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60114)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            // Pool entry 60114 is looked up on ExprType as well as on OptionType; the two
            // MethodInfo objects differ because their declaring types differ, so each needs its
            // own pair. CallBuilderPair15 does the same for entry 60185.
            CallBuilderPair9 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ExprType.GetMethod(StringPool.ReadString(60114)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair10 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60129)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair11 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60144)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair12 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60155)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair13 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60170)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair14 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60185)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair15 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ExprType.GetMethod(StringPool.ReadString(60185)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair16 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60198)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair17 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60215)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            CallBuilderPair18 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60232)).GetGenericMethodDefinition(), CustomCallBuilders.OperatorToIntBuilder);
            // From here through CallBuilderPair72 each pair gets a freshly constructed builder,
            // with OptionType as the declaring type up to CallBuilderPair68.
            CallBuilderPair19 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60249)).GetGenericMethodDefinition(), new CustomCallBuilders.SecondUnaryTypedBuilder());
            CallBuilderPair20 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60266)).GetGenericMethodDefinition(), new CustomCallBuilders.ThirdUnaryTypedBuilder());
            CallBuilderPair21 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60283)).GetGenericMethodDefinition(), new CustomCallBuilders.ForwardArgAltCallBuilder());
            CallBuilderPair22 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60296)).GetGenericMethodDefinition(), new CustomCallBuilders.ForwardArgOtherCallBuilder());
            CallBuilderPair23 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60313)).GetGenericMethodDefinition(), new CustomCallBuilders.NopCallBuilder());
            CallBuilderPair24 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60326)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilder());
            CallBuilderPair25 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60333)).GetGenericMethodDefinition(), new CustomCallBuilders.FloatingPointLibDeviceCallBuilder());
            CallBuilderPair26 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60344)).GetGenericMethodDefinition(), new CustomCallBuilders.FloatingPointIntrinsicCallBuilder());
            CallBuilderPair27 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60359)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilder2());
            // Pool entries 60376, 60385, 60392, 60410 and 60435 in this run are read again later
            // as System.Math method names; those later lookups pass explicit parameter types,
            // while these pick a generic OptionType method by name alone.
            CallBuilderPair28 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60376)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilder3());
            CallBuilderPair29 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60385)).GetGenericMethodDefinition(), new CustomCallBuilders.GenericMethodCallBuilder());
            CallBuilderPair30 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60392)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilderThree());
            CallBuilderPair31 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60399)).GetGenericMethodDefinition(), new CustomCallBuilders.SinglePrecisionCallBuilder());
            CallBuilderPair32 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60410)).GetGenericMethodDefinition(), new CustomCallBuilders.DoublePrecisionCallBuilder());
            CallBuilderPair33 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60417)).GetGenericMethodDefinition(), new CustomCallBuilders.HalfPrecisionCallBuilder());
            CallBuilderPair34 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60426)).GetGenericMethodDefinition(), new CustomCallBuilders.ExtendedPrecisionCallBuilder());
            CallBuilderPair35 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60435)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilderOne2());
            CallBuilderPair36 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60442)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilderTwo2());
            CallBuilderPair37 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60451)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilderThree2());
            CallBuilderPair38 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60460)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceCallBuilderFour());
            CallBuilderPair39 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60467)).GetGenericMethodDefinition(), new CustomCallBuilders.FloatMathCallBuilder());
            CallBuilderPair40 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60476)).GetGenericMethodDefinition(), new CustomCallBuilders.FloatMathCallBuilderB());
            CallBuilderPair41 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60485)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerFloatIntrinsicBuilder());
            CallBuilderPair42 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60508)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerFloatIntrinsicBuilderB());
            CallBuilderPair43 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60537)).GetGenericMethodDefinition(), new CustomCallBuilders.AddBuilder());
            CallBuilderPair44 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60560)).GetGenericMethodDefinition(), new CustomCallBuilders.DivideBuilder());
            CallBuilderPair45 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60583)).GetGenericMethodDefinition(), new CustomCallBuilders.SameTypeOperandBuilder());
            CallBuilderPair46 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60604)).GetGenericMethodDefinition(), new CustomCallBuilders.SameTypeCallBuilder());
            CallBuilderPair47 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60627)).GetGenericMethodDefinition(), new CustomCallBuilders.BinaryOperatorCallBuilder1());
            CallBuilderPair48 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60654)).GetGenericMethodDefinition(), new CustomCallBuilders.BinaryOperatorCallBuilder2());
            CallBuilderPair49 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60683)).GetGenericMethodDefinition(), new CustomCallBuilders.BinaryOperatorCallBuilder3());
            CallBuilderPair50 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60726)).GetGenericMethodDefinition(), new CustomCallBuilders.BinaryOperatorCallBuilder4());
            CallBuilderPair51 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60749)).GetGenericMethodDefinition(), new CustomCallBuilders.BinaryOperatorCallBuilder5());
            CallBuilderPair52 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60786)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerToNativeIntBuilder());
            CallBuilderPair53 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60811)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerNegateBuilder());
            CallBuilderPair54 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60838)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerBitwiseBuilder());
            CallBuilderPair55 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60865)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerMinBuilder());
            CallBuilderPair56 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60890)).GetGenericMethodDefinition(), new CustomCallBuilders.IntegerMaxBuilder());
            CallBuilderPair57 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60919)).GetGenericMethodDefinition(), new CustomCallBuilders.StaticMethodBuilderA());
            CallBuilderPair58 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60926)).GetGenericMethodDefinition(), new CustomCallBuilders.StaticMethodBuilderB());
            CallBuilderPair59 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60933)).GetGenericMethodDefinition(), new CustomCallBuilders.LibDeviceMathCallBuilder());
            CallBuilderPair60 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60954)).GetGenericMethodDefinition(), new CustomCallBuilders.SwappedApplicationCallBuilder());
            // Pairs 60 to 65 pair six OptionType generic methods with six separate application
            // builder classes.
            CallBuilderPair61 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(60979)).GetGenericMethodDefinition(), new CustomCallBuilders.CurriedApplicationCallBuilder());
            CallBuilderPair62 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61006)).GetGenericMethodDefinition(), new CustomCallBuilders.CurriedQuaternaryApplicationCallBuilder());
            CallBuilderPair63 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61033)).GetGenericMethodDefinition(), new CustomCallBuilders.DirectApplicationCallBuilder());
            CallBuilderPair64 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61056)).GetGenericMethodDefinition(), new CustomCallBuilders.CurriedBinaryApplicationCallBuilder());
            CallBuilderPair65 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61081)).GetGenericMethodDefinition(), new CustomCallBuilders.ReversedQuaternaryApplicationCallBuilder());
            CallBuilderPair66 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(12609)).GetGenericMethodDefinition(), new CustomCallBuilders.AllocaStoreCallBuilder());
            CallBuilderPair67 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61106)).GetGenericMethodDefinition(), new CustomCallBuilders.ReferenceCallBuilder());
            CallBuilderPair68 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.OptionType.GetMethod(StringPool.ReadString(61135)).GetGenericMethodDefinition(), new CustomCallBuilders.StoreCallBuilder());
            // Pairs 69 to 72 take their generic methods from PlatformInterop.FuncType rather than
            // OptionType, each with its own builder.
            CallBuilderPair69 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.FuncType.GetMethod(StringPool.ReadString(61164)).GetGenericMethodDefinition(), new CustomCallBuilders.ArrayElementGetCallBuilder());
            CallBuilderPair70 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.FuncType.GetMethod(StringPool.ReadString(61181)).GetGenericMethodDefinition(), new CustomCallBuilders.ArrayElementSetCallBuilder());
            CallBuilderPair71 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.FuncType.GetMethod(StringPool.ReadString(61198)).GetGenericMethodDefinition(), new CustomCallBuilders.ElementGetCallBuilder());
            CallBuilderPair72 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.FuncType.GetMethod(StringPool.ReadString(61219)).GetGenericMethodDefinition(), new CustomCallBuilders.ElementSetCallBuilder());
            MethodRef1 = typeof(CustomCallBuilders.ArrayPropertyHelper).GetMethod(StringPool.ReadString(61240));
            MethodRef2 = typeof(CustomCallBuilders.ArrayPropertyHelper).GetMethod(StringPool.ReadString(61291));
            // The key is a non-generic System.Array method found by name only; several Array
            // overloads under that name would make GetMethod(string) throw
            // AmbiguousMatchException, so the pooled name must be unique on Array.
            CallBuilderPair73 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(typeof(System.Array).GetMethod(StringPool.ReadString(61340)), new CustomCallBuilders.StructOrArrayCallBuilder());
            MethodRef3 = typeof(CustomCallBuilders.ArrayPropertyHelper).GetMethod(StringPool.ReadString(61367));
            MethodRef4 = typeof(CustomCallBuilders.ArrayPropertyHelper).GetMethod(StringPool.ReadString(61410));
            // The second System.Array key, also non-generic and found by name only, with its own
            // StructOrArrayOperatorCallBuilder.
            CallBuilderPair74 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(typeof(System.Array).GetMethod(StringPool.ReadString(61451)), new CustomCallBuilders.StructOrArrayOperatorCallBuilder());
            // Pairs 75 and 76 are generic methods on PlatformInterop.ListType, reduced to open
            // definitions like the OptionType keys.
            CallBuilderPair75 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ListType.GetMethod(StringPool.ReadString(61470)).GetGenericMethodDefinition(), new CustomCallBuilders.GenericValueConstantBuilder());
            CallBuilderPair76 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ListType.GetMethod(StringPool.ReadString(61493)).GetGenericMethodDefinition(), new CustomCallBuilders.GenericValueConstantBuilderAlt());
            // Pairs 77 to 88 resolve System.Math overloads by exact parameter list. The array
            // length and the slot that receives the type come from EmbeddedData; GetMethod throws
            // ArgumentNullException on a null element, so the length must equal the number of
            // slots filled, and an index outside the array throws IndexOutOfRangeException on
            // assignment.
            System.Type mathType77 = typeof(System.Math);
            string methodName77 = StringPool.ReadString(61514);
            // EmbeddedData offsets in this constructor advance in steps of four, one Int32 per
            // read, from 96652 for this first length up to 97164 for the last slot index.
            System.Type[] parameterTypes77 = new Type[EmbeddedData.ReadInt32(96652)];
            parameterTypes77[EmbeddedData.ReadInt32(96656)] = typeof(System.Single);
            // When no Math overload matches the name and types, GetMethod returns null and Tuple
            // accepts that null as the key without complaint.
            CallBuilderPair77 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType77.GetMethod(methodName77, parameterTypes77), new CustomCallBuilders.FloatUnaryCallBuilder());
            System.Type mathType78 = typeof(System.Math);
            // Reuses pool entry 60410, the name CallBuilderPair32 looked up on OptionType; here it
            // selects the float overload on System.Math.
            string methodName78 = StringPool.ReadString(60410);
            System.Type[] parameterTypes78 = new Type[EmbeddedData.ReadInt32(96660)];
            parameterTypes78[EmbeddedData.ReadInt32(96664)] = typeof(System.Single);
            CallBuilderPair78 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType78.GetMethod(methodName78, parameterTypes78), new CustomCallBuilders.FloatUnaryCallBuilder2());
            System.Type mathType79 = typeof(System.Math);
            string methodName79 = StringPool.ReadString(60435);
            System.Type[] parameterTypes79 = new Type[EmbeddedData.ReadInt32(96668)];
            parameterTypes79[EmbeddedData.ReadInt32(96672)] = typeof(System.Single);
            CallBuilderPair79 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType79.GetMethod(methodName79, parameterTypes79), new CustomCallBuilders.FloatUnaryCallBuilder3());
            System.Type mathType80 = typeof(System.Math);
            string methodName80 = StringPool.ReadString(60392);
            System.Type[] parameterTypes80 = new Type[EmbeddedData.ReadInt32(96676)];
            parameterTypes80[EmbeddedData.ReadInt32(96680)] = typeof(System.Single);
            CallBuilderPair80 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType80.GetMethod(methodName80, parameterTypes80), new CustomCallBuilders.FloatUnaryCallBuilder4());
            System.Type mathType81 = typeof(System.Math);
            string methodName81 = StringPool.ReadString(60385);
            System.Type[] parameterTypes81 = new Type[EmbeddedData.ReadInt32(96684)];
            parameterTypes81[EmbeddedData.ReadInt32(96688)] = typeof(System.Single);
            CallBuilderPair81 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType81.GetMethod(methodName81, parameterTypes81), new CustomCallBuilders.FloatUnaryCallBuilder5());
            System.Type mathType82 = typeof(System.Math);
            string methodName82 = StringPool.ReadString(60376);
            System.Type[] parameterTypes82 = new Type[EmbeddedData.ReadInt32(96692)];
            parameterTypes82[EmbeddedData.ReadInt32(96696)] = typeof(System.Single);
            CallBuilderPair82 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType82.GetMethod(methodName82, parameterTypes82), new CustomCallBuilders.FloatUnaryCallBuilder6());
            System.Type mathType83 = typeof(System.Math);
            // Same name as CallBuilderPair77 with double in the filled slot, so the two pairs key
            // different overloads of one Math method; pairs 83 to 88 repeat the six names of pairs
            // 77 to 82 in the same order.
            string methodName83 = StringPool.ReadString(61514);
            System.Type[] parameterTypes83 = new Type[EmbeddedData.ReadInt32(96700)];
            parameterTypes83[EmbeddedData.ReadInt32(96704)] = typeof(System.Double);
            CallBuilderPair83 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType83.GetMethod(methodName83, parameterTypes83), new CustomCallBuilders.DoubleUnaryCallBuilder());
            System.Type mathType84 = typeof(System.Math);
            string methodName84 = StringPool.ReadString(60410);
            System.Type[] parameterTypes84 = new Type[EmbeddedData.ReadInt32(96708)];
            parameterTypes84[EmbeddedData.ReadInt32(96712)] = typeof(System.Double);
            CallBuilderPair84 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType84.GetMethod(methodName84, parameterTypes84), new CustomCallBuilders.DoubleUnaryCallBuilder2());
            System.Type mathType85 = typeof(System.Math);
            string methodName85 = StringPool.ReadString(60435);
            System.Type[] parameterTypes85 = new Type[EmbeddedData.ReadInt32(96716)];
            parameterTypes85[EmbeddedData.ReadInt32(96720)] = typeof(System.Double);
            CallBuilderPair85 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType85.GetMethod(methodName85, parameterTypes85), new CustomCallBuilders.DoubleUnaryCallBuilder3());
            System.Type mathType86 = typeof(System.Math);
            string methodName86 = StringPool.ReadString(60392);
            System.Type[] parameterTypes86 = new Type[EmbeddedData.ReadInt32(96724)];
            parameterTypes86[EmbeddedData.ReadInt32(96728)] = typeof(System.Double);
            CallBuilderPair86 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType86.GetMethod(methodName86, parameterTypes86), new CustomCallBuilders.DoubleUnaryCallBuilder4());
            System.Type mathType87 = typeof(System.Math);
            string methodName87 = StringPool.ReadString(60385);
            System.Type[] parameterTypes87 = new Type[EmbeddedData.ReadInt32(96732)];
            parameterTypes87[EmbeddedData.ReadInt32(96736)] = typeof(System.Double);
            CallBuilderPair87 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType87.GetMethod(methodName87, parameterTypes87), new CustomCallBuilders.DoubleUnaryCallBuilder5());
            System.Type mathType88 = typeof(System.Math);
            string methodName88 = StringPool.ReadString(60376);
            System.Type[] parameterTypes88 = new Type[EmbeddedData.ReadInt32(96740)];
            parameterTypes88[EmbeddedData.ReadInt32(96744)] = typeof(System.Double);
            // The last double pair takes a DoubleLibDeviceCallBuilder, where the five before it
            // take DoubleUnaryCallBuilder classes.
            CallBuilderPair88 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(mathType88.GetMethod(methodName88, parameterTypes88), new CustomCallBuilders.DoubleLibDeviceCallBuilder());
            // Pairs 89 and 90 are generic methods on PlatformInterop.ExprType, each reduced to its
            // open definition.
            CallBuilderPair89 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ExprType.GetMethod(StringPool.ReadString(61525)).GetGenericMethodDefinition(), new CustomCallBuilders.BoolPropertyCallBuilder());
            CallBuilderPair90 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(PlatformInterop.ExprType.GetMethod(StringPool.ReadString(61556)).GetGenericMethodDefinition(), new CustomCallBuilders.BoolFlagCallBuilder());
            // The Regex constructor parses the pooled pattern now and throws ArgumentException on
            // a malformed one, which would fail the whole static constructor.
            PatternRegex = new Regex(StringPool.ReadString(61579));
            // The types array is never filled, so each element is null; since GetMethod throws
            // ArgumentNullException on a null element, this lookup succeeds only when the length
            // read is zero, which selects the overload with no parameters.
            CallBuilderPair91 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(typeof(System.Console).GetMethod(StringPool.ReadString(61759), new Type[EmbeddedData.ReadInt32(96748)]), new CustomCallBuilders.EmptyConsoleWriteBuilder());
            // Pairs 92 to 117 follow one pattern: a Console method name from pool entry 61759 or
            // 61778, alternating pair by pair, a types array whose length and filled slots come
            // from EmbeddedData, and a builder obtained from
            // CustomCallBuilders.ConsoleWriteBuilder.
            System.Type consoleType92 = typeof(System.Console);
            string methodName92 = StringPool.ReadString(61759);
            System.Type[] parameterTypes92 = new Type[EmbeddedData.ReadInt32(96752)];
            parameterTypes92[EmbeddedData.ReadInt32(96756)] = typeof(bool);
            // The Int32 read after the slot index is turned into the factory's flag, true when
            // nonzero and false when zero; each pair calls ConsoleWriteBuilder separately with its
            // own flag.
            CallBuilderPair92 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType92.GetMethod(methodName92, parameterTypes92), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96760) != 0));
            System.Type consoleType93 = typeof(System.Console);
            string methodName93 = StringPool.ReadString(61778);
            System.Type[] parameterTypes93 = new Type[EmbeddedData.ReadInt32(96764)];
            parameterTypes93[EmbeddedData.ReadInt32(96768)] = typeof(bool);
            // Same parameter type as CallBuilderPair92 under the other pooled name, with its flag
            // read from a separate offset, so the two entries are configured independently.
            CallBuilderPair93 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType93.GetMethod(methodName93, parameterTypes93), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96772) != 0));
            System.Type consoleType94 = typeof(System.Console);
            string methodName94 = StringPool.ReadString(61759);
            System.Type[] parameterTypes94 = new Type[EmbeddedData.ReadInt32(96776)];
            parameterTypes94[EmbeddedData.ReadInt32(96780)] = typeof(int);
            // The int overloads follow the bool ones; each pair reads its length, slot index and
            // flag from three consecutive offsets.
            CallBuilderPair94 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType94.GetMethod(methodName94, parameterTypes94), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96784) != 0));
            System.Type consoleType95 = typeof(System.Console);
            string methodName95 = StringPool.ReadString(61778);
            System.Type[] parameterTypes95 = new Type[EmbeddedData.ReadInt32(96788)];
            parameterTypes95[EmbeddedData.ReadInt32(96792)] = typeof(int);
            CallBuilderPair95 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType95.GetMethod(methodName95, parameterTypes95), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96796) != 0));
            System.Type consoleType96 = typeof(System.Console);
            string methodName96 = StringPool.ReadString(61759);
            System.Type[] parameterTypes96 = new Type[EmbeddedData.ReadInt32(96800)];
            parameterTypes96[EmbeddedData.ReadInt32(96804)] = typeof(long);
            CallBuilderPair96 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType96.GetMethod(methodName96, parameterTypes96), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96808) != 0));
            System.Type consoleType97 = typeof(System.Console);
            string methodName97 = StringPool.ReadString(61778);
            System.Type[] parameterTypes97 = new Type[EmbeddedData.ReadInt32(96812)];
            parameterTypes97[EmbeddedData.ReadInt32(96816)] = typeof(long);
            CallBuilderPair97 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType97.GetMethod(methodName97, parameterTypes97), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96820) != 0));
            System.Type consoleType98 = typeof(System.Console);
            string methodName98 = StringPool.ReadString(61759);
            System.Type[] parameterTypes98 = new Type[EmbeddedData.ReadInt32(96824)];
            parameterTypes98[EmbeddedData.ReadInt32(96828)] = typeof(uint);
            CallBuilderPair98 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType98.GetMethod(methodName98, parameterTypes98), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96832) != 0));
            System.Type consoleType99 = typeof(System.Console);
            string methodName99 = StringPool.ReadString(61778);
            System.Type[] parameterTypes99 = new Type[EmbeddedData.ReadInt32(96836)];
            parameterTypes99[EmbeddedData.ReadInt32(96840)] = typeof(uint);
            CallBuilderPair99 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType99.GetMethod(methodName99, parameterTypes99), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96844) != 0));
            System.Type consoleType100 = typeof(System.Console);
            string methodName100 = StringPool.ReadString(61759);
            System.Type[] parameterTypes100 = new Type[EmbeddedData.ReadInt32(96848)];
            parameterTypes100[EmbeddedData.ReadInt32(96852)] = typeof(ulong);
            CallBuilderPair100 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType100.GetMethod(methodName100, parameterTypes100), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96856) != 0));
            System.Type consoleType101 = typeof(System.Console);
            string methodName101 = StringPool.ReadString(61778);
            System.Type[] parameterTypes101 = new Type[EmbeddedData.ReadInt32(96860)];
            parameterTypes101[EmbeddedData.ReadInt32(96864)] = typeof(ulong);
            CallBuilderPair101 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType101.GetMethod(methodName101, parameterTypes101), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96868) != 0));
            System.Type consoleType102 = typeof(System.Console);
            string methodName102 = StringPool.ReadString(61759);
            System.Type[] parameterTypes102 = new Type[EmbeddedData.ReadInt32(96872)];
            parameterTypes102[EmbeddedData.ReadInt32(96876)] = typeof(float);
            CallBuilderPair102 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType102.GetMethod(methodName102, parameterTypes102), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96880) != 0));
            System.Type consoleType103 = typeof(System.Console);
            string methodName103 = StringPool.ReadString(61778);
            System.Type[] parameterTypes103 = new Type[EmbeddedData.ReadInt32(96884)];
            parameterTypes103[EmbeddedData.ReadInt32(96888)] = typeof(float);
            CallBuilderPair103 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType103.GetMethod(methodName103, parameterTypes103), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96892) != 0));
            System.Type consoleType104 = typeof(System.Console);
            string methodName104 = StringPool.ReadString(61759);
            System.Type[] parameterTypes104 = new Type[EmbeddedData.ReadInt32(96896)];
            parameterTypes104[EmbeddedData.ReadInt32(96900)] = typeof(double);
            CallBuilderPair104 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType104.GetMethod(methodName104, parameterTypes104), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96904) != 0));
            System.Type consoleType105 = typeof(System.Console);
            string methodName105 = StringPool.ReadString(61778);
            System.Type[] parameterTypes105 = new Type[EmbeddedData.ReadInt32(96908)];
            parameterTypes105[EmbeddedData.ReadInt32(96912)] = typeof(double);
            CallBuilderPair105 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType105.GetMethod(methodName105, parameterTypes105), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96916) != 0));
            System.Type consoleType106 = typeof(System.Console);
            string methodName106 = StringPool.ReadString(61759);
            System.Type[] parameterTypes106 = new Type[EmbeddedData.ReadInt32(96920)];
            parameterTypes106[EmbeddedData.ReadInt32(96924)] = typeof(string);
            CallBuilderPair106 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType106.GetMethod(methodName106, parameterTypes106), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96928) != 0));
            System.Type consoleType107 = typeof(System.Console);
            string methodName107 = StringPool.ReadString(61778);
            System.Type[] parameterTypes107 = new Type[EmbeddedData.ReadInt32(96932)];
            parameterTypes107[EmbeddedData.ReadInt32(96936)] = typeof(string);
            CallBuilderPair107 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType107.GetMethod(methodName107, parameterTypes107), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96940) != 0));
            System.Type consoleType108 = typeof(System.Console);
            string methodName108 = StringPool.ReadString(61759);
            System.Type[] parameterTypes108 = new Type[EmbeddedData.ReadInt32(96944)];
            parameterTypes108[EmbeddedData.ReadInt32(96948)] = typeof(object);
            CallBuilderPair108 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType108.GetMethod(methodName108, parameterTypes108), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96952) != 0));
            System.Type consoleType109 = typeof(System.Console);
            string methodName109 = StringPool.ReadString(61778);
            System.Type[] parameterTypes109 = new Type[EmbeddedData.ReadInt32(96956)];
            parameterTypes109[EmbeddedData.ReadInt32(96960)] = typeof(object);
            // typeof(object) selects the overload declared with an object parameter, a different
            // key from the string overload registered just above it.
            CallBuilderPair109 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType109.GetMethod(methodName109, parameterTypes109), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96964) != 0));
            System.Type consoleType110 = typeof(System.Console);
            string methodName110 = StringPool.ReadString(61759);
            System.Type[] parameterTypes110 = new Type[EmbeddedData.ReadInt32(96968)];
            // Two slots, string then object, select a two-parameter Console overload; GetMethod
            // succeeds only if the read length is two and the two indices differ, otherwise a slot
            // stays null.
            parameterTypes110[EmbeddedData.ReadInt32(96972)] = typeof(string);
            parameterTypes110[EmbeddedData.ReadInt32(96976)] = typeof(object);
            CallBuilderPair110 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType110.GetMethod(methodName110, parameterTypes110), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96980) != 0));
            System.Type consoleType111 = typeof(System.Console);
            string methodName111 = StringPool.ReadString(61778);
            System.Type[] parameterTypes111 = new Type[EmbeddedData.ReadInt32(96984)];
            parameterTypes111[EmbeddedData.ReadInt32(96988)] = typeof(string);
            parameterTypes111[EmbeddedData.ReadInt32(96992)] = typeof(object);
            CallBuilderPair111 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType111.GetMethod(methodName111, parameterTypes111), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(96996) != 0));
            System.Type consoleType112 = typeof(System.Console);
            string methodName112 = StringPool.ReadString(61759);
            System.Type[] parameterTypes112 = new Type[EmbeddedData.ReadInt32(97000)];
            parameterTypes112[EmbeddedData.ReadInt32(97004)] = typeof(string);
            parameterTypes112[EmbeddedData.ReadInt32(97008)] = typeof(object);
            // Three filled slots, string then two objects; pairs 114 to 117 extend the same layout
            // to four and five slots.
            parameterTypes112[EmbeddedData.ReadInt32(97012)] = typeof(object);
            CallBuilderPair112 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType112.GetMethod(methodName112, parameterTypes112), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97016) != 0));
            System.Type consoleType113 = typeof(System.Console);
            string methodName113 = StringPool.ReadString(61778);
            System.Type[] parameterTypes113 = new Type[EmbeddedData.ReadInt32(97020)];
            parameterTypes113[EmbeddedData.ReadInt32(97024)] = typeof(string);
            parameterTypes113[EmbeddedData.ReadInt32(97028)] = typeof(object);
            parameterTypes113[EmbeddedData.ReadInt32(97032)] = typeof(object);
            CallBuilderPair113 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType113.GetMethod(methodName113, parameterTypes113), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97036) != 0));
            System.Type consoleType114 = typeof(System.Console);
            string methodName114 = StringPool.ReadString(61759);
            System.Type[] parameterTypes114 = new Type[EmbeddedData.ReadInt32(97040)];
            parameterTypes114[EmbeddedData.ReadInt32(97044)] = typeof(string);
            parameterTypes114[EmbeddedData.ReadInt32(97048)] = typeof(object);
            parameterTypes114[EmbeddedData.ReadInt32(97052)] = typeof(object);
            parameterTypes114[EmbeddedData.ReadInt32(97056)] = typeof(object);
            CallBuilderPair114 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType114.GetMethod(methodName114, parameterTypes114), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97060) != 0));
            System.Type consoleType115 = typeof(System.Console);
            string methodName115 = StringPool.ReadString(61778);
            System.Type[] parameterTypes115 = new Type[EmbeddedData.ReadInt32(97064)];
            parameterTypes115[EmbeddedData.ReadInt32(97068)] = typeof(string);
            parameterTypes115[EmbeddedData.ReadInt32(97072)] = typeof(object);
            parameterTypes115[EmbeddedData.ReadInt32(97076)] = typeof(object);
            parameterTypes115[EmbeddedData.ReadInt32(97080)] = typeof(object);
            CallBuilderPair115 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType115.GetMethod(methodName115, parameterTypes115), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97084) != 0));
            System.Type consoleType116 = typeof(System.Console);
            string methodName116 = StringPool.ReadString(61759);
            System.Type[] parameterTypes116 = new Type[EmbeddedData.ReadInt32(97088)];
            parameterTypes116[EmbeddedData.ReadInt32(97092)] = typeof(string);
            parameterTypes116[EmbeddedData.ReadInt32(97096)] = typeof(object);
            parameterTypes116[EmbeddedData.ReadInt32(97100)] = typeof(object);
            parameterTypes116[EmbeddedData.ReadInt32(97104)] = typeof(object);
            parameterTypes116[EmbeddedData.ReadInt32(97108)] = typeof(object);
            CallBuilderPair116 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType116.GetMethod(methodName116, parameterTypes116), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97112) != 0));
            System.Type consoleType117 = typeof(System.Console);
            string methodName117 = StringPool.ReadString(61778);
            System.Type[] parameterTypes117 = new Type[EmbeddedData.ReadInt32(97116)];
            parameterTypes117[EmbeddedData.ReadInt32(97120)] = typeof(string);
            parameterTypes117[EmbeddedData.ReadInt32(97124)] = typeof(object);
            parameterTypes117[EmbeddedData.ReadInt32(97128)] = typeof(object);
            parameterTypes117[EmbeddedData.ReadInt32(97132)] = typeof(object);
            parameterTypes117[EmbeddedData.ReadInt32(97136)] = typeof(object);
            CallBuilderPair117 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType117.GetMethod(methodName117, parameterTypes117), CustomCallBuilders.ConsoleWriteBuilder(EmbeddedData.ReadInt32(97140) != 0));
            System.Type consoleType118 = typeof(System.Console);
            string methodName118 = StringPool.ReadString(61759);
            System.Type[] parameterTypes118 = new Type[EmbeddedData.ReadInt32(97144)];
            parameterTypes118[EmbeddedData.ReadInt32(97148)] = typeof(string);
            // The second slot is typeof(object[]), the params-array form, which GetMethod matches
            // because the array type is given explicitly.
            parameterTypes118[EmbeddedData.ReadInt32(97152)] = typeof(object[]);
            // Unlike pairs 92 to 117, the two array-argument pairs get directly constructed
            // builders: ConsoleWriteArgsBuilder under pool entry 61759 and
            // ConsoleWriteLineArgsBuilder under 61778.
            CallBuilderPair118 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType118.GetMethod(methodName118, parameterTypes118), new CustomCallBuilders.ConsoleWriteArgsBuilder());
            System.Type consoleType119 = typeof(System.Console);
            string methodName119 = StringPool.ReadString(61778);
            System.Type[] parameterTypes119 = new Type[EmbeddedData.ReadInt32(97156)];
            parameterTypes119[EmbeddedData.ReadInt32(97160)] = typeof(string);
            parameterTypes119[EmbeddedData.ReadInt32(97164)] = typeof(object[]);
            CallBuilderPair119 = new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>(consoleType119.GetMethod(methodName119, parameterTypes119), new CustomCallBuilders.ConsoleWriteLineArgsBuilder());
            // default, static set of custom call builders
            CallBuilderPairList = ListModule.OfArray(new Tuple<System.Reflection.MethodInfo, ICustomCallBuilder>[] {CustomCallBuilders.OperatorDefaultOf, CustomCallBuilders.OperatorFst, CustomCallBuilders.OperatorSnd, CustomCallBuilders.OperatorUnaryPlus, CustomCallBuilders.OperatorUnaryNegation, CustomCallBuilders.OperatorIdentity, CustomCallBuilders.OperatorIgnore, CustomCallBuilders.OperatorLogicalNot, CustomCallBuilders.OperatorNot, CustomCallBuilders.OperatorToSByte, CustomCallBuilders.OperatorToInt8, CustomCallBuilders.OperatorToInt16, CustomCallBuilders.OperatorToInt, CustomCallBuilders.OperatorToInt32, CustomCallBuilders.OperatorToInt64, CustomCallBuilders.OperatorToByte, CustomCallBuilders.OperatorToUInt8, CustomCallBuilders.OperatorToUInt16, CustomCallBuilders.OperatorToUInt32, CustomCallBuilders.OperatorToUInt64, CustomCallBuilders.OperatorToSingle, CustomCallBuilders.OperatorToDouble, CustomCallBuilders.OperatorEnum, CustomCallBuilders.OperatorAbs, CustomCallBuilders.OperatorFloor, CustomCallBuilders.OperatorCeiling, CustomCallBuilders.OperatorTruncate, CustomCallBuilders.OperatorSqrt, CustomCallBuilders.OperatorExp, CustomCallBuilders.OperatorLog, CustomCallBuilders.OperatorLog10, CustomCallBuilders.OperatorSin, CustomCallBuilders.OperatorSinh, CustomCallBuilders.OperatorAsin, CustomCallBuilders.OperatorCos, CustomCallBuilders.OperatorCosh, CustomCallBuilders.OperatorAcos, CustomCallBuilders.OperatorTan, CustomCallBuilders.OperatorTanh, CustomCallBuilders.OperatorAtan, CustomCallBuilders.OperatorAddition, CustomCallBuilders.OperatorSubtraction, CustomCallBuilders.OperatorMultiply, CustomCallBuilders.OperatorDivision, CustomCallBuilders.OperatorModulus, CustomCallBuilders.OperatorEquality, CustomCallBuilders.OperatorInequality, CustomCallBuilders.OperatorLessThan, CustomCallBuilders.OperatorLessThanOrEqual, CustomCallBuilders.OperatorGreaterThan, CustomCallBuilders.OperatorGreaterThanOrEqual, CustomCallBuilders.OperatorLeftShift, CustomCallBuilders.OperatorRightShift, CustomCallBuilders.OperatorBitwiseAnd, CustomCallBuilders.OperatorBitwiseOr, CustomCallBuilders.OperatorExclusiveOr, CustomCallBuilders.OperatorMin, CustomCallBuilders.OperatorMax, CustomCallBuilders.OperatorPowInteger, CustomCallBuilders.OperatorPipeRight, CustomCallBuilders.OperatorPipeRight2, CustomCallBuilders.OperatorPipeRight3, CustomCallBuilders.OperatorPipeLeft, CustomCallBuilders.OperatorPipeLeft2, CustomCallBuilders.OperatorPipeLeft3, CustomCallBuilders.OperatorRef, CustomCallBuilders.OperatorDereference, CustomCallBuilders.OperatorColonEquals, CustomCallBuilders.GenericZero, CustomCallBuilders.GenericOne, CustomCallBuilders.IntrinsicGetArray, CustomCallBuilders.IntrinsicSetArray, CustomCallBuilders.IntrinsicGetArray2D, CustomCallBuilders.IntrinsicSetArray2D, CustomCallBuilders.ArrayGetLongLength, CustomCallBuilders.ArrayGetLength, CustomCallBuilders.SystemMathRoundFloat, CustomCallBuilders.SystemMathSinFloat, CustomCallBuilders.SystemMathCosFloat, CustomCallBuilders.SystemMathLogFloat, CustomCallBuilders.SystemMathExpFloat, CustomCallBuilders.SystemMathSqrtFloat, CustomCallBuilders.SystemMathRoundDouble, CustomCallBuilders.SystemMathSinDouble, CustomCallBuilders.SystemMathCosDouble, CustomCallBuilders.SystemMathLogDouble, CustomCallBuilders.SystemMathExpDouble, CustomCallBuilders.SystemMathSqrtDouble, CustomCallBuilders.FSharpPrintFormatLine, CustomCallBuilders.FSharpPrintFormat, CustomCallBuilders.ConsoleWriteLineUnit, CustomCallBuilders.ConsoleWriteLineBoolean, CustomCallBuilders.ConsoleWriteBoolean, CustomCallBuilders.ConsoleWriteLineInt32, CustomCallBuilders.ConsoleWriteInt32, CustomCallBuilders.ConsoleWriteLineInt64, CustomCallBuilders.ConsoleWriteInt64, CustomCallBuilders.ConsoleWriteLineUInt32, CustomCallBuilders.ConsoleWriteUInt32, CustomCallBuilders.ConsoleWriteLineUInt64, CustomCallBuilders.ConsoleWriteUInt64, CustomCallBuilders.ConsoleWriteLineSingle, CustomCallBuilders.ConsoleWriteSingle, CustomCallBuilders.ConsoleWriteLineDouble, CustomCallBuilders.ConsoleWriteDouble, CustomCallBuilders.ConsoleWriteLineString, CustomCallBuilders.ConsoleWriteString, CustomCallBuilders.ConsoleWriteLineObject, CustomCallBuilders.ConsoleWriteObject, CustomCallBuilders.ConsoleWriteLineFormat1, CustomCallBuilders.ConsoleWriteFormat1, CustomCallBuilders.ConsoleWriteLineFormat2, CustomCallBuilders.ConsoleWriteFormat2, CustomCallBuilders.ConsoleWriteLineFormat3, CustomCallBuilders.ConsoleWriteFormat3, CustomCallBuilders.ConsoleWriteLineFormat4, CustomCallBuilders.ConsoleWriteFormat4, CustomCallBuilders.ConsoleWriteLineFormatN, CustomCallBuilders.ConsoleWriteFormatN });
            // init CustomPropertyGetBuilder map
            PropertyBuilderPair1 = new Tuple<System.Reflection.PropertyInfo, ICustomPropertyGetBuilder>(typeof(System.Array).GetProperty(StringPool.ReadString(61789)), new CustomPropertyGetBuilders.ArrayRankPropertyBuilder());
            // Property keys come from System.Array by pooled names; GetProperty returns null when
            // no property matches, and that null would become the key.
            PropertyBuilderPair2 = new Tuple<System.Reflection.PropertyInfo, ICustomPropertyGetBuilder>(typeof(System.Array).GetProperty(StringPool.ReadString(61798)), new CustomPropertyGetBuilders.ArrayLongLengthPropertyBuilder());
            // All three property keys belong to System.Array, each with a freshly constructed
            // builder.
            PropertyBuilderPair3 = new Tuple<System.Reflection.PropertyInfo, ICustomPropertyGetBuilder>(typeof(System.Array).GetProperty(StringPool.ReadString(61819)), new CustomPropertyGetBuilders.ArrayLengthPropertyBuilder());
            // Three entries from CustomPropertyGetBuilders, in the same order as the three pairs
            // above: ArrayRank, ArrayLongLength, ArrayLength.
            PropertyBuilderPairList = ListModule.OfArray(new Tuple<System.Reflection.PropertyInfo, ICustomPropertyGetBuilder>[] {CustomPropertyGetBuilders.ArrayRank, CustomPropertyGetBuilders.ArrayLongLength, CustomPropertyGetBuilders.ArrayLength});
            // init ICustomToUnmanagedMarshaler map
            MarshalerPair1 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(bool), new CustomToUnmanagedMarshaler.BoolMarshaler());
            // Each scalar to-unmanaged marshaler is a fresh instance; bool comes first in this
            // group, whereas the type group starts with Unit and void.
            MarshalerPair2 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(sbyte), new CustomToUnmanagedMarshaler.SByteMarshaler());
            MarshalerPair3 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(byte), new CustomToUnmanagedMarshaler.ByteMarshaler());
            MarshalerPair4 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(short), new CustomToUnmanagedMarshaler.Int16Marshaler());
            MarshalerPair5 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(ushort), new CustomToUnmanagedMarshaler.UInt16Marshaler());
            MarshalerPair6 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(int), new CustomToUnmanagedMarshaler.Int32Marshaler());
            MarshalerPair7 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(uint), new CustomToUnmanagedMarshaler.UInt32Marshaler());
            MarshalerPair8 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(long), new CustomToUnmanagedMarshaler.Int64Marshaler());
            MarshalerPair9 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(ulong), new CustomToUnmanagedMarshaler.UInt64Marshaler());
            // IntPtr and UIntPtr get marshalers of their own, separate from the 64-bit integer
            // ones.
            MarshalerPair10 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(IntPtr), new CustomToUnmanagedMarshaler.IntPtrMarshaler());
            MarshalerPair11 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(UIntPtr), new CustomToUnmanagedMarshaler.UIntPtrMarshaler());
            MarshalerPair12 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(float), new CustomToUnmanagedMarshaler.SingleMarshaler());
            MarshalerPair13 = new Tuple<Type, ICustomToUnmanagedMarshaler>(typeof(double), new CustomToUnmanagedMarshaler.DoubleMarshaler());
            Marshaler = new CustomToUnmanagedMarshaler.StructMarshaler();
            ManagedType19 = typeof(System.Tuple<object>);
            // The same IsGenericType guard, now on CustomToUnmanagedMarshaler's tuple types; all
            // eight tuple pairs hold the one CustomToUnmanagedMarshaler.TupleMarshaler object.
            Type tuple1MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple1Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple1Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple1Type;
            MarshalerPair14 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple1MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType20 = typeof(System.Tuple<object, object>);
            Type tuple2MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple2Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple2Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple2Type;
            MarshalerPair15 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple2MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType21 = typeof(System.Tuple<object, object, object>);
            Type tuple3MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple3Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple3Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple3Type;
            MarshalerPair16 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple3MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType22 = typeof(System.Tuple<object, object, object, object>);
            Type tuple4MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple4Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple4Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple4Type;
            MarshalerPair17 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple4MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType23 = typeof(System.Tuple<object, object, object, object, object>);
            Type tuple5MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple5Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple5Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple5Type;
            MarshalerPair18 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple5MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType24 = typeof(System.Tuple<object, object, object, object, object, object>);
            Type tuple6MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple6Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple6Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple6Type;
            MarshalerPair19 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple6MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType25 = typeof(System.Tuple<object, object, object, object, object, object, object>);
            Type tuple7MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple7Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple7Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple7Type;
            MarshalerPair20 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple7MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            ManagedType26 = typeof(System.Tuple<object, object, object, object, object, object, object, object>);
            Type tuple8MarshalerDefinition = CustomToUnmanagedMarshaler.Tuple8Type.IsGenericType ? CustomToUnmanagedMarshaler.Tuple8Type.GetGenericTypeDefinition() : CustomToUnmanagedMarshaler.Tuple8Type;
            MarshalerPair21 = new Tuple<Type, ICustomToUnmanagedMarshaler>(tuple8MarshalerDefinition, CustomToUnmanagedMarshaler.TupleMarshaler);
            // 21 entries with all signed integers before the unsigned ones, unlike the alternating
            // order of the type and constant lists, then the pointer-sized types, Bool, Single,
            // Double and the eight tuples.
            MarshalerPairList = ListModule.OfArray(new Tuple<Type, ICustomToUnmanagedMarshaler>[] { CustomToUnmanagedMarshaler.SInt8, CustomToUnmanagedMarshaler.SInt16, CustomToUnmanagedMarshaler.SInt32, CustomToUnmanagedMarshaler.SInt64, CustomToUnmanagedMarshaler.UInt8, CustomToUnmanagedMarshaler.UInt16, CustomToUnmanagedMarshaler.UInt32, CustomToUnmanagedMarshaler.UInt64, CustomToUnmanagedMarshaler.SIntPtr, CustomToUnmanagedMarshaler.UIntPtr, CustomToUnmanagedMarshaler.Bool, CustomToUnmanagedMarshaler.Single, CustomToUnmanagedMarshaler.Double, CustomToUnmanagedMarshaler.Tuple1, CustomToUnmanagedMarshaler.Tuple2, CustomToUnmanagedMarshaler.Tuple3, CustomToUnmanagedMarshaler.Tuple4, CustomToUnmanagedMarshaler.Tuple5, CustomToUnmanagedMarshaler.Tuple6, CustomToUnmanagedMarshaler.Tuple7, CustomToUnmanagedMarshaler.Tuple8 });
            // init ICustomOfUnmanagedMarshaler map
            UnmarshalerPair1 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(bool), new CustomOfUnmanagedMarshaler.BoolMarshaler());
            // The unmarshaler group covers the same thirteen scalar keys as the first thirteen
            // marshaler pairs, each with a fresh CustomOfUnmanagedMarshaler instance, and adds no
            // tuple or struct entry.
            UnmarshalerPair2 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(sbyte), new CustomOfUnmanagedMarshaler.SByteMarshaler());
            UnmarshalerPair3 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(byte), new CustomOfUnmanagedMarshaler.ByteMarshaler());
            UnmarshalerPair4 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(short), new CustomOfUnmanagedMarshaler.Int16Marshaler());
            UnmarshalerPair5 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(ushort), new CustomOfUnmanagedMarshaler.UInt16Marshaler());
            UnmarshalerPair6 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(int), new CustomOfUnmanagedMarshaler.Int32Marshaler());
            UnmarshalerPair7 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(uint), new CustomOfUnmanagedMarshaler.UInt32Marshaler());
            UnmarshalerPair8 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(long), new CustomOfUnmanagedMarshaler.Int64Marshaler());
            UnmarshalerPair9 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(ulong), new CustomOfUnmanagedMarshaler.UInt64Marshaler());
            UnmarshalerPair10 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(IntPtr), new CustomOfUnmanagedMarshaler.IntPtrMarshaler());
            UnmarshalerPair11 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(UIntPtr), new CustomOfUnmanagedMarshaler.UIntPtrMarshaler());
            UnmarshalerPair12 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(float), new CustomOfUnmanagedMarshaler.SingleMarshaler());
            UnmarshalerPair13 = new Tuple<Type, ICustomOfUnmanagedMarshaler>(typeof(double), new CustomOfUnmanagedMarshaler.DoubleMarshaler());
            // 13 entries in the same scalar order as MarshalerPairList; with no tuples here, a
            // tuple entry in MarshalerPairList has no counterpart in this list.
            UnmarshalerPairList = ListModule.OfArray(new Tuple<Type, ICustomOfUnmanagedMarshaler>[] { CustomOfUnmanagedMarshaler.SInt8, CustomOfUnmanagedMarshaler.SInt16, CustomOfUnmanagedMarshaler.SInt32, CustomOfUnmanagedMarshaler.SInt64, CustomOfUnmanagedMarshaler.UInt8, CustomOfUnmanagedMarshaler.UInt16, CustomOfUnmanagedMarshaler.UInt32, CustomOfUnmanagedMarshaler.UInt64, CustomOfUnmanagedMarshaler.SIntPtr, CustomOfUnmanagedMarshaler.UIntPtr, CustomOfUnmanagedMarshaler.Bool, CustomOfUnmanagedMarshaler.Single, CustomOfUnmanagedMarshaler.Double });
        }
    }
}
