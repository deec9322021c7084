using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Alea;
using Alea.IL;

namespace Alea
{
    #region Intrinsic
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static partial class Intrinsic____
    {
        /// <summary>
        /// Builds the continuation used with PrintFormatToStringThen. It always throws an Exception
        /// carrying the formatted text, so no value of T is ever returned.
        /// </summary>
        private static FSharpFunc<string, T> FailWith<T>()
        {
            return FSharpFunc<string, T>.FromConverter(message => throw new Exception(message));
        }

        /// <summary>The 'device_only' function. Throws when called on host.</summary>
        [DeviceOnly]
        public static T __device_only<T>()
        {
            throw new Exception("__device_only");
        }

        /// <summary>The 'device_only' function. Throws with the given message when called on host.</summary>
        [DeviceOnly]
        public static T __device_only_with_message<T>(string message)
        {
            // The format string holds no placeholders, so the thrown message is always
            // "__device_only". The message argument does not appear in the exception.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke(message);
        }

        /// <summary>The 'lab' function.</summary>
        [Lab]
        public static void __lab()
        {
            // Unlike __unroll or __debug, calling this on the host throws the same "__device_only"
            // exception.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(FailWith<Unit>(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("__device_only")).Invoke("__lab");
        }

        /// <summary>The 'debug' function.</summary>
        [Debug]
        public static void __debug<T>(T o)
        {
        }

        /// <summary>The 'unroll' function. Provide a hint to the compiler to unroll the following loop.</summary>
        [Unroll]
        public static void __unroll()
        {
        }

        /// <summary>The 'sizeof' function. Get the size of a struct.</summary>
        [SizeOfFunction]
        public static int __sizeof<T>()
        {
            // The runtime context of this process is enough because only the layout of T is
            // needed. No module state is kept.
            Constructs.IRType ret = Builders.IRTypeBuilder.Instance.Build(typeof(T), null);
            // The size comes from the IR layout of T, which is the layout the device code uses,
            // not a host marshalling size.
            return Alea.IL.Worker.toIRTypeCore(ret).size;
        }

        /// <summary>The 'alignof' function. Get the alignment of a struct.</summary>
        [AlignOfFunction]
        public static int __alignof<T>()
        {
            // This uses the same IR layout path as __sizeof, so the alignment reported here
            // matches the one the device code assumes.
            Constructs.IRType ret = Builders.IRTypeBuilder.Instance.Build(typeof(T), null);
            return Alea.IL.Worker.toIRTypeCore(ret).alignment;
        }

        /// <summary>The 'null' function. Returns a null device pointer.</summary>
        [NullFunction]
        public static deviceptr<T> __null<T>()
        {
            // The default deviceptr is the null device pointer. This is one of the few members
            // here that also runs on the host.
            return default(deviceptr<T>);
        }

        /// <summary>The 'undef' function. Provide the undefined value according to type.</summary>
        [Undef]
        public static T __undef<T>()
        {
            // The format has no placeholders, so the text passed to Invoke is dropped. The host
            // exception message is always "__device_only".
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'default_value' function.</summary>
        [__DefaultValue]
        public static T __default_value<T>()
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'eval' function. Evaluate a quotation on host and returns the result.</summary>
        [Eval]
        public static T __eval<T>(FSharpExpr<T> expr)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'static_assert' function.</summary>
        [StaticAssert]
        public static void __static_assert(bool pred)
        {
        }

        /// <summary>The 'is_static_constant' function. Returns true is value is a static constant.</summary>
        [IsStaticConstant]
        public static bool __is_static_constant<T>(T value)
        {
            // On the host, any non-null value counts as a static constant, so this is true for
            // every value type and false only for a null reference.
            return value != null;
        }

        /// <summary>The 'box' function. Box a scalar value.</summary>
        [BoxFunction]
        public static T __box<T>(T x)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'unbox' function. Unbox a scalar value.</summary>
        [UnboxFunction]
        public static T __unbox<T>(T x)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'address_of_array' function.</summary>
        [AddressOfArray]
        public static deviceptr<T> __address_of_array<T>(T[] array)
        {
            // Every array-address variant throws on the host. The name passed to Invoke is dropped
            // by the placeholder-free format.
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("address_of_array");
        }

        /// <summary>The 'address_of_array' function.</summary>
        [AddressOfArray]
        public static deviceptr<T> __address_of_array2d<T>(T[,] array)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("address_of_array2d");
        }

        /// <summary>The 'address_of_array' function.</summary>
        [AddressOfArray]
        public static deviceptr<T> __address_of_array3d<T>(T[,,] array)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("address_of_array3d");
        }

        /// <summary>The 'ref_to_ptr' function.</summary>
        [RefToPtrFunction]
        public static deviceptr<T> __ref_to_ptr<T>(FSharpRef<T> var)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'ptr_to_ref' function.</summary>
        [ReflectedDefinition]
        public static FSharpRef<T> __ptr_to_ref<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(FailWith<FSharpRef<T>>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'obj_to_ptr' function.</summary>
        [ObjToPtrFunction]
        public static deviceptr<T> __obj_to_ptr<T>(T obj)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'ptr_to_obj' function.</summary>
        [PtrToObjFunction]
        public static T __ptr_to_obj<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'ref_to_obj' function.</summary>
        [ReflectedDefinition]
        public static T __ref_to_obj<T>(FSharpRef<T> var)
        {
            // This line throws, so the return below is never reached on the host.
            deviceptr<T> ptr = PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("__obj_to_ptr");
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'obj_to_ref' function.</summary>
        [ReflectedDefinition]
        public static FSharpRef<T> __obj_to_ref<T>(T obj)
        {
            // This line throws, so the return below is never reached on the host.
            deviceptr<T> ptr = PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(FailWith<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("__device_only")).Invoke("__obj_to_ptr");
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(FailWith<FSharpRef<T>>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>("__device_only")).Invoke("__obj_to_ptr");
        }

        /// <summary>The 'ptr_volatile' function.</summary>
        [ReflectedDefinition]
        public static volatile_deviceptr<T> __ptr_volatile<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<volatile_deviceptr<T>, FSharpFunc<string, volatile_deviceptr<T>>>(FailWith<volatile_deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, volatile_deviceptr<T>>, Unit, string, volatile_deviceptr<T>, string>("__device_only")).Invoke("__ptr_volatile");
        }

        /// <summary>The 'ptr_reinterpret' function.</summary>
        [ReflectedDefinition]
        public static deviceptr<U> __ptr_reinterpret<T, U>(deviceptr<T> ptr)
        {
            // Taking a ref to the parameter reads the handle directly. The handle is then wrapped
            // unchanged under the new element type U, so U's size and alignment are not checked
            // here.
            ref deviceptr<T> VAR = ref ptr;
            // The handle keeps its value when rewrapped. A null pointer stays null.
            return new deviceptr<U>(VAR.handle);
        }

        /// <summary>The 'array_volatile' function.</summary>
        [ArrayVolatileFunction]
        public static T[] __array_volatile<T>(T[] array)
        {
            return PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(FailWith<T[]>(), new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>("__device_only")).Invoke("__address_of_array");
        }

        /// <summary>The 'array_reinterpret' function.</summary>
        [ArrayReinterpretFunction]
        public static U[] __array_reinterpret<T, U>(T[] array)
        {
            return PrintfModule.PrintFormatToStringThen<U[], FSharpFunc<string, U[]>>(FailWith<U[]>(), new PrintfFormat<FSharpFunc<string, U[]>, Unit, string, U[], string>("__device_only")).Invoke("__array_reinterpret");
        }

        /// <summary>The 'obj_volatile' function.</summary>
        [ObjVolatileFunction]
        public static T __obj_volatile<T>(T obj)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(FailWith<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("__device_only")).Invoke("__address_of_array");
        }

        /// <summary>Expands an array reinterpretation, after checking that both element types agree in size and alignment.</summary>
        internal static FSharpOption<Constructs.IRValue> __expandSizeOf(System.Reflection.MethodInfo minfo, IRModuleBuildingContext m, Constructs.IRValue addr, Unit unitVar0)
        {
            // The address space is taken from the source array's pointer, so the pointer built
            // below stays in the same memory space as the pointer it replaces.
            AddressSpace addressSpace = addr.Reference.Pointer.Type.Pointer.AddressSpace;
            Constructs.IRType srcType = Alea.IL.Worker.toIRType(m, minfo.GetParameters()[0].ParameterType.GetElementType());
            Constructs.IRType retType = Alea.IL.Worker.toIRType(m, minfo.ReturnType.GetElementType());
            // Reinterpreting the array needs both element types to be the same size. A mismatch
            // raises an exception and the expansion stops. For example, an 8-byte source read as a
            // 4-byte target fails here.
            if (Alea.IL.Worker.toIRTypeCore(srcType).size != Alea.IL.Worker.toIRTypeCore(retType).size)
            {
                // FailWith always throws, so on mismatch this call never returns. The format takes
                // the two IR types as its two %A arguments, in that order.
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>>(FailWith<Unit>(), new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>, Unit, string, Unit, Tuple<Constructs.IRType, Constructs.IRType>>("expecting the same type size, %A vs %A")).Invoke(srcType).Invoke(retType);
            }

            // Alignment must also match, so a load emitted for the target type never assumes a
            // stronger alignment than the source address gives.
            if (Alea.IL.Worker.toIRTypeCore(srcType).alignment != Alea.IL.Worker.toIRTypeCore(retType).alignment)
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>>(FailWith<Unit>(), new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>, Unit, string, Unit, Tuple<Constructs.IRType, Constructs.IRType>>("expecting the same type alignment, %A vs %A")).Invoke(srcType).Invoke(retType);
            }

            // Natural alignment is checked apart from declared alignment. Two types can agree on
            // one and differ on the other, and either difference blocks the reinterpretation.
            if (Alea.IL.Worker.toIRTypeCore(srcType).naturalAlignment != Alea.IL.Worker.toIRTypeCore(retType).naturalAlignment)
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>>(FailWith<Unit>(), new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, Unit>>, Unit, string, Unit, Tuple<Constructs.IRType, Constructs.IRType>>("expecting the same type natural alignment, %A vs %A")).Invoke(srcType).Invoke(retType);
            }

            // The new pointer type points at the return array type, not the source one. The
            // reference below therefore yields an array of the target type.
            Constructs.IRType pDataType = addr.Reference.Pointer.Type.Pointer.NewWith(Alea.IL.Worker.toIRType(m, minfo.ReturnType)).Pointer.NewWith(addressSpace);
            // The array's pointer is cast, so the source pointer type is not carried into the
            // new pointer.
            Constructs.IRValue addrCasted = addr.Reference.Pointer;
            Constructs.IRValue addrVolatile = Builders.IRCommonInstructionBuilder.Instance.BuildBitCast(m, addrCasted, pDataType);
            // The result is always Some. Every failing check has already thrown before this point.
            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(m, addrVolatile, null));
        }
    }
    #endregion
}
