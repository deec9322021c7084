/*
 * Supplies intrinsics that the IR compiler lowers specially: public helpers such as __sizeof,
 * __alignof and __ptr_reinterpret, plus attribute classes implementing ICustomCallBuilder, whose
 * Build takes the build context, an optional instance value, the reflected MethodInfo and the IR
 * argument list and returns Some IR value or None. Most Build methods first match a call shape (no
 * instance, a fixed argument count), then emit constants, casts, references or calls through
 * IRCommonInstructionBuilder. Both reinterpret paths compare size, alignment and natural alignment
 * before bitcasting. Mismatches, and the architecture check for named intrinsics, throw through F#
 * printf continuations built from the small FSharpFunc subclasses below.
 */
using System;

namespace Alea.CUDA
{
    /// <summary>
    /// AutoOpen makes these members visible to F# code that opens the namespace, without qualifying
    /// them by the module name; the CompilationMapping attribute marks the static class as an F#
    /// module.
    /// </summary>
    [Microsoft.FSharp.Core.AutoOpen]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Intrinsic
    {
        /// <summary>
        /// Host-side evaluation: builds the IR type for T without a module context and returns its
        /// byte size. The attached SizeOfFunctionAttribute handles the same call during IR
        /// building, where it emits the size as a constant instead of running this body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [SizeOfFunction]
        public static int __sizeof<T>()
        {
            var type = typeof (T);
            // IRTypeBuilder is reached through its shared Instance; this overload takes no build
            // context, unlike the ones used inside the Build methods below.
            var irType = Builders.IRTypeBuilder.Instance.Build(type);
            return irType.SizeInfo.size;
        }

        /// <summary>
        /// Host-side counterpart of AlignOfFunctionAttribute: same IR type construction as
        /// __sizeof, but it returns the alignment field of SizeInfo rather than the size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [AlignOfFunction]
        public static int __alignof<T>()
        {
            var type = typeof (T);
            var irType = Builders.IRTypeBuilder.Instance.Build(type);
            return irType.SizeInfo.alignment;
        }

        /// <summary>
        /// Produces a pointer to U at the same address as the given pointer to T. No size or
        /// alignment comparison happens here, unlike the reinterpret paths that go through
        /// ReinterpretArrayPointer and ReinterpretValuePointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute]
        public static Primitive.deviceptr<U> __ptr_reinterpret<T, U>(Primitive.deviceptr<T> ptr)
        {
            // Only the raw address is carried over; the element type changes purely through the
            // generic argument of the new deviceptr.
            return new Primitive.deviceptr<U>(ptr.address);
        }

        /// <summary>
        /// Lowers an array reinterpretation: the target element type comes from the element type of
        /// the intrinsic's declared return type, and the array length is kept. Any mismatch in
        /// size, alignment or natural alignment throws before IR is emitted; otherwise the array's
        /// pointer is bitcast to an array of the new element type and wrapped as a reference. The
        /// trailing Unit argument is not read; callers pass null for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> ReinterpretArrayPointer(System.Reflection.MethodInfo info, Contexts.IRModuleBuildingContext ctx, Constructs.IRValue value, Microsoft.FSharp.Core.Unit _arg1)
        {
            // The length is taken from the input array type and reused unchanged, so an input
            // array of 16 elements yields an output array type of 16 elements of the new element
            // type.
            var arrayLength = value.Type.Array.Length;
            var inputElementType = value.Type.Array.ElementType;
            // GetElementType strips the array (or pointer) layer from the return type, so for a
            // return type declared as U[] this builds the IR type of U.
            var outputElementType = Builders.IRTypeBuilder.Instance.Build(ctx, info.ReturnType.GetElementType());
            // Checks run in order size, alignment, natural alignment, and the first mismatch stops
            // the build with an exception. For example, input elements of size 4 and output
            // elements of size 8 fail here and never reach the alignment test.
            if (inputElementType.SizeInfo.size != outputElementType.SizeInfo.size)
            {
                // PrintFormatToStringThen formats the message and hands the resulting string to
                // ArraySizeErrorThrower, which throws it as a System.Exception. The format takes
                // two %A arguments, so the value is a curried function of the two IR types.
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ArraySizeErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret array of type %A to type %A because their sizes are different."));
                // ArraySizeCurriedTypeForwarder wraps the curried formatter; InvokeFast supplies
                // both types, the second application completes the format and the thrower raises,
                // so control does not continue past this block.
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ArraySizeCurriedTypeForwarder(errorFormat), inputElementType, outputElementType);
            }
            // Same mechanism as the size check but compares alignment, using the Array*Alignment
            // helper classes so the message mentions alignments.
            if (inputElementType.SizeInfo.alignment != outputElementType.SizeInfo.alignment)
            {
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ArrayAlignmentErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret array of type %A to type %A because their alignments are different."));
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ArrayAlignmentCurriedTypeForwarder(errorFormat), inputElementType, outputElementType);
            }
            // Natural alignment is checked last; the message's second line explains a mismatch as
            // elements of one type overlapping several of the other.
            if (inputElementType.SizeInfo.naturalAlignment != outputElementType.SizeInfo.naturalAlignment)
            {
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ArrayNaturalAlignmentErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret array of type %A to type %A because their natural alignments are different.\nThis means, one element of one type overlaps multiple ones of the other."));
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ArrayNaturalAlignmentCurriedTypeForwarder(errorFormat), inputElementType, outputElementType);
            }
            // The output array type pairs the new element type with the original length; the
            // trailing null is passed through to IRArrayType.Create unchanged.
            var outputType = Constructs.IRArrayType.Create(ctx.IRContext, outputElementType, arrayLength, null);
            var ptrToX = value.Reference.Pointer;
            // The bitcast changes only the pointer's pointee type to the new array type; the
            // underlying address of the referenced array stays the same.
            var ptrToY = Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, ptrToX, outputType);
            // Wrapping the cast pointer in a reference gives the caller a value that can be
            // treated like the original array reference, now typed with the new element type.
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, ptrToY, null));
        }

        /// <summary>
        /// Single-value counterpart of ReinterpretArrayPointer: the target type is the full return
        /// type of the intrinsic, not an element type. The same three checks run in the same order
        /// and throw on the first mismatch; on success it returns the bitcast pointer wrapped as a
        /// reference, without an option wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue ReinterpretValuePointer(System.Reflection.MethodInfo info, Contexts.IRModuleBuildingContext ctx, Constructs.IRValue value)
        {
            var voutput = value.Type;
            var coutput = Builders.IRTypeBuilder.Instance.Build(ctx, info.ReturnType); // IRType
            // voutput holds the source value's type and coutput the target built from the return
            // type; for example a source of size 4 against a target of size 4 with equal
            // alignments passes all three checks.
            if (voutput.SizeInfo.size != coutput.SizeInfo.size)
            {
                // The Value* helper classes mirror the Array* ones; only the message text says
                // "object" instead of "array".
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ValueSizeErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret object of type %A to type %A because their sizes are different."));
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ValueSizeCurriedTypeForwarder(errorFormat), voutput, coutput);
            }
            if (voutput.SizeInfo.alignment != coutput.SizeInfo.alignment)
            {
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ValueAlignmentErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret object of type %A to type %A because their alignments are different."));
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ValueAlignmentCurriedTypeForwarder(errorFormat), voutput, coutput);
            }
            if (voutput.SizeInfo.naturalAlignment != coutput.SizeInfo.naturalAlignment)
            {
                var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>>(new ValueNaturalAlignmentErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<Constructs.IRType, Constructs.IRType>>("Cannot reinterpret object of type %A to type %A because their natural alignments are different.\nThis means, one element of one type overlaps multiple ones of the other."));
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<Microsoft.FSharp.Core.Unit>(new ValueNaturalAlignmentCurriedTypeForwarder(errorFormat), voutput, coutput);
            }
            // The value must carry a reference; its pointer is what gets recast, so the
            // reinterpretation aliases the original storage rather than copying it.
            var pvalue = value.Reference.Pointer;
            var pcoutput = Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, pvalue, coutput);
            return Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, pcoutput, null);
        }

        /// <summary>
        /// Host body only routes through Util.deviceOnlyWithName for its pointer and its result;
        /// ReflectedDefinition keeps the body available as an F# quotation for the compiler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute]
        public static Microsoft.FSharp.Core.FSharpRef<U> __ref_reinterpret<T, U>(Microsoft.FSharp.Core.FSharpRef<T> var)
        {
            var ptrX = Util.deviceOnlyWithName<Primitive.deviceptr<T>>("__ref_reinterpret");
            var ptrY = new Primitive.deviceptr<U>(ptrX.address);
            return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<U>>("");
        }

        /// <summary>
        /// Attribute-driven builder that prints its single IR argument at build time and emits a
        /// no-op in its place, so the effect is console output during compilation rather than in
        /// the built code.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class DebugFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // irObject is an F# option, so null means None: the call must have no instance.
                // TailOrNull is null only on the empty F# list, so a non-null tail means at least
                // one argument.
                if ((ReferenceEquals(irObject, null)) && (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    // A null tail of the tail means the list holds exactly one argument; calls
                    // with two or more arguments fall through to None.
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irParam = irParams.HeadOrDefault;
                        // "%A" uses F#'s structured formatting, so the IR value is printed through
                        // its own representation rather than a custom layout.
                        var msg = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Constructs.IRValue>("%A");
                        // PrintFormatLineToTextWriter writes to Console.Out and appends a newline
                        // after the formatted value.
                        Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.Unit>>(Console.Out, msg).Invoke(irParam);
                        // A nop is returned as Some so the call counts as handled even though it
                        // produces no computed value.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildNop(ctx));
                    }
                }
                // Returning null is None in F# option terms: this builder does not produce a value
                // for the given call shape.
                return null;
            }
        }

        /// <summary>
        /// Builder behind __sizeof: during IR building it replaces the call with a constant holding
        /// the byte size of the method's first generic argument.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class SizeOfFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Both conditions must hold: no instance and an empty argument list, which matches
                // a static generic method taking no parameters, as __sizeof<T>() does.
                if ((ReferenceEquals(irObject, null)) &&
                    (ReferenceEquals(irParams.TailOrNull, null)))
                {
                    // The type comes from the generic arguments of the called method, so for
                    // __sizeof<double> this is double.
                    var type = info.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(ctx, type);
                    // The size becomes a compile-time constant in the IR, so no runtime lookup is
                    // emitted.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                        Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, irType.SizeInfo.size));
                }
                return null;
            }
        }

        /// <summary>
        /// Builder behind __alignof: same matching and type lookup as SizeOfFunctionAttribute, but
        /// it emits the alignment from SizeInfo as the constant.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class AlignOfFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Matches a static call with an empty argument list; any argument or instance
                // makes it return None.
                if ((ReferenceEquals(irObject, null)) &&
                    (ReferenceEquals(irParams.TailOrNull, null)))
                {
                    var type = info.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(ctx, type);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                        Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, irType.SizeInfo.alignment));
                }
                return null;
            }
        }

        /// <summary>
        /// Builds a null pointer to the first generic argument's IR type: a zero integer of address
        /// width converted to a pointer.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class NullFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // irType starts as the default and is only assigned inside the matching branch; it
                // is not read outside it.
                Constructs.IRType irType = default(Constructs.IRType);

                if ((ReferenceEquals(irObject, null)) &&
                    (ReferenceEquals(irParams.TailOrNull, null)))
                {
                    var type = info.GetGenericArguments()[0];
                    irType = Builders.IRTypeBuilder.Instance.Build(ctx, type);
                    // The pointer type uses the address size from the compile options and a
                    // TypeQualifier with both flags false; the two trailing nulls are passed
                    // through unchanged.
                    var irPointerType = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irType, new Common.TypeQualifier(false, false), null, null);
                    // Address64 selects a 64-bit zero (0L), any other address size a 32-bit zero,
                    // so the integer width matches the pointer width before the int-to-pointer
                    // conversion.
                    var constant = ctx.CompileOptions.AddressSize.Tag == Common.AddressSize.Tags.Address64
                        ? Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0L)
                        : Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0);
                    // The result is the zero constant converted to the typed pointer, giving a
                    // pointer whose address is zero.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                        Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(ctx, constant, irPointerType));
                }
                return null;
            }
        }

        /// <summary>
        /// Lowers a one-argument static call by emitting a box of that argument through BuildBox.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class BoxFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Same one-argument, no-instance pattern as DebugFunctionAttribute; anything else
                // yields None.
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                            Builders.IRCommonInstructionBuilder.Instance.BuildBox(ctx, irValue));
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Lowers a one-argument static call by emitting an unbox of that argument through
        /// BuildUnbox.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class UnboxFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                            Builders.IRCommonInstructionBuilder.Instance.BuildUnbox(ctx, irValue));
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Turns an array value into a pointer typed by its element type, by recasting the pointer
        /// of the array's reference.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class ArrayToPtrFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        // The argument must carry a reference; its pointer still addresses the
                        // whole array at this point.
                        var ptrToX = irValue.Reference.Pointer;
                        // The element type read from the array type becomes the new pointee type,
                        // so the result has the array's start address typed as its element type.
                        var elementType = irValue.Type.Array.ElementType;
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                            Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, ptrToX, elementType));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Passes its single argument through unchanged: at IR level the reference value is already
        /// used as the pointer.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class RefToPtrFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        // No instruction is emitted; the same IR value is returned wrapped in
                        // Some.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(irValue);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the pointer held by the single argument's reference. Unlike most builders here
        /// the class does not derive from System.Attribute.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class ObjToPtrFunctionAttribute : Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        // Extracts the pointer behind the reference without emitting a new
                        // instruction.
                        var ptrToX = irValue.Reference.Pointer;
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(ptrToX);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Inverse direction of ObjToPtrFunctionAttribute: wraps a pointer value in a reference. It
        /// also does not derive from System.Attribute.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class PtrToObjFunctionAttribute : Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        var irValue = irParams.HeadOrDefault;
                        // BuildReference is given the pointer as is; the trailing null is passed
                        // through unchanged.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                            Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, irValue, null));
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Produces a reference to the same array whose pointer type carries a TypeQualifier of
        /// (false, true) instead of the original qualifier.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class ArrayVolatileFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        // An extra guard beyond the arity check: TryReference must be non-null, so
                        // an argument without a reference falls through to None instead of failing
                        // on Reference below.
                        if ((ReferenceEquals(irParams.HeadOrDefault.TryReference, null) == false))
                        {
                            var irValue = irParams.HeadOrDefault;
                            var irPointer = irValue.Reference.Pointer;
                            // The new IRValue reuses the same LLVM value and swaps only its
                            // pointer type for one built with NewWith, so no instruction is
                            // emitted for the requalification itself.
                            var irVPointer = new Constructs.IRValue(irPointer.LLVM,
                                irPointer.Type.Pointer.NewWith(new Common.TypeQualifier(false, true)));
                            // The requalified pointer is wrapped back into a reference so callers
                            // handle it like the original array.
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                                Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, irVPointer, null));
                        }
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Lowers an array reinterpretation: after the one-argument, has-reference match it
        /// delegates to ReinterpretArrayPointer, which may throw on a layout mismatch.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class ArrayReinterpretFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        if ((ReferenceEquals(irParams.HeadOrDefault.TryReference, null) == false))
                        {
                            var irValue = irParams.HeadOrDefault;
                            // ReinterpretArrayPointer already returns an option, so its result is
                            // returned directly; null is passed for its unused Unit parameter.
                            return ReinterpretArrayPointer(info, ctx, irValue, null);
                        }
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Same requalification as ArrayVolatileFunctionAttribute, applied to a single object's
        /// reference rather than an array's.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class ObjVolatileFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        // The TryReference guard makes arguments without a reference fall through
                        // to None rather than reaching Reference.Pointer.
                        if ((ReferenceEquals(irParams.HeadOrDefault.TryReference, null) == false))
                        {
                            var irValue = irParams.HeadOrDefault;
                            var irPointer = irValue.Reference.Pointer;
                            // Only the pointer type changes, through NewWith with a (false, true)
                            // qualifier; the LLVM value is shared with the input.
                            var irVPointer = new Constructs.IRValue(irPointer.LLVM,
                                irPointer.Type.Pointer.NewWith(new Common.TypeQualifier(false, true)));
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                                Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, irVPointer, null));
                        }
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Lowers a single-value reinterpretation through ReinterpretValuePointer; unlike the other
        /// builders here, a call that does not match the pattern throws instead of returning None.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class ObjReinterpretFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if ((ReferenceEquals(irObject, null)) &&
                    (!ReferenceEquals(irParams.TailOrNull, null)))
                {
                    if ((ReferenceEquals(irParams.TailOrNull.TailOrNull, null)))
                    {
                        if ((ReferenceEquals(irParams.HeadOrDefault.TryReference, null) == false))
                        {
                            var irValue = irParams.HeadOrDefault;
                            // ReinterpretValuePointer returns a bare IRValue, so it is wrapped in
                            // Some here; its own checks may throw first.
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                                ReinterpretValuePointer(info, ctx, irValue));
                        }
                    }
                }

                // Reached for an instance call, a call without exactly one argument, or an
                // argument without a reference.
                throw new Exception("invalid pattern found");
            }
        }


        /// <summary>
        /// Continuation for the array-size error format: receives the finished message and throws
        /// it as a System.Exception, so its Unit result is never produced.
        /// </summary>
        [System.Serializable]
        internal class ArraySizeErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArraySizeErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        [System.Serializable]
        internal class ArraySizeTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The partially applied formatter, already given the input type; hidden from debugger
            /// views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArraySizeTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                // Applying this completes the format, which triggers ArraySizeErrorThrower; the
                // parameter name is reused from the first stage even though this is the second
                // type.
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ArraySizeCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            /// <summary>
            /// The formatter returned by PrintFormatToStringThen, expecting both IR types one at a
            /// time.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArraySizeCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                // Applying one argument yields a function awaiting the second type; wrapping it
                // keeps the same forwarding shape at each step.
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ArraySizeTypeActionForwarder(applied);
            }
        }

        /// <summary>
        /// Alignment-error continuation for arrays: throws the formatted message as a
        /// System.Exception.
        /// </summary>
        [System.Serializable]
        internal class ArrayAlignmentErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayAlignmentErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        /// <summary>
        /// Second stage of the array-alignment formatter; forwards the output element type to the
        /// partially applied format.
        /// </summary>
        [System.Serializable]
        internal class ArrayAlignmentTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayAlignmentTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ArrayAlignmentCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayAlignmentCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ArrayAlignmentTypeActionForwarder(applied);
            }
        }

        /// <summary>
        /// Natural-alignment error continuation for arrays: throws the two-line formatted message
        /// as a System.Exception.
        /// </summary>
        [System.Serializable]
        internal class ArrayNaturalAlignmentErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayNaturalAlignmentErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        /// <summary>
        /// Second stage of the array natural-alignment formatter; forwards the output element type.
        /// </summary>
        [System.Serializable]
        internal class ArrayNaturalAlignmentTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayNaturalAlignmentTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ArrayNaturalAlignmentCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayNaturalAlignmentCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ArrayNaturalAlignmentTypeActionForwarder(applied);
            }
        }

        /// <summary>
        /// Size-error continuation for single values in ReinterpretValuePointer: throws the
        /// formatted message as a System.Exception.
        /// </summary>
        [System.Serializable]
        internal class ValueSizeErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueSizeErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        /// <summary>
        /// Second stage of the value-size formatter; forwards the target type to the partially
        /// applied format.
        /// </summary>
        [System.Serializable]
        internal class ValueSizeTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueSizeTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ValueSizeCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueSizeCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ValueSizeTypeActionForwarder(applied);
            }
        }

        /// <summary>
        /// Alignment-error continuation for single values: throws the formatted message as a
        /// System.Exception.
        /// </summary>
        [System.Serializable]
        internal class ValueAlignmentErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueAlignmentErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        /// <summary>
        /// Second stage of the value-alignment formatter; forwards the target type.
        /// </summary>
        [System.Serializable]
        internal class ValueAlignmentTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueAlignmentTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ValueAlignmentCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueAlignmentCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ValueAlignmentTypeActionForwarder(applied);
            }
        }

        /// <summary>
        /// Natural-alignment error continuation for single values: throws the two-line message as a
        /// System.Exception.
        /// </summary>
        [System.Serializable]
        internal class ValueNaturalAlignmentErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueNaturalAlignmentErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }

        /// <summary>
        /// Second stage of the value natural-alignment formatter; forwards the target type.
        /// </summary>
        [System.Serializable]
        internal class ValueNaturalAlignmentTypeActionForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueNaturalAlignmentTypeActionForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType inputElementType)
            {
                return wrappedFunc.Invoke(inputElementType);
            }
        }

        [System.Serializable]
        internal class ValueNaturalAlignmentCurriedTypeForwarder : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueNaturalAlignmentCurriedTypeForwarder(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType inputElementType)
            {
                var applied = wrappedCurried.Invoke(inputElementType);
                return new ValueNaturalAlignmentTypeActionForwarder(applied);
            }
        }


        /// <summary>
        /// Lowers a call into a call to an externally declared device function named by this
        /// attribute, after checking a minimum architecture. Parameter and return types come from
        /// the IR arguments and the reflected return type, so the declaration follows the call
        /// site.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class IntrinsicFunctionAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Name used both in the architecture error message and as the symbol passed to
            /// IRFunctionBuilder.Declare.
            /// </summary>
            internal string name;

            /// <summary>
            /// Minimum architecture number; DefaultValue lets it stay unset, and zero is treated as
            /// unset by Build.
            /// </summary>
            [Microsoft.FSharp.Core.DefaultValue]
            public int MinimalArch;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx,
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info,
                Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Zero is replaced by 200 on this attribute instance, so the default is written
                // into the field on the first Build and later calls see 200 directly.
                if ((MinimalArch == 0))
                    MinimalArch = 200;
                // The requirement is compared against the architecture number in the compile
                // options; when it is higher, the error text is built from this attribute's
                // name and MinimalArch, e.g. "compute_200" for the default.
                if ((MinimalArch > ctx.CompileOptions.MinimalArch.number))
                {
                    // Two-argument formatter (%s then %d) whose continuation StringErrorThrower
                    // throws the finished message. For example, MinimalArch 350 against a
                    // compile-option number of 300 reports compute_350.
                    var errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(new StringErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<string, int>>("Intrinsic function %s needs at least architecture compute_%d."));
                    // CurriedStringIntForwarder applies the name, then IntResultForwarder applies
                    // the number, which completes the format and throws.
                    Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<Microsoft.FSharp.Core.Unit>(new CurriedStringIntForwarder(errorFormat), name, MinimalArch);
                }
                // Only static calls are lowered; the architecture check above has already run, so
                // an instance call can still throw there before returning None.
                if ((ReferenceEquals(irObject, null)))
                {
                    // List.map with IRValueTypeSelector keeps the argument order, so the declared
                    // parameter types line up with irParams in the emitted call.
                    var irParamTypes = Microsoft.FSharp.Collections.ListModule.Map<Constructs.IRValue, Constructs.IRType>(new IRValueTypeSelector(), irParams);
                    var irReturnType = Builders.IRTypeBuilder.Instance.Build(ctx, info.ReturnType);
                    // The device function type combines the reflected return type with the
                    // argument types seen at this call site.
                    var irFunctionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, irReturnType, irParamTypes);
                    // The function is declared by name in the module under construction; its body
                    // is not built here.
                    var irFunction = Builders.IRFunctionBuilder.Instance.Declare(ctx, name, irFunctionType);
                    // The call passes the original IR arguments, matching the parameter types just
                    // derived from them.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildCall(ctx, irFunction, irParams));
                }
                // Instance calls are not handled and return None.
                return null;
            }
        }

        /// <summary>
        /// Continuation for the architecture error format: throws the finished message as a
        /// System.Exception.
        /// </summary>
        [System.Serializable]
        internal class StringErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringErrorThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(string s)
            {
                throw new System.Exception(s);
            }
        }


        [System.Serializable]
        internal class IntResultForwarder : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> wrappedFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntResultForwarder(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> clo2)
            {
                this.wrappedFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.Unit Invoke(int x)
            {
                return wrappedFunc.Invoke(x);
            }
        }


        [System.Serializable]
        internal class CurriedStringIntForwarder :
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> wrappedCurried;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringIntForwarder(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> clo1)
            {
                this.wrappedCurried = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(string arg0)
            {
                var applied = wrappedCurried.Invoke(arg0);
                return new IntResultForwarder(applied);
            }
        }


        /// <summary>
        /// Projection used with List.map to turn the IR argument list into a list of their IR
        /// types.
        /// </summary>
        [System.Serializable]
        internal class IRValueTypeSelector : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRValueTypeSelector()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRValue irParam)
            {
                return irParam.Type;
            }
        }
    }
}
