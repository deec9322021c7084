/*
 * Lowers values into IR through an IRCommonInstructionBuilder and an IRModuleBuildingContext,
 * which every helper receives and passes on. BuildDefaultValue2 walks an IRType recursively and
 * returns a constant of the same shape. TryBuildLambdaInlineCall either inlines a quoted lambda
 * body into the current function or calls a separately generated function, choosing by
 * DeviceFunctionAttribute or an explicit flag. The Create helpers only capture their arguments in
 * function objects that build nothing until the F# side applies them to grouped argument lists.
 */
using System;
using System.Reflection;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Returns the field at index when index is below a bound read from embedded data.
        /// Otherwise it reads one fixed field as a nested struct, lowers index by a stored step,
        /// and repeats on that struct, so the index is resolved through a chain of nested structs.
        /// </summary>
        internal static IRValue BuildStructFieldGetChain(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRValue struct0, int index)
        {
            // Each pass replaces struct0 and index, so deep nesting costs no stack; builder and
            // context are carried through unchanged.
            while (true)
            {
                if (index < Licensing.EmbeddedData.ReadInt32(114755))
                {
                    var fieldInfo = struct0.Type.Struct.FieldInfo(index);
                    return builder.BuildStructFieldGet(context, struct0, fieldInfo);
                }
                var fieldInfo2 = struct0.Type.Struct.FieldInfo(Licensing.EmbeddedData.ReadInt32(114759));
                var newBuilder = builder;
                var context2 = context;
                var newStruct = builder.BuildStructFieldGet(context, struct0, fieldInfo2);
                var newIndex = index - Licensing.EmbeddedData.ReadInt32(114763);
                index = newIndex;
                struct0 = newStruct;
                context = context2;
                builder = newBuilder;
            }
        }
        internal static IntPtr ResolveIndirectPointer(IntPtr ptr)
        {
            // A value that is not an LLVM constant (kind 0) is replaced by undef of its type, so
            // it can stand in a constant aggregate; a constant is returned unchanged.
            var ptrKind = LLVMInterop.IsConstant.Value.Invoke(ptr);
            switch (ptrKind)
            {
                case 0:
                    var valuePtr = LLVMInterop.TypeOf.Value.Invoke(ptr);
                    return LLVMInterop.GetUndef.Value.Invoke(valuePtr);
                default:
                    return ptr;
            }
        }
        /// <summary>
        /// Chooses the constant by the first non-null Try accessor, in the order bool, integer,
        /// floating point, pointer, array, struct, union. Aggregates recurse on their element,
        /// field or data types, so nested constants are built bottom up. Any other kind reaches the
        /// formatted failure call at the end.
        /// </summary>
        internal static IRValue BuildDefaultValue2(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRType type)
        {
            if (type.TryBool != null)
                return builder.BuildConstant(context, Licensing.EmbeddedData.ReadInt32(114787) != 0);
            if (type.TryInteger != null)
            {
                var bits = type.Integer.Bits;
                var signed = type.Integer.Signed;
                // Only four integer widths are matched; the signed flag picks the .NET type given
                // to BuildConstant, which sets the constant's IR integer type. Any other width
                // goes to the same failure call as an unsupported kind.
                if (bits == Licensing.EmbeddedData.ReadInt32(114791))
                {
                    if (signed)
                        return builder.BuildConstant(context, (sbyte)Licensing.EmbeddedData.ReadInt32(114839));
                    return builder.BuildConstant(context, (byte)Licensing.EmbeddedData.ReadInt32(114843));
                }
                if (bits == Licensing.EmbeddedData.ReadInt32(114795))
                {
                    if (signed)
                        return builder.BuildConstant(context, (short)Licensing.EmbeddedData.ReadInt32(114831));
                    return builder.BuildConstant(context, (ushort)Licensing.EmbeddedData.ReadInt32(114835));
                }
                if (bits == Licensing.EmbeddedData.ReadInt32(114799))
                {
                    if (signed)
                        return builder.BuildConstant(context, Licensing.EmbeddedData.ReadInt32(114823));
                    return builder.BuildConstant(context, (uint)Licensing.EmbeddedData.ReadInt32(114827));
                }
                if (bits == Licensing.EmbeddedData.ReadInt32(114803))
                {
                    if (signed)
                        return builder.BuildConstant(context, Licensing.EmbeddedData.ReadInt64(114807));
                    return builder.BuildConstant(context, (ulong)Licensing.EmbeddedData.ReadInt64(114815));
                }
                return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRType, IRValue>>(new Licensing.SourceComparers.ThrowingFunc<IRValue>(), new PrintfFormat<FSharpFunc<IRType, IRValue>, Unit, string, IRValue, IRType>(Licensing.StringPool.ReadString(69689))).Invoke(type);
            }
            if (type.TryFloatingPoint != null)
            {
                // One floating-point kind tag gets a single-precision constant; every other kind
                // gets a double.
                if (type.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(114847))
                    return builder.BuildConstant(context, Licensing.EmbeddedData.ReadSingle(114851));
                return builder.BuildConstant(context, Licensing.EmbeddedData.ReadDouble(114855));
            }
            if (type.TryPointer != null)
            {
                IRValue addrValue;
                // The address is built as a 64-bit or 32-bit integer according to the compile
                // options' address size, then converted by int-to-pointer to the requested pointer
                // type.
                if (context.CompileOptions.AddressSize.Tag == Licensing.EmbeddedData.ReadInt32(114863))
                    addrValue = IRCommonInstructionBuilder.Instance.BuildConstant(context, Licensing.EmbeddedData.ReadInt64(114867));
                else
                    addrValue = IRCommonInstructionBuilder.Instance.BuildConstant(context, Licensing.EmbeddedData.ReadInt32(114875));
                return IRCommonInstructionBuilder.Instance.BuildIntToPtr(context, addrValue, type);
            }
            if (type.TryArray != null)
            {
                var arrayType = type.Array;
                // The element default is built once and the same IRValue is repeated Length times;
                // a length of zero gives an empty list.
                var elemVal = BuildDefaultValue2(builder, context, arrayType.ElementType);
                var dataValues = ListModule.Initialize<IRValue>(arrayType.Length, FuncConvert.FromFunc<int, IRValue>(_ => elemVal));
                return builder.BuildArrayValue(context, arrayType, dataValues);
            }
            if (type.TryStruct != null)
            {
                var structType = type.Struct;
                var fieldInfos = structType.FieldInfos;
                if (fieldInfos == null)
                    throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
                var length = fieldInfos.Length;
                var fieldValues = new IRValue[length];
                var i = Licensing.EmbeddedData.ReadInt32(114879);
                var last = length - Licensing.EmbeddedData.ReadInt32(114883);
                // The do-while runs only when last is at least the start index, so a struct with
                // no fields skips it and is built from an empty list. Each field's default comes
                // from recursion on its own type, keeping fieldValues aligned with fieldInfos.
                if (last >= i)
                {
                    do
                    {
                        var fieldInfo = fieldInfos[i];
                        fieldValues[i] = BuildDefaultValue2(builder, context, fieldInfo.fieldType);
                        i = i + Licensing.EmbeddedData.ReadInt32(114887);
                    } while (i != last + Licensing.EmbeddedData.ReadInt32(114891));
                }
                var elems = ListModule.OfArray(fieldValues);
                return builder.BuildStructValue(context, structType, elems);
            }
            if (type.TryUnion != null)
            {
                var unionType = type.Union;
                var dataFieldType = unionType.DataFieldType;
                var dataValue = BuildDefaultValue2(builder, context, dataFieldType);
                return builder.BuildUnionValue(context, unionType, dataValue);
            }
            return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRType, IRValue>>(new Licensing.SourceComparers.ThrowingFunc<IRValue>(), new PrintfFormat<FSharpFunc<IRType, IRValue>, Unit, string, IRValue, IRType>(Licensing.StringPool.ReadString(69689))).Invoke(type);
        }
        /// <summary>
        /// Nothing is built until the returned function is applied to grouped argument values.
        /// </summary>
        internal static FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> CreateLambdaBuilder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpExpr quotation, FSharpExpr callee, FSharpFunc<FSharpExpr, IRValue> transformExpr, SymbolTable<IRValue> symbols, FSharpList<FSharpList<FSharpVar>> params_)
        {
            return new LambdaBodyBuilder(builder, context, quotation, callee, transformExpr, symbols, params_);
        }
        internal static FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> CreateCallBuilder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpExpr quotation, FSharpExpr callee, FSharpFunc<FSharpExpr, IRValue> transformExpr, IRType monomorphInstType, SymbolTable<IRValue> symbols, FSharpList<FSharpList<FSharpVar>> params_, FSharpList<FSharpList<IRValue>> debugMonomorphParams)
        {
            // The lambda body builder is made first and handed to LambdaArgumentCollector along
            // with the counts of parameter groups and of debug parameter groups.
            var monomorphFn = CreateLambdaBuilder(builder, context, quotation, callee, transformExpr, symbols, params_);
            var monomorphParamNames = params_.Length;
            var debugMonomorphArgNames = debugMonomorphParams.Length;
            return new LambdaArgumentCollector(builder, context, quotation, callee, transformExpr, monomorphInstType, symbols, params_, debugMonomorphParams, monomorphFn, monomorphParamNames, debugMonomorphArgNames);
        }
        internal static IRValue BuildCallValue(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRValue callee, FSharpList<FSharpList<IRValue>> args)
        {
            // Each inner argument list becomes one IRValue through CallArgumentBuilder, so curried
            // groups [[a; b]; [c]] give BuildCall two values.
            var argValues = ListModule.Map<FSharpList<IRValue>, IRValue>(new CallArgumentBuilder(builder, context), args);
            return builder.BuildCall(context, callee, argValues);
        }
        internal static FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> CreateFunctionCallBuilder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRValue callee, IRFunctionType calleeType, FSharpList<FSharpList<IRValue>> args)
        {
            var argCount = args.Length;
            return new FunctionApplicationAccumulator(builder, context, callee, calleeType, args, argCount);
        }

        /// <summary>
        /// Returns None when body is not a lambda, otherwise Some of either the inlined result or a
        /// call to a generated function.
        /// </summary>
        internal static FSharpOption<IRValue> TryBuildLambdaInlineCall(IRCommonInstructionBuilder builder, IRModuleBuildingContext context,
            FSharpFunc<FSharpExpr, IRValue> transformExpr, FSharpOption<IRValue> callee, MethodBase callee0, FSharpList<IRValue> args, FSharpOption<bool> hasDeviceAttr, FSharpExpr body)
        {
            var pattern_input = DerivedPatternsModule.LambdasPattern(body);
            if (pattern_input != null)
            {
                var body2 = pattern_input.Value.Item2;
                var variablesGroups = pattern_input.Value.Item1;
                // A null result from GetCustomAttributes falls back to a flag read from embedded
                // data instead of throwing.
                var attributes = callee0.GetCustomAttributes(typeof(DeviceFunctionAttribute), Licensing.EmbeddedData.ReadInt32(114907) != 0);
                bool hasAttribute;
                if (attributes != null)
                    hasAttribute = attributes.Length > Licensing.EmbeddedData.ReadInt32(114911);
                else
                    hasAttribute = Licensing.EmbeddedData.ReadInt32(114915) != 0;
                // DefaultArg uses the attribute result only when hasDeviceAttr is None, so a
                // caller can force either path.
                var isDeviceFunction = Operators.DefaultArg(hasDeviceAttr, hasAttribute);
                if (!isDeviceFunction)
                {
                    var variables = ListModule.Concat<FSharpVar>(variablesGroups);
                    // An empty argument list becomes a single nop value so it can bind the lone
                    // parameter of a lambda taking unit.
                    var args2 = args.TailOrNull != null ? args : FSharpList<IRValue>.Cons(builder.BuildNop(context), FSharpList<IRValue>.Empty);
                    // A callee value, when present, is prepended so it binds to the first lambda
                    // variable.
                    var args3 = callee != null ? FSharpList<IRValue>.Cons(callee.Value, args2) : args2;
                    // Variables are flattened across curried groups before the count check, so
                    // groups of two and one variable need exactly three values; any mismatch
                    // throws.
                    if (variables.Length != args3.Length)
                        throw new Exception(Licensing.StringPool.ReadString(69736));
                    var opt = builder.TryBuildNop(context);
                    // Scope and debug block are raised before the parameters are bound, so the
                    // bindings land inside them, and both are lowered in reverse order after the
                    // body, leaving the counters balanced for the enclosing function.
                    context.CurrentIRFunctionBuildingContext.IncreaseVariableScope();
                    context.CurrentIRFunctionBuildingContext.IncreaseDIBlock();
                    ListModule.Iterate2<FSharpVar, IRValue>(new ParameterBinder(builder, context), variables, args3);
                    // The body's source location is pushed before transformExpr runs and popped
                    // after it, with a nop emitted on each side of the body.
                    context.PushSourceLocation(body);
                    var ret = transformExpr.Invoke(body2);
                    opt = builder.TryBuildNop(context);
                    var dsLoc = context.PopSourceLocation();
                    context.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
                    context.CurrentIRFunctionBuildingContext.DecreaseVariableScope();
                    return FSharpOption<IRValue>.Some(ret);
                }
                else
                {
                    var variables = ListModule.Concat<FSharpVar>(variablesGroups);
                    // Unlike the inlined path, no nop is added for an empty argument list, so the
                    // variable count must match the given values as they are.
                    var args2 = callee != null ? FSharpList<IRValue>.Cons(callee.Value, args) : args;
                    if (variables.Length != args2.Length)
                        throw new Exception(Licensing.StringPool.ReadString(69736));
                    var factory = new AutoGeneratedFunctionFactory(context, callee0, body, args2);
                    // The factory holds callee0, the body and the arguments; the returned building
                    // context is merged into the current one before the call is emitted.
                    var pair2 = context.GetOrAddAutoGeneratedFunctions(callee0, factory);
                    var buildingContext2 = pair2.Item2;
                    var func2 = pair2.Item1;
                    context.CurrentIRFunctionBuildingContext.Merge(buildingContext2);
                    return FSharpOption<IRValue>.Some(builder.BuildCall(context, func2, args2));
                }
            }
            return null;
        }
        /// <summary>
        /// Yields a curried function taking an IR type and then an object value, backed by
        /// ConstantFactory.
        /// </summary>
        internal static FSharpFunc<IRType, FSharpFunc<object, IRValue>> CreateConstantBuilder(IRConstantBuilder builder, IRModuleBuildingContext context)
        {
            return new ConstantFactory(builder, context);
        }
        /// <summary>
        /// The result takes a T and a continuation from IRValue to T2.
        /// </summary>
        internal static FSharpFunc<T, FSharpFunc<FSharpFunc<IRValue, T2>, T2>> CreateExpressionConverter<T, T2>(IRModuleBuildingContext context, FSharpExpr expr)
        {
            return new BodyExpressionBuilder<T, T2>(context, expr);
        }
        /// <summary>
        /// The result takes an IR type, a value and a destination pointer, and returns unit.
        /// </summary>
        internal static FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> CreateUnmanagedMarshaler(ToUnmanagedMarshaler builder, ToUnmanagedMarshalContext context)
        {
            return new ToUnmanagedMarshalInvoker(builder, context);
        }
    }

    /// <summary>
    /// Marks a method whose body is compiled once into a device function of its own and called,
    /// instead of being inlined at each call site.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class DeviceFunctionAttribute : Attribute
    {
    }
}
