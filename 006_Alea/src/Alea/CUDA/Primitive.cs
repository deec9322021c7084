/*
 * Provides the device-side building blocks that kernels use when compiled to LLVM IR: the
 * CUDA-style index triples, local and shared memory allocators, and a typed device pointer. Most
 * primitives pair a public member, whose host body is only a placeholder, with an attribute that
 * implements one of the Builders interfaces. During kernel compilation that builder receives the
 * IR context, the optional receiver and the F# list of argument values, and returns Some IR value,
 * or null (None) when the argument shape does not match. Reading threadIdx.x passes through two
 * builders: SRegTripleAttribute tags the dim3 value with a register prefix, and SRegFieldAttribute
 * on the field turns that prefix into one device-function call. Array lengths and alignments must
 * be compile-time constants and are checked before any allocation is emitted, while deviceptr<T>
 * also carries a raw address for host-side arithmetic sized by a lazily built IR type.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    #region Index

    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static partial class Primitive
    {
        #region special registers: threadIdx, blockIdx, blockDim and gridDim

        [Serializable]
        [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class SRegFieldAttribute : Attribute, Builders.ICustomFieldGetBuilder
        {
            /// <summary>
            /// Component suffix placed after the receiver's prefix to form the device function
            /// name; dim3 passes "x", "y" or "z".
            /// </summary>
            internal string registerName;

            public SRegFieldAttribute(string registerName)
            {
                this.registerName = registerName;
            }

            /// <summary>
            /// Returns None (null) unless the receiver is an IR value whose ExtraOption holds a
            /// string, which SRegTripleAttribute sets to the register prefix, so a dim3 built with
            /// new dim3(...) falls back to ordinary field access. With prefix "tid" and
            /// registerName "x", it declares a device function named "tid.x" of type unit -&gt; int
            /// and returns a call to it with no arguments. The lazily built struct carried by the
            /// receiver is never needed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomFieldGetBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, FieldInfo info)
            {
                // irObject is an F# option, so null means None: a field read with no receiver
                // value is left to the default field handling.
                if (irObject == null) return null;
                var extraOption = irObject.Value.Properties.ExtraOption;
                if (extraOption == null) return null;
                // The `as` cast yields null for a non-string ExtraOption, which also falls back to
                // the default handling.
                var name = extraOption.Value as string;
                if (name == null) return null;
                // F# printf format "%s.%s", curried over prefix then suffix. The name must match
                // the one SRegTripleAttribute builds in its constructor, because both sides
                // declare the same device function.
                var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>("%s.%s"));
                var deviceFunctionName = Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast(format, name, registerName);
                // The function type comes from the F# lambda type unit -> int, so the declared
                // device function takes no arguments and returns an int.
                var functionType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, int>));
                var deviceFunctionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(ctx, functionType);
                var function = Builders.IRFunctionBuilder.Instance.Declare(ctx, deviceFunctionName, deviceFunctionType);
                // The empty argument list matches the unit parameter of the declared type.
                var irValue = Builders.IRCommonInstructionBuilder.Instance.BuildCall(ctx, function, Microsoft.FSharp.Collections.ListModule.Empty<Constructs.IRValue>());
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(irValue);
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [StructAttribute]
        public partial struct dim3 : System.Collections.IStructuralEquatable, IEquatable<dim3>, IComparable<dim3>, System.Collections.IStructuralComparable, IComparable
        {
            #region fields

            /// <summary>
            /// Each component field carries SRegField with its own suffix, so x, y and z read from
            /// a special-register value each compile to one call of their own.
            /// </summary>
            [Primitive.SRegField("x")]
            public int x;
            [Primitive.SRegField("y")]
            public int y;
            [Primitive.SRegField("z")]
            public int z;

            #endregion

            #region Equality and hash

            /// <summary>
            /// Example: (1, 5, 0) sorts before (2, 0, 0) because x decides first; y is compared
            /// only when x is equal, z only when x and y are equal, and the result is 0 only when
            /// all three match.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(dim3 obj)
            {
                // Ordered by x, then y, then z.
                if (this.x != obj.x) return this.x < obj.x ? -1 : 1;
                if (this.y != obj.y) return this.y < obj.y ? -1 : 1;
                if (this.z != obj.z) return this.z < obj.z ? -1 : 1;
                return 0;
            }

            /// <summary>
            /// The comparer argument is ignored. Unboxing a non-dim3 object throws
            /// InvalidCastException, and unboxing null throws NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(Object obj, System.Collections.IComparer comp)
            {
                return CompareTo((dim3)obj);
            }

            /// <summary>
            /// Same unboxing rules as the comparer overload: only a boxed dim3 is accepted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(Object obj)
            {
                return CompareTo((dim3)obj);
            }

            /// <summary>
            /// Folds z, then y, then x into an accumulator that starts at 0. Each step adds the
            /// fixed constant, the component, and the accumulator shifted left 6 and right 2; the
            /// comparer is not consulted. Tracing the first step, num is 0, so the shifts add
            /// nothing and num becomes the constant plus z.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                var num = 0;
                // The arithmetic wraps on overflow, so any component values give a hash without
                // throwing.
                num = -1640531527 + z + (num << 6) + (num >> 2);
                num = -1640531527 + y + (num << 6) + (num >> 2);
                num = -1640531527 + x + (num << 6) + (num >> 2);
                return num;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetHashCode()
            {
                // Delegates to the comparer overload, so both hash paths give the same value for
                // equal dim3 values.
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Any object that is not a boxed dim3, including null, gives false before unboxing;
            /// otherwise the components are compared one by one, like Equals(dim3).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Object obj, System.Collections.IEqualityComparer comp)
            {
                if (!(obj is dim3)) return false;
                var n = (dim3)obj;
                if (this.x == n.x)
                {
                    if (this.y == n.y) return this.z == n.z;
                    return false;
                }
                return false;
            }
            #endregion

            #region Construction
            /// <summary>
            /// Missing components default to 1, not 0, so dim3(256) describes 256 x 1 x 1 with Size
            /// 256. The parameterless default dim3() has all three components at 0.
            /// ReflectedDefinition keeps the body available as an F# quotation for the kernel
            /// compiler.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Microsoft.FSharp.Core.ReflectedDefinition]
            public dim3(int x)
            {
                this.x = x;
                this.y = 1;
                this.z = 1;
            }

            /// <summary>
            /// dim3(16, 8) gives (16, 8, 1), whose Size is 128.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Microsoft.FSharp.Core.ReflectedDefinition]
            public dim3(int x, int y)
            {
                this.x = x;
                this.y = y;
                this.z = 1;
            }

            /// <summary>
            /// All three components are set as given, with no check for zero or negative values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Microsoft.FSharp.Core.ReflectedDefinition]
            public dim3(int x, int y, int z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }

            /// <summary>
            /// Product of the three components: dim3(4, 2, 3).Size is 24, and a default dim3 has
            /// Size 0.
            /// </summary>
            public int Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.x * this.y * this.z; }
            }

            /// <summary>
            /// Formats through an F# printf format as three comma-separated integers in
            /// parentheses; for example dim3(4, 2) prints (4, 2, 1).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<int, int, int>>("(%d, %d, %d)"));
                return Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast(format, this.x, this.y, this.z);
            }

            #endregion

            /// <summary>
            /// Compares component by component, stopping at the first mismatch on x and then y; the
            /// result agrees with CompareTo returning 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(dim3 obj)
            {
                if (this.x == obj.x)
                {
                    if (this.y == obj.y) return this.z == obj.z;
                    return false;
                }
                return false;
            }
            /// <summary>
            /// Any object that is not a boxed dim3, including null, gives false; otherwise the call
            /// goes to the typed overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(Object obj)
            {
                if (!(obj is dim3)) return false;
                return this.Equals((dim3)obj);
            }
        }

        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class SRegTripleAttribute : Attribute, Builders.ICustomPropertyGetBuilder
        {
            /// <summary>
            /// sregName tags the produced value so SRegFieldAttribute can build a single-component
            /// call. The three function names are used only when the whole triple is built as a
            /// struct.
            /// </summary>
            internal string sregName, firstFunctionName, secondFunctionName, thirdFunctionName;

            /// <summary>
            /// The three components are read as sregName.x, .y and .z, the names that
            /// SRegFieldAttribute builds for a single component.
            /// </summary>
            public SRegTripleAttribute(string sregName)
            {
                this.sregName = sregName;
                this.firstFunctionName = sregName + ".x";
                this.secondFunctionName = sregName + ".y";
                this.thirdFunctionName = sregName + ".z";
            }

            /// <summary>
            /// Produces a dim3-typed IR value whose LLVM struct is built lazily and whose
            /// ExtraOption holds the prefix. A component access such as threadIdx.x goes through
            /// SRegFieldAttribute, which reads only the prefix. Forcing the struct declares the
            /// three unit -&gt; int device functions, calls each one, and packs the results into an
            /// undef struct.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // The type is built eagerly so the IRValue carries its type before the struct
                // value exists.
                var irType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(Primitive.dim3));
                // The closure captures ctx and emits through ctx.IRBuilder when it is forced. The
                // calls and insertvalue instructions therefore land wherever the builder is
                // positioned at that moment, not where the property was read.
                var structGenerator = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, nint>.FromConverter(
                    (Microsoft.FSharp.Core.Unit unit) =>
                    {
                        var functionType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, int>));
                        var deviceFunctionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(ctx, functionType);
                        var functionX = Builders.IRFunctionBuilder.Instance.Declare(ctx, firstFunctionName, deviceFunctionType);
                        var functionY = Builders.IRFunctionBuilder.Instance.Declare(ctx, secondFunctionName, deviceFunctionType);
                        var functionZ = Builders.IRFunctionBuilder.Instance.Declare(ctx, thirdFunctionName, deviceFunctionType);
                        var irValueX = Builders.IRCommonInstructionBuilder.Instance.BuildCall(ctx, functionX, Microsoft.FSharp.Collections.ListModule.Empty<Constructs.IRValue>());
                        var irValueY = Builders.IRCommonInstructionBuilder.Instance.BuildCall(ctx, functionY, Microsoft.FSharp.Collections.ListModule.Empty<Constructs.IRValue>());
                        var irValueZ = Builders.IRCommonInstructionBuilder.Instance.BuildCall(ctx, functionZ, Microsoft.FSharp.Collections.ListModule.Empty<Constructs.IRValue>());

                        // Starts from undef because every slot is overwritten by the three inserts
                        // that follow.
                        var structIrValue = LLVMInterop.LLVMGetUndef(irType.LLVM);
                        // Indexes 0, 1 and 2 receive x, y and z. They must stay aligned with the
                        // field layout that IRTypeBuilder produces for dim3.
                        var structIrValueX = LLVMInterop.LLVMBuildInsertValue(ctx.IRBuilder.LLVM, structIrValue, irValueX.LLVM, 0u, "");
                        var structIrValueXY = LLVMInterop.LLVMBuildInsertValue(ctx.IRBuilder.LLVM, structIrValueX, irValueY.LLVM, 1u, "");
                        var resultIrValue = LLVMInterop.LLVMBuildInsertValue(ctx.IRBuilder.LLVM, structIrValueXY, irValueZ.LLVM, 2u, "");

                        return resultIrValue;
                    });
                // Wraps the F# function in a Lazy: nothing is emitted until Value is first read,
                // and later reads reuse the same struct.
                var structValue = Microsoft.FSharp.Control.LazyExtensions.Create(structGenerator);
                var defaultProperties = Constructs.IRValueProperties.Default;
                // Keeps the default object and expression options but sets ExtraOption to the
                // prefix, the string that SRegFieldAttribute.Build looks for.
                var structIRValue = new Constructs.IRValue(structValue, irType, new Constructs.IRValueProperties(defaultProperties.ObjectOption, defaultProperties.ExprOption, Microsoft.FSharp.Core.FSharpOption<object>.Some(sregName)));
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(structIRValue);
            }
        }

        /// <summary>
        /// On the host the getter returns a zero dim3; only the kernel compiler, through
        /// SRegTriple, gives the property a device meaning. The prefix tid leads to device
        /// functions tid.x, tid.y and tid.z.
        /// </summary>
        [SRegTriple("tid")]
        public static dim3 threadIdx { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return new dim3(); } }

        /// <summary>
        /// Same mechanism with prefix ntid, giving functions ntid.x, ntid.y and ntid.z; the host
        /// value is all zeros.
        /// </summary>
        [SRegTriple("ntid")]
        public static dim3 blockDim { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return new dim3(); } }

        /// <summary>
        /// Same mechanism with prefix ctaid; the host value is all zeros.
        /// </summary>
        [SRegTriple("ctaid")]
        public static dim3 blockIdx { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return new dim3(); } }

        /// <summary>
        /// Same mechanism with prefix nctaid; the host value is all zeros.
        /// </summary>
        [SRegTriple("nctaid")]
        public static dim3 gridDim { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return new dim3(); } }
        #endregion

        #region Local Memory
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class LocalArrayCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Qualifier attached to the stack allocation. The constructor sets it to Mutable and
            /// nothing here changes it.
            /// </summary>
            internal Common.TypeQualifier allocationQualifier;

            public LocalArrayCreatorAttribute()
            {
                this.allocationQualifier = Common.TypeQualifier.Mutable;
            }

            /// <summary>
            /// Handles only static calls with one argument (length) or two (length, alignment); any
            /// other shape returns None. The element type comes from the method's first generic
            /// argument, so Array&lt;float&gt;(8) allocates a fixed eight-element float IR array on
            /// the stack and returns a reference to it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var elemType0 = info.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                // irParams is an F# list in which a null TailOrNull marks the empty list, so this
                // test means at least one argument.
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irLength = irParams;
                    // A null tail-of-tail means the list holds exactly one element: the length.
                    if (irLength.TailOrNull.TailOrNull == null)
                    {
                        var irLen = irLength.HeadOrDefault;
                        // A non-constant length throws, because the array type needs a fixed
                        // element count at compile time.
                        if (!irLen.IsConstantLLVM)
                            throw new System.Exception("local array size argument must be a compile-time integer literal!");
                        // The constant is read sign-extended and then narrowed to int, so a
                        // negative literal arrives as a negative length.
                        var len = (int)LLVMInterop.LLVMConstIntGetSExtValue(irLen.LLVM);
                        var arrayType = Constructs.IRArrayType.Create(ctx.IRContext, elemType, len, null);
                        // This one-argument form passes no alignment, leaving the alloca's
                        // alignment to the builder.
                        var arrayValue = Builders.IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, arrayType, Microsoft.FSharp.Core.FSharpOption<Common.TypeQualifier>.Some(this.allocationQualifier), null);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, arrayValue, null));
                    }
                    // Exactly two elements: the length at the head, then the alignment.
                    if (irLength.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        var irLen = irLength.HeadOrDefault;
                        var irAlign = irLength.TailOrNull.HeadOrDefault;
                        if (!irLen.IsConstantLLVM)
                            throw new System.Exception("local array length argument must be a compile-time integer literal!");
                        if (!irAlign.IsConstantLLVM)
                            throw new System.Exception("local array align argument must be a compile-time integer literal!");
                        var len = (int)LLVMInterop.LLVMConstIntGetSExtValue(irLen.LLVM);
                        var alignment = (int)LLVMInterop.LLVMConstIntGetSExtValue(irAlign.LLVM);
                        // A value not listed in Util.allowedAlignments stops compilation with an
                        // exception whose message includes the value.
                        if (!Alea.CUDA.Util.allowedAlignments.Contains(alignment))
                        {
                            // The printf continuation receives the formatted message and throws it
                            // as an Exception, so Invoke(alignment) never returns normally.
                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, int>("local array alignment parameter is %d, which is not a legal power-of-two (1, 2, 4, 8, 16, 32, 64, 128, 256, 512)!")).Invoke(alignment);
                        }
                        // The requested alignment may not be below the element type's own
                        // alignment. For example, 4 for an element aligned to 8 throws, while 16
                        // passes.
                        if (alignment < elemType.SizeInfo.alignment)
                        {
                            var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<int, int>>("local array alignment parameter %d does not satisfy the size of array's element %d!"));
                            // InvokeFast applies both integers at once and triggers the throwing
                            // continuation.
                            Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast(format, alignment, elemType.SizeInfo.alignment);
                        }
                        var arrayType = Constructs.IRArrayType.Create(ctx.IRContext, elemType, len, null);
                        // Unlike the one-argument form, the validated alignment is passed to the
                        // alloca.
                        var arrayValue = Builders.IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, arrayType, Microsoft.FSharp.Core.FSharpOption<Common.TypeQualifier>.Some(this.allocationQualifier), Microsoft.FSharp.Core.FSharpOption<int>.Some(alignment));
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, arrayValue, null));
                    }
                }
                return null;
            }
        }

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class LocalArray2DCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// The qualifier and storage order are the same for every 2D local array; the order is
            /// handed to IRArray2DType.Create.
            /// </summary>
            internal Common.TypeQualifier arrayQualifier;
            internal Common.Array2DStorageOrder storageOrder;

            public LocalArray2DCreatorAttribute()
            {
                this.arrayQualifier = Common.TypeQualifier.Mutable;
                this.storageOrder = Common.Array2DStorageOrder.RawMajor;
            }

            /// <summary>
            /// Accepts only a static call with exactly two constant arguments, rows then cols, and
            /// allocates a rows-by-cols IR 2D array on the stack with no explicit alignment; for
            /// example Array2D&lt;int&gt;(4, 8) gives 4 rows of 8. Every other shape returns None,
            /// and there is no alignment overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var elemType0 = info.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irRows = irParams;
                    // At least two elements: the rows value at the head, with the tail starting at
                    // cols.
                    if (irRows.TailOrNull.TailOrNull != null)
                    {
                        var irCols = irRows.TailOrNull;
                        // The tail holding cols has no further element, so there are exactly two
                        // arguments.
                        if (irCols.TailOrNull.TailOrNull == null)
                        {
                            var irRow = irRows.HeadOrDefault;
                            var irCol = irCols.HeadOrDefault;
                            if (!irRow.IsConstantLLVM)
                                throw new System.Exception("local array rows argument must be a compile-time integer literal!");
                            if (!irCol.IsConstantLLVM)
                                throw new System.Exception("local array cols argument must be a compile-time integer literal!");
                            // Both constants are sign-extended and narrowed to int before the 2D
                            // type is created.
                            var rows = (int)LLVMInterop.LLVMConstIntGetSExtValue(irRow.LLVM);
                            var cols = (int)LLVMInterop.LLVMConstIntGetSExtValue(irCol.LLVM);
                            var array2DType = Constructs.IRArray2DType.Create(ctx.IRContext, elemType, rows, cols, storageOrder, null);
                            var array2DValue = Builders.IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, array2DType, Microsoft.FSharp.Core.FSharpOption<Common.TypeQualifier>.Some(arrayQualifier), null);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, array2DValue, null));
                        }
                    }
                }
                return null;
            }
        }

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class LocalVariableCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Qualifier for the stack slot; the constructor sets it to Mutable.
            /// </summary>
            internal Common.TypeQualifier variableQualifier;

            public LocalVariableCreatorAttribute()
            {
                this.variableQualifier = Common.TypeQualifier.Mutable;
            }

            /// <summary>
            /// With no arguments, it returns the alloca itself, a pointer to a stack slot typed by
            /// the generic argument, with no initial store. With one argument, it allocates the
            /// slot, stores the argument into it and returns the same pointer. Unlike the array
            /// creators, the result is not wrapped by BuildReference, and the initial value need
            /// not be a constant.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var varType0 = info.GetGenericArguments()[0];
                var varType = Builders.IRTypeBuilder.Instance.Build(ctx, varType0);
                // A null TailOrNull on irParams means the empty list: the Variable<T>() form.
                if (irObject == null && irParams.TailOrNull == null)
                {
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, varType, Microsoft.FSharp.Core.FSharpOption<Common.TypeQualifier>.Some(variableQualifier), null));
                }
                // Reached only with a non-empty list when irObject is null; a null tail-of-tail
                // then means exactly one argument.
                if (irObject == null && irParams.TailOrNull.TailOrNull == null)
                {
                    var value = irParams.HeadOrDefault;
                    var varValue = Builders.IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, varType, Microsoft.FSharp.Core.FSharpOption<Common.TypeQualifier>.Some(variableQualifier), null);
                    // The store is emitted before the pointer is returned, so the first load
                    // through the pointer sees the initial value; the store's result is not used.
                    var irStore = Builders.IRCommonInstructionBuilder.Instance.BuildStore(ctx, varValue, value, Microsoft.FSharp.Core.FSharpOption<bool>.Some(true));
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(varValue);
                }
                return null;
            }
        }

        /// <summary>
        /// Entry points that kernels call for stack-resident arrays and variables. Each host body
        /// only calls Util.deviceOnlyWithName with a label, and the creator attribute on each
        /// method tells the kernel compiler how to build the call.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Microsoft.FSharp.Core.Sealed]
        public sealed class __local__
        {
            /// <summary>
            /// The length must be a compile-time integer literal; LocalArrayCreator throws
            /// otherwise.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LocalArrayCreator]
            public static T[] Array<T>(int length) { return Util.deviceOnlyWithName<T[]>("Array"); }

            /// <summary>
            /// Both the length and the alignment must be literals; the alignment must be in
            /// Util.allowedAlignments and at least the element type's alignment.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LocalArrayCreator]
            public static T[] Array<T>(int length, int alignment) { return Util.deviceOnlyWithName<T[]>("AddArray"); }

            /// <summary>
            /// Rows and cols must be literals, and the IR array uses the storage order set by
            /// LocalArray2DCreator.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LocalArray2DCreator]
            public static T[,] Array2D<T>(int rows, int cols) { return Util.deviceOnlyWithName<T[,]>("Array2D"); }

            /// <summary>
            /// Gives a stack slot with no initial store.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LocalVariableCreator]
            public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>() { return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<T>>("Variable"); }

            /// <summary>
            /// initValue may be any runtime value, because it is stored into the slot rather than
            /// used as a constant.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LocalVariableCreator]
            public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>(T initValue) { return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<T>>("Variable"); }
        }
        #endregion

        #region Shared Memory
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class SharedArrayCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Qualifier on the Shared-space pointer type built for the global; the constructor
            /// sets it to Mutable.
            /// </summary>
            internal Common.TypeQualifier sharedQualifier;

            public SharedArrayCreatorAttribute()
            {
                this.sharedQualifier = Common.TypeQualifier.Mutable;
            }

            /// <summary>
            /// Same argument shapes and constant checks as the local array creator. Instead of an
            /// alloca, it adds an unnamed module global in the Shared address space, typed as the
            /// fixed-size array, with an undef initializer and private linkage. It returns a
            /// reference through a pointer type in that address space, and each time the builder
            /// runs it adds a new global.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var elemType0 = info.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                // Pointer width from the compile options, used for the pointer type to the global.
                var addrSize = ctx.CompileOptions.addressSize;
                var addrSpace = Common.AddressSpace.Shared;
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irLength = irParams;
                    if (irLength.TailOrNull.TailOrNull == null)
                    {
                        var irLen = irLength.HeadOrDefault;
                        if (!irLen.IsConstantLLVM)
                            throw new System.Exception("shared array size argument must be a compile-time integer literal!");
                        var len = (int)LLVMInterop.LLVMConstIntGetSExtValue(irLen.LLVM);
                        var arrayType = Constructs.IRArrayType.Create(ctx.IRContext, elemType, len, null);
                        // The empty name lets LLVM give each global a unique name, so several
                        // shared arrays in one module do not clash.
                        var arrayValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, arrayType.LLVM, "", (uint)addrSpace.Int);
                        // With no explicit alignment, the global takes the array type's own
                        // alignment.
                        LLVMInterop.LLVMSetAlignment(arrayValue, (uint)arrayType.SizeInfo.alignment);
                        var arrayPtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, arrayType, this.sharedQualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                        // The undef value of the array type becomes the initializer: the global is
                        // defined, but its starting contents are undefined.
                        var arrayPtrValue = LLVMInterop.LLVMGetUndef(arrayType.LLVM);
                        LLVMInterop.LLVMSetInitializer(arrayValue, arrayPtrValue);
                        // Private linkage keeps the global internal to this module.
                        LLVMInterop.LLVMSetLinkage(arrayValue, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                        // Pairs the raw global with the Shared-space pointer type, so later
                        // accesses through the reference carry the address space.
                        var refValue = new Constructs.IRValue(arrayValue, arrayPtrType);
                        var refIRValue = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, refValue, null);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(refIRValue);
                    }
                    // Exactly two elements: the length, then the alignment.
                    if (irLength.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        var irLen = irLength.HeadOrDefault;
                        var irAlign = irLength.TailOrNull.HeadOrDefault;
                        if (!irLen.IsConstantLLVM)
                            throw new System.Exception("shared array length argument must be a compile-time integer literal!");
                        if (!irAlign.IsConstantLLVM)
                            throw new System.Exception("shared array align argument must be a compile-time integer literal!");
                        var len = (int)LLVMInterop.LLVMConstIntGetSExtValue(irLen.LLVM);
                        var alignment = (int)LLVMInterop.LLVMConstIntGetSExtValue(irAlign.LLVM);
                        // Same alignment rules as the local two-argument form: the value must be
                        // in Util.allowedAlignments and at least the element's own alignment.
                        if (!Alea.CUDA.Util.allowedAlignments.Contains(alignment))
                        {
                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, int>("shared array alignment parameter is %d, which is not a legal power-of-two (1, 2, 4, 8, 16, 32, 64, 128, 256, 512)!")).Invoke(alignment);
                        }
                        if (alignment < elemType.SizeInfo.alignment)
                        {
                            var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<int, int>>("shared array alignment parameter %d does not satisfy the size of array's element %d!"));
                            Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast(format, alignment, elemType.SizeInfo.alignment);
                        }
                        var arrayType = Constructs.IRArrayType.Create(ctx.IRContext, elemType, len, null);
                        var arrayValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, arrayType.LLVM, "", (uint)addrSpace.Int);
                        // Here the validated alignment replaces the array type's own alignment.
                        LLVMInterop.LLVMSetAlignment(arrayValue, (uint)alignment);
                        var arrayPtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, arrayType, this.sharedQualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                        var arrayPtrValue = LLVMInterop.LLVMGetUndef(arrayType.LLVM);
                        LLVMInterop.LLVMSetInitializer(arrayValue, arrayPtrValue);
                        LLVMInterop.LLVMSetLinkage(arrayValue, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                        var refValue = new Constructs.IRValue(arrayValue, arrayPtrType);
                        var refIRValue = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, refValue, null);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(refIRValue);
                    }
                }
                return null;
            }
        }

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class SharedArray2DCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Qualifier and storage order for every shared 2D array; the constructor sets them
            /// once.
            /// </summary>
            internal Common.TypeQualifier qualifier;
            internal Common.Array2DStorageOrder sharedStorageOrder;

            public SharedArray2DCreatorAttribute()
            {
                this.qualifier = Common.TypeQualifier.Mutable;
                this.sharedStorageOrder = Common.Array2DStorageOrder.RawMajor;
            }

            /// <summary>
            /// Takes exactly two constant arguments, rows then cols, like the local 2D creator. It
            /// puts the rows-by-cols IR 2D array in an unnamed private Shared-space global with an
            /// undef initializer and the type's own alignment, then returns a reference through a
            /// Shared-space pointer type. Other shapes return None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var elemType0 = info.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                var addrSize = ctx.CompileOptions.addressSize;
                var addrSpace = Common.AddressSpace.Shared;
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irRows = irParams;
                    if (irRows.TailOrNull.TailOrNull != null)
                    {
                        var irCols = irRows.TailOrNull;
                        if (irCols.TailOrNull.TailOrNull == null)
                        {
                            var irRow = irRows.HeadOrDefault;
                            var irCol = irCols.HeadOrDefault;
                            if (!irRow.IsConstantLLVM)
                                throw new System.Exception("local array rows argument must be a compile-time integer literal!");
                            if (!irCol.IsConstantLLVM)
                                throw new System.Exception("local array cols argument must be a compile-time integer literal!");
                            // Both constants are sign-extended and narrowed to int before the 2D
                            // type is built.
                            var rows = (int)LLVMInterop.LLVMConstIntGetSExtValue(irRow.LLVM);
                            var cols = (int)LLVMInterop.LLVMConstIntGetSExtValue(irCol.LLVM);
                            var array2DType = Constructs.IRArray2DType.Create(ctx.IRContext, elemType, rows, cols, sharedStorageOrder, null);
                            var array2DValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, array2DType.LLVM, "", (uint)addrSpace.Int);
                            LLVMInterop.LLVMSetAlignment(array2DValue, (uint)array2DType.SizeInfo.alignment);
                            var array2DPtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, array2DType, qualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                            var array2DPtrValue = LLVMInterop.LLVMGetUndef(array2DType.LLVM);
                            LLVMInterop.LLVMSetInitializer(array2DValue, array2DPtrValue);
                            LLVMInterop.LLVMSetLinkage(array2DValue, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                            var refValue = new Constructs.IRValue(array2DValue, array2DPtrType);
                            var refIRValue = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, refValue, null);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(refIRValue);
                        }
                    }
                }
                return null;
            }
        }

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class SharedExternCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            internal Common.TypeQualifier externQualifier;

            public SharedExternCreatorAttribute()
            {
                this.externQualifier = Common.TypeQualifier.Mutable;
            }

            /// <summary>
            /// Adds a zero-length array global of the element type in the Shared address space and
            /// returns a pointer to its start, bitcast to the element type, which gives a
            /// deviceptr&lt;T&gt; whose extent is not fixed at compile time. With no arguments the
            /// global uses the zero-length type's alignment; with one constant argument, the
            /// alignment is checked as in the array creators. Unlike the sized creators, no
            /// initializer or linkage is set, so the global stays a declaration.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var elemType0 = info.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                var addrSize = ctx.CompileOptions.addressSize;
                var addrSpace = Common.AddressSpace.Shared;
                // A call with a receiver is not handled.
                if (irObject != null) return null;
                if (irParams.TailOrNull != null)
                {
                    var irAlign = irParams;
                    // Exactly one argument, the alignment.
                    if (irAlign.TailOrNull.TailOrNull == null)
                    {
                        var irAligned = irAlign.HeadOrDefault;
                        if (!irAligned.IsConstantLLVM)
                            throw new System.Exception("shared extern align argument must be a compile-time integer literal!");
                        var alignment = (int)LLVMInterop.LLVMConstIntGetSExtValue(irAligned.LLVM);
                        // The alignment is checked against Util.allowedAlignments, then against
                        // the element type's own alignment.
                        if (!Alea.CUDA.Util.allowedAlignments.Contains(alignment))
                        {
                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, int>("shared array alignment parameter is %d, which is not a legal power-of-two (1, 2, 4, 8, 16, 32, 64, 128, 256, 512)!")).Invoke(alignment);
                        }
                        if (alignment < elemType.SizeInfo.alignment)
                        {
                            var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<int, int>>("shared array alignment parameter %d does not satisfy the size of array's element %d!"));
                            Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast(format, alignment, elemType.SizeInfo.alignment);
                        }
                        // An element count of 0 means the array type contributes only its element
                        // type and alignment, not storage size.
                        var placeholderArrayType = Constructs.IRArrayType.Create(ctx.IRContext, elemType, 0, null);
                        var placeholderArrayValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, placeholderArrayType.LLVM, "", (uint)addrSpace.Int);
                        LLVMInterop.LLVMSetAlignment(placeholderArrayValue, (uint)alignment);
                        var placeholderArrayPtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, placeholderArrayType, externQualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                        var placeholderRef = new Constructs.IRValue(placeholderArrayValue, placeholderArrayPtrType);
                        // The bitcast to the element type turns the array pointer into a plain
                        // element pointer, matching the deviceptr<T> return type.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, placeholderRef, elemType));
                    }
                    // Two or more arguments return None.
                    return null;
                }
                // No-argument form: the same zero-length global, aligned to the zero-length array
                // type's alignment.
                var placeholderArrayType0 = Constructs.IRArrayType.Create(ctx.IRContext, elemType, 0, null);
                var placeholderArrayValue0 = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, placeholderArrayType0.LLVM, "", (uint)addrSpace.Int);
                LLVMInterop.LLVMSetAlignment(placeholderArrayValue0, (uint)placeholderArrayType0.SizeInfo.alignment);
                var placeholderArrayPtrType0 = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, placeholderArrayType0, externQualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                var placeholderRef0 = new Constructs.IRValue(placeholderArrayValue0, placeholderArrayPtrType0);
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, placeholderRef0, elemType));
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class SharedVariableCreatorAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Qualifier on the Shared-space pointer type returned for the variable.
            /// </summary>
            internal Common.TypeQualifier qualifier;

            public SharedVariableCreatorAttribute()
            {
                this.qualifier = Common.TypeQualifier.Mutable;
            }

            /// <summary>
            /// Builds a single shared variable as a private, unnamed Shared-space global of the
            /// generic argument's type, aligned to that type. With no arguments it is initialised
            /// with the type's default value; with one argument that argument must be an LLVM
            /// constant and becomes the initializer. The pointer-typed global is returned without
            /// BuildReference, the same result form as the local variable creator.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                var varType0 = info.GetGenericArguments()[0];
                var varType = Builders.IRTypeBuilder.Instance.Build(ctx, varType0);
                var addrSize = ctx.CompileOptions.addressSize;
                var addrSpace = Common.AddressSpace.Shared;
                if (irObject == null && irParams.TailOrNull == null)
                {
                    var placeValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, varType.LLVM, "", (uint)addrSpace.Int);
                    LLVMInterop.LLVMSetAlignment(placeValue, (uint)varType.SizeInfo.alignment);
                    var placePtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, varType, this.qualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                    // The initializer is whatever BuildDefaultValue produces for the variable's
                    // type.
                    var defaultValue = Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx, varType);
                    LLVMInterop.LLVMSetInitializer(placeValue, defaultValue.LLVM);
                    LLVMInterop.LLVMSetLinkage(placeValue, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(placeValue, placePtrType));
                }
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irParams1 = irParams;
                    if (irParams1.TailOrNull.TailOrNull == null)
                    {
                        var irInit = irParams1.HeadOrDefault;
                        // Global initializers must be constants, so a runtime value stops
                        // compilation through the throwing printf continuation.
                        if (!irInit.IsConstantLLVM)
                        {
                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>(
                                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>.FromConverter(a => { throw new System.Exception(a); }),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>("shared variable initial value must be CONSTANT!"));
                        }
                        var placeValue = LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, varType.LLVM, "", (uint)addrSpace.Int);
                        LLVMInterop.LLVMSetAlignment(placeValue, (uint)varType.SizeInfo.alignment);
                        var placePtrType = Constructs.IRPointerType.Create(ctx.IRContext, addrSize, varType, this.qualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
                        // The argument's LLVM constant is the initializer itself; no store
                        // instruction is emitted, unlike in the local variable creator.
                        LLVMInterop.LLVMSetInitializer(placeValue, irInit.LLVM);
                        LLVMInterop.LLVMSetLinkage(placeValue, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(placeValue, placePtrType));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Entry points for Shared-space arrays, extern arrays and variables, following the same
        /// pattern as __local__: each host body only calls Util.deviceOnlyWithName, and the creator
        /// attribute drives compilation.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Microsoft.FSharp.Core.Sealed]
        public sealed class __shared__
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedArrayCreator]
            public static T[] Array<T>(int length) { return Util.deviceOnlyWithName<T[]>("Array"); }

            /// <summary>
            /// Both arguments must be literals, and the alignment must pass the same two checks as
            /// the local form.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedArrayCreator]
            public static T[] Array<T>(int length, int alignment) { return Util.deviceOnlyWithName<T[]>("AddArray"); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedArray2DCreator]
            public static T[,] Array2D<T>(int rows, int cols) { return Util.deviceOnlyWithName<T[,]>("Array2D"); }

            /// <summary>
            /// Returns a pointer into a zero-length Shared-space array whose size is not fixed at
            /// compile time.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedExternCreator]
            public static deviceptr<T> Extern<T>() { return Util.deviceOnlyWithName<deviceptr<T>>("Extern"); }

            /// <summary>
            /// The alignment must be a literal in Util.allowedAlignments and at least the element
            /// type's alignment.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedExternCreator]
            public static deviceptr<T> Extern<T>(int alignment) { return Util.deviceOnlyWithName<deviceptr<T>>("Extern"); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedVariableCreator]
            public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>() { return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<T>>("Variable"); }

            /// <summary>
            /// initValue must compile to an LLVM constant, because it becomes the global's
            /// initializer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SharedVariableCreator]
            public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>(T initValue) { return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<T>>("Variable"); }
        }

        [Serializable]
        [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class PointerAttribute : Attribute, Builders.ICustomToUnmanagedMarshaler, Builders.ICustomFromUnmanagedMarshaler, Builders.ICustomTypeBuilder, Builders.ICustomNewObjectBuilder
        {
            /// <summary>
            /// Maps a deviceptr&lt;T&gt; CLR type to an IR pointer to T in the Generic address
            /// space, with qualifier (false, false) and the configured address size. The element
            /// type is the CLR type's first generic argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(Contexts.IRModuleBuildingContext ctx, Type clrType)
            {
                var addrSize = ctx.CompileOptions.addressSize;
                var elemType0 = clrType.GetGenericArguments()[0];
                var elemType = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0);
                var qualifier = new Common.TypeQualifier(false, false);
                var addrSpace = Common.AddressSpace.Generic;
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some(Constructs.IRPointerType.Create(ctx.IRContext, addrSize, elemType, qualifier, Microsoft.FSharp.Core.FSharpOption<Common.AddressSpace>.Some(addrSpace), null));
            }

            /// <summary>
            /// A constructor call with exactly one argument, the integer address, becomes an
            /// inttoptr to the pointer type; other shapes return None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomNewObjectBuilder.Build(Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, ConstructorInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if (irParams.TailOrNull != null)
                {
                    var irParams1 = irParams;
                    if (irParams1.TailOrNull.TailOrNull == null)
                    {
                        var handleValue = irParams1.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(ctx, handleValue, irType));
                    }
                }
                return null;
            }

            /// <summary>
            /// Host-to-device marshalling: reads a property by reflection, whose name comes from
            /// the resource string table, and writes the resulting nint into the first
            /// pointer-sized bytes of buffer. The buffer must have room for one nint.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            unsafe Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(Constructs.IRType irType, object clrObject, nint buffer)
            {
                var clrType = clrObject.GetType();
                var getter = clrType.GetProperty(Resources2.StringTable.GetString2(258186)).GetGetMethod();
                // The boxed getter result is unboxed to nint; this throws if the property returns
                // another type.
                var handle = (nint)getter.Invoke(clrObject, new object[0]);
                *(nint*)buffer = handle;
                // Some(null) is Some(()), because the F# unit value is represented by null.
                return Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>.Some(null);
            }

            /// <summary>
            /// Device-to-host marshalling: reads a pointer-sized handle from buffer and builds the
            /// CLR object through a constructor taking a single IntPtr. deviceptr(nint) qualifies,
            /// because nint is System.IntPtr.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            unsafe Microsoft.FSharp.Core.FSharpOption<object> Builders.ICustomFromUnmanagedMarshaler.Marshal(Constructs.IRType irType, Type clrType, nint buffer)
            {
                var handle = *(nint*)buffer;
                var constructor = clrType.GetConstructor(new Type[] { typeof(IntPtr) });
                return Microsoft.FSharp.Core.FSharpOption<object>.Some(constructor.Invoke(new object[] { handle }));
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        public class PointerHandleAttribute : Attribute, Builders.ICustomPropertyGetBuilder
        {
            /// <summary>
            /// On an instance property read with no index arguments, converts the pointer to an
            /// integer of the property's type with ptrtoint; for deviceptr&lt;T&gt;.Handle that
            /// type is nint. Any other shape returns None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var xValue = irObject.Value;
                    var rPtrType = Builders.IRTypeBuilder.Instance.Build(ctx, info.PropertyType);
                    var rValue = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(ctx, xValue, rPtrType);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(rValue);
                }
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        public class PointerItemAttribute : Attribute, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Indexer read: computes the element address with a one-index GEP from the pointer and
            /// wraps it with BuildReference, so the result stands for the element at ptr[idx].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Length == 1 means exactly one index argument, the same test the other builders
                // express through nested TailOrNull.
                if (irObject != null && irParams.Length == 1)
                {
                    var xValue = irObject.Value;
                    var idxValue = irParams.HeadOrDefault;
                    var refValue = Builders.IRCommonInstructionBuilder.Instance.BuildGEP(ctx, xValue, Microsoft.FSharp.Collections.ListModule.OfArray<Constructs.IRValue>(new[] { idxValue }));
                    var deref = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, refValue, null);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(deref);
                }
                return null;
            }

            /// <summary>
            /// Indexer write: the same one-index GEP, then a store of the assigned value; the store
            /// instruction is the returned value. Only an instance call with exactly one index is
            /// handled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                if (irObject != null && irParams.TailOrNull != null)
                {
                    var irParams1 = irParams;
                    if (irParams1.TailOrNull.TailOrNull == null)
                    {
                        var xValue = irObject.Value;
                        var idxValue = irParams1.HeadOrDefault;
                        var refValue = Builders.IRCommonInstructionBuilder.Instance.BuildGEP(ctx, xValue, Microsoft.FSharp.Collections.ListModule.OfArray<Constructs.IRValue>(new[] { idxValue }));
                        var store = Builders.IRCommonInstructionBuilder.Instance.BuildStore(ctx, refValue, irValue, null);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(store);
                    }
                }
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class PointerGEPAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Used by both Ref and Ptr, so in kernels both compile to the same one-index GEP from
            /// the receiver pointer. GEP scales the index by the element size itself, so ptr.Ptr(3)
            /// is three elements past ptr.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                if (irObject != null && irParams.Length == 1)
                {
                    var xValue = irObject.Value;
                    var idxValue = irParams.HeadOrDefault;
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildGEP(ctx, xValue, Microsoft.FSharp.Collections.ListModule.OfArray<Constructs.IRValue>(new[] { idxValue })));
                }
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class PointerVolatileAttribute : Attribute, Builders.ICustomCallBuilder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Keeps the same LLVM value but retypes it with a pointer type using qualifier
                // (false, true), so no instruction is emitted. The type builder in
                // PointerAttribute uses (false, false) instead.
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var xValue = irObject.Value;
                    var ptrType = xValue.Type.Pointer.NewWith(new Common.TypeQualifier(false, true));
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(xValue.LLVM, ptrType));
                }
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class PointerReinterpretAttribute : Attribute, Builders.ICustomCallBuilder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Bitcasts the pointer to point at the method's generic argument U. The address is
                // unchanged, which matches the host body that reuses address.
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var xValue = irObject.Value;
                    var elemType0Ty = info.GetGenericArguments()[0];
                    var elemTy = Builders.IRTypeBuilder.Instance.Build(ctx, elemType0Ty);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, xValue, elemTy));
                }
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class PointerDiffAttribute : Attribute, Builders.ICustomCallBuilder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Handles only a static call with exactly two arguments, the two pointers.
                // LLVMBuildPtrDiff subtracts them and divides by the element size, and the result
                // is typed as long (Int64).
                if (irObject == null && irParams.TailOrNull != null)
                {
                    var irParams1 = irParams;
                    if (irParams1.TailOrNull.TailOrNull != null)
                    {
                        var irParams2 = irParams1.TailOrNull;
                        if (irParams2.TailOrNull.TailOrNull == null)
                        {
                            var irValue2 = irParams2.HeadOrDefault;
                            // The head of the list is ptr1, so the result is ptr1 minus ptr2, as
                            // in the host operator.
                            var irValue1 = irParams1.HeadOrDefault;
                            var diffValue = LLVMInterop.LLVMBuildPtrDiff(ctx.IRBuilder.LLVM, irValue1.LLVM, irValue2.LLVM, "");
                            var diffIRType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(long));
                            var irDiffValue = new Constructs.IRValue(diffValue, diffIRType);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(irDiffValue);
                        }
                    }
                }
                return null;
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Primitive.PointerAttribute]
        [Serializable]
        public partial class deviceptr<T>
        {
            /// <summary>
            /// Raw device address used by the host-side arithmetic and returned by Handle.
            /// </summary>
            internal nint address;
            /// <summary>
            /// IR type of T, built on first use. Only Ptr and the pointer difference read it,
            /// because they need the element size in bytes.
            /// </summary>
            internal Lazy<Constructs.IRType> elementType;

            public deviceptr(nint address)
            {
                this.address = address;
                // Construction does not build the IR type; the thunk runs only on the first Value
                // read.
                this.elementType = Microsoft.FSharp.Control.LazyExtensions.Create<Constructs.IRType>(new TypeBuilderThunk<T>());
            }

            #region Properties

            /// <summary>
            /// In kernels PointerHandle turns this read into a ptrtoint; on the host it returns the
            /// stored address.
            /// </summary>
            [PointerHandle]
            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.address;
                }
            }

            /// <summary>
            /// On the host both accessors only call Util.deviceOnlyWithName. Element reads and
            /// writes work through PointerItem in compiled kernels.
            /// </summary>
            [PointerItem]
            public T this[int idx]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Util.deviceOnlyWithName<T>("this(Get)");
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    Util.deviceOnlyWithName<Microsoft.FSharp.Core.Unit>("this(Set)");
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Gives a reference to element idx; it compiles to the same GEP as Ptr.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [PointerGEP]
            public Microsoft.FSharp.Core.FSharpRef<T> Ref(int idx)
            {
                return Util.deviceOnlyWithName<Microsoft.FSharp.Core.FSharpRef<T>>("Ref");
            }

            /// <summary>
            /// On the host, offsets by idx times the element size: address 0x1000, a 4-byte T and
            /// idx 3 give 0x100C, and idx -1 gives 0xFFC. In kernels PointerGEP builds a GEP
            /// instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [PointerGEP]
            public deviceptr<T> Ptr(int idx)
            {
                return new deviceptr<T>(this.address + idx * this.elementType.Value.SizeInfo.size);
            }

            /// <summary>
            /// In kernels this gives the same address with a re-qualified pointer type; the host
            /// body only calls Util.deviceOnlyWithName.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [PointerVolatile]
            public deviceptr<T> Volatile()
            {
                return Util.deviceOnlyWithName<deviceptr<T>>("Volatile");
            }

            /// <summary>
            /// On the host, keeps the address and changes the element type, so later Ptr calls on
            /// the result step by U's size.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [PointerReinterpret]
            public deviceptr<U> Reinterpret<U>()
            {
                return new deviceptr<U>(this.address);
            }

            /// <summary>
            /// Shows the address in hexadecimal through an F# printf format.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<nint, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<nint, string>, Microsoft.FSharp.Core.Unit, string, string, nint>("deviceptr(0x%xp)")).Invoke(this.address);
            }

            /// <summary>
            /// Forwards to Ptr, so ptr + 2 advances two elements, not two bytes.
            /// ReflectedDefinition keeps the body as a quotation, so the kernel compiler can reach
            /// the Ptr call and its PointerGEP builder.
            /// </summary>
            [ReflectedDefinition]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static deviceptr<T> operator +(deviceptr<T> ptr, int idx)
            {
                return ptr.Ptr(idx);
            }

            /// <summary>
            /// ptr - 2 is ptr.Ptr(-2): 0x1008 with 4-byte elements gives 0x1000.
            /// </summary>
            [ReflectedDefinition]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static deviceptr<T> operator -(deviceptr<T> ptr, int idx)
            {
                return ptr.Ptr(-idx);
            }

            /// <summary>
            /// Number of elements between two pointers, using ptr1's element size. On the host,
            /// (0x100C - 0x1000) / 4 = 3; the integer division truncates toward zero, so pointers
            /// that are not a whole number of elements apart give a truncated count.
            /// </summary>
            [PointerDiff]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static long operator -(deviceptr<T> ptr1, deviceptr<T> ptr2)
            {
                return (ptr1.address - ptr2.address) / ptr1.elementType.Value.SizeInfo.size;
            }
            #endregion
        }

        /// <summary>
        /// F# function object that builds T's IR type when invoked. It calls the IRTypeBuilder
        /// overload that takes only the CLR type, with no module context, so deviceptr&lt;T&gt; can
        /// get element sizes on the host.
        /// </summary>
        [Serializable]
        internal class TypeBuilderThunk<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeBuilderThunk()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                return Builders.IRTypeBuilder.Instance.Build(typeof(T));
            }
        }
        #endregion
    }
    #endregion
}
