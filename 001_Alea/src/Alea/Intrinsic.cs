/*
 * Declares a set of intrinsic operations as static methods, each tagged with an attribute. Most
 * host bodies never perform the operation their name suggests; they pass the intrinsic's own name
 * through F#'s format-to-string-then helper and return whatever the supplied continuation object
 * yields. A few bodies compute real values instead: size and alignment come from building an IR
 * type for `T`, `__null` and `__ptr_reinterpret` make pointer values directly, and the linear-id
 * helpers flatten CUDA-style thread and block indices. `CastReferenceToReturnType` is the one
 * helper that works on IR values: it checks layout compatibility and then emits a pointer bitcast.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.Constructs;
using static Alea.Builders;
using static Alea.Intrinsic____;

namespace Alea
{
    [AutoOpen]
    public static partial class Intrinsic
    {
        [DeviceOnly]
        public static a __device_only<a>()
        {
            // On the host this always throws, whatever `a` is, so any call that runs as ordinary
            // .NET code fails at once.
            throw new Exception("Cannot use __device_only outside of quotations");
        }

        [DeviceOnly]
        public static a __device_only_with_message<a>(string message)
        {
            // The format text and `message` are handed to `PrintFormatToStringThen`, and the
            // continuation's result is returned as `a`.
            return PrintfModule.PrintFormatToStringThen<a, FSharpFunc<string, a>>(new GenericMessageThrower<a>(), new PrintfFormat<FSharpFunc<string, a>, Unit, string, a, string>("__device_only_with_message")).Invoke(message);
        }

        [Lab]
        public static void __lab()
        {
            // Formats the literal name "__lab" with `%s` and passes it to the continuation; the
            // `Unit` result is discarded.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new GenericMessageThrower<Unit>(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("%s")).Invoke("__lab");
        }

        [Debug]
        public static void __debug<T>(T o)
        { }

        [Unroll]
        public static void __unroll()
        { }

        [SizeOfFunction]
        public static int __sizeof<T>()
        {
            Type t = typeof(T);

            // The type is built with a null context argument, so the result depends only on `T`
            // and the builder's own state.
            IRType type = IRTypeBuilder.Instance.Build(t, null);

            // Returns the byte size the IR layout assigns to `T`, which is not necessarily the
            // .NET managed size of the same type.
            return type.SizeInfo.size;
        }

        [AlignOfFunction]
        public static int __alignof<T>()
        {
            Type t = typeof(T);

            IRType type = IRTypeBuilder.Instance.Build(t, null);

            // Reads the `alignment` field of the same layout record that `__sizeof` uses, so both
            // values come from one IR type build.
            return type.SizeInfo.alignment;
        }

        [NullFunction]
        public static deviceptr<T> __null<T>()
        {
            // A default-initialized `deviceptr<T>`, so its handle holds that struct's default
            // value.
            return default(deviceptr<T>);
        }

        [Undef]
        public static T __undef<T>()
        {
            // Every method built on this pattern passes its own name as the `%s` argument, which
            // makes the name part of the text the continuation receives.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericMessageThrower<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__undef");
        }

        [__DefaultValue]
        public static T __default_value<T>()
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericMessageThrower<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__default_value");
        }

        [Eval]
        public static T __eval<T>(FSharpExpr<T> expr)
        {
            // `expr` is never read on the host; only the name "__eval" reaches the continuation.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericMessageThrower<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__eval");
        }

        [StaticAssert]
        public static void __static_assert(bool pred)
        { }

        [IsStaticConstant]
        public static bool __is_static_constant<T>(T value)
        {
            // Always returns false on the host, even for a literal argument.
            return false;
        }

        [BoxFunction]
        public static T __box<T>(T x)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericMessageThrower<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__box");
        }

        [UnboxFunction]
        public static T __unbox<T>(T x)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericMessageThrower<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__unbox");
        }

        [AddressOfArray]
        public static deviceptr<T> __address_of_array<T>(T[] array)
        {
            // The one-, two- and three-dimensional variants share the same attribute and differ
            // only in their array parameter type and the name they report.
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new GenericMessageThrower<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__address_of_array");
        }

        [AddressOfArray]
        public static deviceptr<T> __address_of_array2d<T>(T[,] array)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new GenericMessageThrower<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__address_of_array2d");
        }

        [AddressOfArray]
        public static deviceptr<T> __address_of_array3d<T>(T[,,] array)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new GenericMessageThrower<deviceptr<T>>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__address_of_array3d");
        }

        [RefToPtrFunction]
        public static deviceptr<T> __ref_to_ptr<T>(FSharpRef<T> var)
        {
            // Unlike the generic pattern above, this call and the pointer/ref conversions below
            // each pass a pointer- or ref-specific continuation type, but the shape of the call is
            // the same.
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new DevicePtrFailure<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__ref_to_ptr");
        }

        [ReflectedDefinition]
        public static FSharpRef<T> __ptr_to_ref<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(new FSharpRefFailure<T>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>("%s")).Invoke("__ptr_to_ref");
        }

        [ObjToPtrFunction]
        public static deviceptr<T> __obj_to_ptr<T>(T obj)
        {
            return PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new DevicePtrErrorHandler<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__obj_to_ptr");
        }

        [PtrToObjFunction]
        public static T __ptr_to_obj<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new GenericFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__ptr_to_obj");
        }

        [ReflectedDefinition]
        public static T __ref_to_obj<T>(FSharpRef<T> var)
        {
            // The result of this first call is discarded; only its side effects, if any, matter
            // before the second call.
            PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new DevicePtrMessageFailure<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__ref_to_ptr");
            // The returned value comes from this second call alone, which reports the name
            // "__ptr_to_obj".
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new ValueFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("%s")).Invoke("__ptr_to_obj");
        }

        [ReflectedDefinition]
        public static FSharpRef<T> __obj_to_ref<T>(T obj)
        {
            // As in `__ref_to_obj`, the first call's pointer result is dropped and only the ref
            // produced by the second call is returned.
            PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new DevicePtrRaiser<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__obj_to_ptr");
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(new RefRaiser<T>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>("%s")).Invoke("__ptr_to_ref");
        }

        [ReflectedDefinition]
        public static volatile_deviceptr<T> __ptr_volatile<T>(deviceptr<T> ptr)
        {
            return PrintfModule.PrintFormatToStringThen<volatile_deviceptr<T>, FSharpFunc<string, volatile_deviceptr<T>>>(new VolatileDevicePtrFailure<T>(), new PrintfFormat<FSharpFunc<string, volatile_deviceptr<T>>, Unit, string, volatile_deviceptr<T>, string>("%s")).Invoke("__ptr_volatile");
        }

        [ReflectedDefinition]
        public static deviceptr<U> __ptr_reinterpret<T, U>(deviceptr<T> ptr)
        {
            // Only the handle is copied into the new pointer; no size or alignment check is made
            // between `T` and `U`, unlike `CastReferenceToReturnType`.
            return new deviceptr<U>(ptr.handle);
        }

        internal static IRValue CastReferenceToReturnType(MethodInfo method, IRModuleBuildingContext context, IRValue value)
        {
            // `value` must be a reference; its pointer is read from `value.Reference` after the
            // checks.
            var sourceType = value.Type;
            // The target type is the IR type of the method's declared return type, built in the
            // current module context.
            var targetType = IRTypeBuilder.Instance.Build(context, method.ReturnType);
            FSharpFunc<IRType, FSharpFunc<IRType, Unit>> fail;
            // Three layout properties are compared in turn: size, alignment and natural alignment.
            // Each comparison is independent and uses its own format string and adapter.
            if (sourceType.SizeInfo.size != targetType.SizeInfo.size)
            {
                fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(new ThrowingMessageHandler(),
                          new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>, Unit, string, Unit, Tuple<IRType, IRType>>("error: cannot reinterpret cast from type %A to %A with different size info: %d vs %d"));
                // The curried failure function is wrapped in an adapter and invoked with the
                // source and target types as its two arguments.
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(new IRTypeCurriedAdapter(fail), sourceType, targetType);
            }
            if (sourceType.SizeInfo.alignment != targetType.SizeInfo.alignment)
            {
                fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(new MessageThrower2(),
                          new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>, Unit, string, Unit, Tuple<IRType, IRType>>("error: cannot reinterpret cast from type %A to %A with different alignment info: %d vs %d"));
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(new IRTypeCurriedForwarder(fail), sourceType, targetType);
            }
            if (sourceType.SizeInfo.naturalAlignment != targetType.SizeInfo.naturalAlignment)
            {
                fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(new MessageRaiser(),
                          new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>, Unit, string, Unit, Tuple<IRType, IRType>>("error: cannot reinterpret cast from type %A to %A with different natural alignment info: %d vs %d"));
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(new IRTypeCurriedInvoker(fail), sourceType, targetType);
            }
            var pointer = value.Reference.Pointer;
            // The bitcast reinterprets the same pointer as pointing to the target type without
            // moving or copying data.
            var bitcastedPointer = IRCommonInstructionBuilder.Instance.BuildPointerBitCast(context, pointer, targetType);
            // The bitcast pointer is wrapped back into a reference, so the caller receives a value
            // of the target type that aliases the original storage.
            return IRCommonInstructionBuilder.Instance.BuildReference(context, bitcastedPointer, null);
        }

        [ObjReinterpretFunction]
        public static U __obj_reinterpret<T, U>(T obj)
        {
            return PrintfModule.PrintFormatToStringThen<U, FSharpFunc<string, U>>(new ResultFailure<U>(), new PrintfFormat<FSharpFunc<string, U>, Unit, string, U, string>("%s")).Invoke("__obj_reinterpret");
        }

        [ReflectedDefinition]
        public static FSharpRef<U> __ref_reinterpret<T, U>(FSharpRef<T> var)
        {
            // Mirrors `__ref_to_obj`: the first call's result is dropped and only the ref returned
            // by the second call is kept.
            PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new DevicePtrInvalidFailure<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>("%s")).Invoke("__ref_to_ptr");
            return PrintfModule.PrintFormatToStringThen<FSharpRef<U>, FSharpFunc<string, FSharpRef<U>>>(new RefResultFailure<U>(), new PrintfFormat<FSharpFunc<string, FSharpRef<U>>, Unit, string, FSharpRef<U>, string>("%s")).Invoke("__ptr_to_ref");
        }

        [WarpSize]
        public static int __warp_size()
        {
            // Like the other name-reporting stubs, the host body produces no warp width of its
            // own; the value returned is whatever the continuation yields.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>("%s")).Invoke("__warp_size");
        }

        // 1D lineartid: threadIdx
        [ReflectedDefinition]
        public static int __lineartid1()
        {
            return threadIdx.x;
        }

        // 2D lineartid: y*ND.ax + x
        [ReflectedDefinition]
        public static int __lineartid2()
        {
            return threadIdx.y * blockDim.x + threadIdx.x;
        }

        // 3D lineartid: z*ND.ax*ND.ay + y*ND.ax + x
        [ReflectedDefinition]
        public static int __lineartid3()
        {
            // Example: with blockDim (32,4,2) and threadIdx (5,2,1), this gives 1*32*4 + 2*32 + 5
            // = 128 + 64 + 5 = 197.
            return threadIdx.z * blockDim.x * blockDim.y + threadIdx.y * blockDim.x + threadIdx.x;
        }

        [ReflectedDefinition]
        public static int __lineartid()
        {
            // The 3D form also covers 1D and 2D launches: when blockDim.y and blockDim.z are 1,
            // threadIdx.y and threadIdx.z are 0, so the result reduces to the lower-dimensional
            // formula.
            return __lineartid3();
        }

        [ReflectedDefinition]
        public static int __linearbid1()
        {
            // Uses only the x block index, so it is correct only when the grid is one-dimensional.
            return blockIdx.x;
        }

        // 2D linearbid: y*ND.ax + x
        [ReflectedDefinition]
        public static int __linearbid2()
        {
            return blockIdx.y * gridDim.x + blockIdx.x;
        }

        // 3D linearbid: z*ND.ax*ND.ay + y*ND.ax + x
        [ReflectedDefinition]
        public static int __linearbid3()
        {
            // Example: with gridDim (10,3,2) and blockIdx (4,1,1), this gives 1*10*3 + 1*10 + 4 =
            // 44.
            return blockIdx.z * gridDim.x * gridDim.y + blockIdx.y * gridDim.x + blockIdx.x;
        }

        [ReflectedDefinition]
        public static int __linearbid()
        {
            // As with `__lineartid`, the 3D formula gives the right index for 1D and 2D grids,
            // because the unused indices are 0.
            return __linearbid3();
        }

        [LaneID]
        public static int __laneid()
        {
            // Reports the name "__laneid" to an int-typed continuation; the host body does not
            // compute a lane index itself.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntErrorHandler(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>("%s")).Invoke("__laneid");
        }

    }
}
