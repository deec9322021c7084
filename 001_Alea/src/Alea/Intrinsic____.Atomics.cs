/*
 * Turns calls to device atomic methods into IR calls while a module is being built.
 * DoNothingAttribute is a call builder that replaces any call it marks with a void value.
 * ca87c6be8413f5013d9fdb8d64a84e6db checks the call's shape and routes it by argument count and
 * value type. Three-argument calls reach BuildCompareAndSwap, which resolves the address space,
 * casts the pointer, builds a function type and emits an armcall named by the value's result type.
 * The public __atomic_* stubs carry an AtomicOperationAttribute naming the operation, and their
 * bodies never read address or value.
 */
namespace Alea {
    public static partial class Intrinsic____ {
        /// <summary>
        /// AttributeTargets value 64 is Method, so each attribute here can mark methods only, once
        /// per method; SourceConstructFlags 3 marks an F# object type.
        /// </summary>
        [global::System.AttributeUsageAttribute((global::System.AttributeTargets)64, AllowMultiple = false)]
        [global::System.SerializableAttribute]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags)3)]
        public class DoNothingAttribute : global::System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Ignores instance, method and args and always returns Some, so a marked call is never
            /// passed on to another builder and emits only a void value built in the given context.
            /// </summary>
            global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // Only the Atom.get_global() atom and the context feed the void value; nothing
                // from the original call survives into the IR.
                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Constructs.IR.void_(Atom.get_global(), context));
            }
        }
        [global::System.AttributeUsageAttribute((global::System.AttributeTargets)64, AllowMultiple = false)]
        [global::System.SerializableAttribute]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags)3)]
        internal partial class IntrinsicFunctionAttribute : global::System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// DefaultValue lets F# leave this field zero-initialised without a constructor
            /// assignment, so an unset MinimalArch reads as 0.
            /// </summary>
            [global::Microsoft.FSharp.Core.DefaultValueAttribute]
            internal int MinimalArch;
            internal string functionName;
        }
        /// <summary>
        /// Emits the three-operand atomic call for one address, compare and value, returning Some
        /// of the call's IR value, or whatever c132b326b25d79409acf4dcc6a6340ba3 yields for an
        /// unsupported result type; unit is not read.
        /// </summary>
        internal static global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> BuildCompareAndSwap(Intrinsic____.AtomicOperationAttribute atomicOperation, IRModuleBuildingContext context, Constructs.IRValue value, Constructs.IRValue address, Constructs.IRValue compare, Constructs.IRType valueType, global::Microsoft.FSharp.Core.Unit unit)
        {
            global::System.Tuple<string, Constructs.IRValue> spaceAndPointer;
            // The address space comes from the address value's own IR type, viewed as a device
            // pointer type.
            AddressSpace addressSpace = Atom.get_address_space(Constructs.IR.deviceptr_of_ir_type(Constructs.IR.type_of_value_ir_value(address)));
            // Tag 1 keeps the address unchanged, while tags 2 and 3 share one arm that rewrites
            // the pointer through the NVVM builder with Tags.htag_new_cuda_generic; every other
            // tag goes to c4814e43f6a10efdb9b00962b0edf9935 with the operation and space, and its
            // result is used as the pair.
            switch (Atom.tag_address_space(addressSpace))
            {
                case 1:
                    spaceAndPointer = new global::System.Tuple<string, Constructs.IRValue>(Atom.get_global(), address);
                    break;
                case 2:
                case 3:
                    spaceAndPointer = new global::System.Tuple<string, Constructs.IRValue>(Atom.get_global(), Builders.NVVMIntrinsic.builders_nvvm_119().__atomic_shared_other_const_interleaved_barrier(Atom.get_global(), context, address, Tags.htag_new_cuda_generic));
                    break;
                default:
                    spaceAndPointer = c4814e43f6a10efdb9b00962b0edf9935<global::System.Tuple<string, Constructs.IRValue>>(atomicOperation, addressSpace);
                    break;
            }
            // In both shown arms the space string is Atom.get_global(); it only feeds the
            // formatting of the call name below.
            string space = spaceAndPointer.Item1;
            Constructs.IRValue pointer = spaceAndPointer.Item2;
            string pointerName;
            // The pointer kind is read from the possibly rewritten pointer, not from the original
            // address, so tags 2 and 3 are judged by the type the NVVM builder returned.
            if (Tags.as_new_htag_cuda_deviceptrkind(Constructs.IR.deviceptr_kind_of_ir_type(Constructs.IR.deviceptr_of_ir_type(Constructs.IR.type_of_value_ir_value(pointer)))).Equals(new Tags._new_htag_cuda_deviceptrkind_Generic("Generic", false)))
            {
                pointerName = Atom.get__ptr();
            }
            else
            {
                pointerName = Atom.get__global_ptr();
            }
            Constructs.IRType pointeeType;
            // Same test as above, so pointerName and pointeeType are always chosen together: the
            // Generic kind gives get__ptr with ulong, any other kind gives get__global_ptr with
            // uint.
            if (Tags.as_new_htag_cuda_deviceptrkind(Constructs.IR.deviceptr_kind_of_ir_type(Constructs.IR.deviceptr_of_ir_type(Constructs.IR.type_of_value_ir_value(pointer)))).Equals(new Tags._new_htag_cuda_deviceptrkind_Generic("Generic", false)))
            {
                pointeeType = Constructs.IR.deref_of_ir_value(Builders.NVVMIntrinsic.builders_nvvm_119().nvvm_atomic_cmpxchg_ptr_ptr_ptr_src(true), context, typeof(ulong));
            }
            else
            {
                pointeeType = Constructs.IR.deref_of_ir_value(Builders.NVVMIntrinsic.builders_nvvm_119().nvvm_atomic_cmpxchg_ptr_ptr_ptr_src(true), context, typeof(uint));
            }
            Constructs.IRValue castPointer;
            Constructs.IRType callType = pointeeType;
            // The pointer is bitcast to the chosen type so its IR type matches the first parameter
            // of the function type built next.
            castPointer = Constructs.IR.cast_of_ir_value(Atom.get_bitcast(), context, pointer, callType);
            // The function type returns the value's type and takes (castPointer, compare, value)
            // in that order; the argument lists passed to armcall use the same order, and the two
            // must change together.
            callType = Constructs.IR.functionPtr_of_ir_type(Atom.get_void(), context, Constructs.IR.type_of_value_ir_value(value), global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(Constructs.IR.type_of_value_ir_value(castPointer), global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(Constructs.IR.type_of_value_ir_value(compare), global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(Constructs.IR.type_of_value_ir_value(value), global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Empty))));
            // The tag of the value type's result type picks the call: tag 16 makes resultTag - 16
            // equal 0 and takes the first arm, tag 20 falls to the inner switch where resultTag -
            // 20 is 0, and any other tag, such as 17, reaches c132b326b25d79409acf4dcc6a6340ba3.
            int resultTag = Tags.tag_IRType(Constructs.IR.resultType_of_ir_type(valueType));
            string callName;
            string callSuffix;
            switch (resultTag - 16)
            {
                case 0:
                    // The call name is formatted from the space string and the suffix from
                    // pointerName, each through its own format and continuation atom.
                    callName = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)Atom.get_add(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(60726))).Invoke(space);
                    callSuffix = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)Atom.get___43_3f_65_33_32_32_3f_64_37_33_32_3f_74_33_32(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(60791))).Invoke(pointerName);
                    // The optional flag is true only when the pointer kind's tag is 1; the last
                    // armcall argument is passed as null.
                    return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Constructs.IR.armcall_of_ir_value(Atom.get_global(), context, callType, callName, callSuffix, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(castPointer, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(compare, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(value, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty))), global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(Tags.tag_new_htag_cuda_deviceptrkind(Constructs.IR.deviceptr_kind_of_ir_type(Constructs.IR.deviceptr_of_ir_type(Constructs.IR.type_of_value_ir_value(pointer)))) == 1), null));
                default:
                    switch (resultTag - 20)
                    {
                        case 0:
                            // Same build as the tag-16 arm, but with a different name atom, suffix
                            // atom and format indices; the pointer, operands and flag rule are
                            // identical.
                            callName = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)Atom.get___RM_5f_asm__RF_integer__68972081(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(60642))).Invoke(space);
                            callSuffix = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)Atom.get___43_3f_64_33_33_32_3f_64_37_33_32_3f_74_33_32(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(60707))).Invoke(pointerName);
                            return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Constructs.IR.armcall_of_ir_value(Atom.get_global(), context, callType, callName, callSuffix, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(castPointer, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(compare, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(value, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty))), global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(Tags.tag_new_htag_cuda_deviceptrkind(Constructs.IR.deviceptr_kind_of_ir_type(Constructs.IR.deviceptr_of_ir_type(Constructs.IR.type_of_value_ir_value(pointer)))) == 1), null));
                        default:
                            // Result types other than tags 16 and 20 are not emitted here; the
                            // operation and value go to c132b326b25d79409acf4dcc6a6340ba3.
                            return c132b326b25d79409acf4dcc6a6340ba3<global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(atomicOperation, value);
                    }
            }
        }
        /// <summary>
        /// Checks a call's shape and builds its IR, returning null (None) for shapes it does not
        /// accept: an instance call, fewer than two arguments, more than three, or three when
        /// operationName is not the matched atom.
        /// </summary>
        internal static global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> ca87c6be8413f5013d9fdb8d64a84e6db(Intrinsic____.AtomicOperationAttribute atomicOperation, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, IRModuleBuildingContext context, string operationName, global::Microsoft.FSharp.Core.Unit unit)
        {
            bool isCompareAndSwap = string.Equals(operationName, Atom.get_intrinsic_load_N());
            // An F# list whose TailOrNull is null is empty, so this rejects instance calls and
            // empty argument lists.
            if (instance != null || args.TailOrNull == null)
            {
                return null;
            }
            var first = args;
            // For [a], the tail is the empty list, whose own tail is null, so one-argument calls
            // stop here; [a; v] passes.
            if (first.TailOrNull.TailOrNull == null)
            {
                return null;
            }
            var second = first.TailOrNull;
            // For [a; c; v], second is [c; v] and its tail [v] is not null, so this branch holds
            // exactly when there are at least three arguments; [a; v] falls to the else branch.
            if (second.TailOrNull.TailOrNull != null)
            {
                if (!isCompareAndSwap)
                {
                    return null;
                }
                var third = second.TailOrNull;
                // For three arguments third is [v], whose tail is empty and gives null, so four or
                // more arguments, e.g. [a; b; c; d], return null here.
                if (third.TailOrNull.TailOrNull != null)
                {
                    return null;
                }
                // Arguments arrive as address, compare, value, which matches the parameter order
                // of __atomic_cas.
                Constructs.IRValue casValue = third.HeadOrDefault;
                Constructs.IRValue casAddress = first.HeadOrDefault;
                Constructs.IRValue casCompare = second.HeadOrDefault;
                Constructs.IRType casValueType = Constructs.IR.type_of_value_ir_value(casValue);
                // Only a value type with an operand view reaches BuildCompareAndSwap; any other
                // value goes to c132b326b25d79409acf4dcc6a6340ba3.
                if (Constructs.IR.operand_of_ir_type(casValueType) != null)
                {
                    return BuildCompareAndSwap(atomicOperation, context, casValue, casAddress, casCompare, casValueType, null);
                }
                return c132b326b25d79409acf4dcc6a6340ba3<global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(atomicOperation, casValue);
            }
            else
            {
                // Two-argument calls arrive as address then value, as in __atomic_add and the
                // other two-parameter stubs.
                Constructs.IRValue value = second.HeadOrDefault;
                Constructs.IRValue address = first.HeadOrDefault;
                Constructs.IRType valueType = Constructs.IR.type_of_value_ir_value(value);
                // Operand-typed values are checked before device-pointer-typed ones, and each path
                // wraps its helper's result in Some.
                if (Constructs.IR.operand_of_ir_type(valueType) != null)
                {
                    return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(c6bd5d9e642acad02bb5c1bf7cb903c43(atomicOperation, context, address, value));
                }
                if (Constructs.IR.deviceptr_of_ir_type(valueType) != null)
                {
                    return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(c771f73de3c4411897434fc73d78abf06(atomicOperation, context, address, value));
                }
                // A value that is neither an operand nor a device pointer goes to
                // c132b326b25d79409acf4dcc6a6340ba3 with the operation.
                return c132b326b25d79409acf4dcc6a6340ba3<global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(atomicOperation, value);
            }
        }
        /// <summary>
        /// The counts {1, 1} mark two curried parameters of one element each; the "add" string is
        /// the operation name that the attribute carries.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("add")]
        public static T __atomic_add<T>(deviceptr<T> address, T value)
        {
            // The body ignores address and value: it formats one string argument with format index
            // 6486 and hands it to a cgm<T> continuation, whose result is returned as T.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgm<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60bF());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("sub")]
        public static T __atomic_sub<T>(deviceptr<T> address, T value)
        {
            // Identical in shape to __atomic_add; only the continuation type cgn<T> and the string
            // atom differ.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgn<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60b4C());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("xchg")]
        public static T __atomic_exch<T>(deviceptr<T> address, T value)
        {
            // The "xchg" attribute string differs from the method name __atomic_exch, so anything
            // keyed on the operation name sees "xchg".
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgo<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60b8F());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("min")]
        public static T __atomic_min<T>(deviceptr<T> address, T value)
        {
            // Same shape as the other two-parameter stubs, using continuation cgp<T> and its own
            // atom; format index 6486 is shared by all of them.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgp<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60bECA());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("max")]
        public static T __atomic_max<T>(deviceptr<T> address, T value)
        {
            // Uses continuation cgq<T>; the body still never reads address or value.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgq<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60b511());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("inc")]
        public static T __atomic_inc<T>(deviceptr<T> address, T value)
        {
            // Although "inc" is named for an increment, the stub still takes a value argument, so
            // calls reach the dispatcher with two arguments like the other stubs.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgr<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60b92C21F());
        }
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
        [Intrinsic____.AtomicOperationAttribute("dec")]
        public static T __atomic_dec<T>(deviceptr<T> address, T value)
        {
            // Takes address and value like "inc", with continuation cgs<T> and its own atom.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgs<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60bd02());
        }
        /// <summary>
        /// The counts {1, 1, 1} give three curried parameters, the only three-argument stub here,
        /// so its calls reach the three-argument branch of the dispatcher.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1})]
        [Intrinsic____.AtomicOperationAttribute("cas")]
        public static T __atomic_cas<T>(deviceptr<T> address, T compare, T value)
        {
            // Same formatting shape as the other stubs, with continuation cgt<T>; compare and
            // value are not read.
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Intrinsic____.cgt<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Atom.get___25s_5f_5f_25_5f_5f_25s(6486))).Invoke(Atom.get_core_7432f14ef13d0b211fd60bCBE());
        }
    }
}
