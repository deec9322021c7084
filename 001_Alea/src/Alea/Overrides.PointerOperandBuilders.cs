/*
 * Lowers custom calls on pointer operands to IR: each nested builder implements
 * ICustomCallBuilder.Build, gets the call's arguments as an F# list, and returns Some IR value
 * when it can lower the call or null, which is F#'s None, to decline. Every builder takes exactly
 * two arguments, x first and y second. The pointer-op builders turn both operands into native-int
 * addresses and add the module base address from the context. They pass those three to a lazily
 * created builder from NativeBuilders, then reload the result in x's type through
 * loadVarInAddressSpace. The load, store and debug builders hand the pair to helper functions in
 * CustomCallBuilders instead.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Lowers a two-operand pointer operation. It tries a plain address path, then a
            /// shared-address path, then a lookup of a generic method by reflection, and takes the
            /// first one that gives a result.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class PointerPairBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// The order of the three attempts matters. The shared-address test runs only when
                /// the first test did not approve the pair, so a pair of ordinary addresses in the
                /// same space never reaches sharedPointerOp.
                /// </summary>
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // This checks the list shape, which must hold exactly two elements. F# ends a
                    // list with an empty node whose TailOrNull is null. For [a; b],
                    // args.TailOrNull is [b], its tail is the empty node, which is not null, and
                    // that node's tail is null, so the test passes. [a] fails the second test and
                    // [a; b; c] fails the third.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        // y is the second argument and x the first. Every builder in this file
                        // keeps this naming.
                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);
                        bool sameSpace;
                        // A non-null result from fromType means x has an address type. Only then
                        // do the address spaces of x and y get compared, so pointers into
                        // different spaces are not combined.
                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            sameSpace = TypeExpr.addressSpace(TypeExpr.getType(x)) == TypeExpr.addressSpace(TypeExpr.getType(y));
                        }
                        else
                        {
                            // When x is not an address type, a fixed decoded flag decides whether
                            // this path goes on. It does not depend on the operands.
                            sameSpace = EncodedConstants.Decode(64574) != 0;
                        }

                        if (sameSpace)
                        {
                            // These lines rebind to the same list heads, so x and y keep the
                            // values read above.
                            y = rest.HeadOrDefault;
                            x = args.HeadOrDefault;
                            nint baseAddress;
                            nint offsetAddress;
                            nint addressToLocationAddress;
                            // The wide or narrow choice depends on the element type that x points
                            // to, not on y. Both branches build the same three inputs and differ
                            // only in the native builder they invoke.
                            if (TypeExpr.isWideType(TypeExpr.elementType(TypeExpr.getType(x))))
                            {
                                // The base address comes from the module building context and is
                                // widened to a native-int value. It is the first of the three
                                // inputs every native pointer op receives.
                                baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                                offsetAddress = BasicExpr.addressAsIntPtr(x);
                                addressToLocationAddress = BasicExpr.addressAsIntPtr(y);

                                // The native result is reloaded in x's own type, so the returned
                                // value keeps the pointer type of the first operand.
                                return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.pointerOpWide.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), TypeExpr.getType(x)));
                            }
                            baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            offsetAddress = BasicExpr.addressAsIntPtr(x);
                            addressToLocationAddress = BasicExpr.addressAsIntPtr(y);

                            // This is the narrow counterpart of the wide branch. Its inputs and
                            // its result type are the same, and it calls pointerOpNarrow.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.pointerOpNarrow.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), TypeExpr.getType(x)));
                        }
                    }

                    // This is reached only when the first attempt did not return. That happens
                    // when its space test failed, or when x was not an address type and the
                    // decoded flag was zero. If the two-element check failed above, it fails here
                    // as well.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest_1 = args.TailOrNull;

                        Constructs.IRValue y_1 = rest_1.HeadOrDefault;
                        Constructs.IRValue x_1 = args.HeadOrDefault;
                        Constructs.IRType xType_1 = TypeExpr.getType(x_1);
                        bool sameSpace_1;
                        // fromSharedType asks whether x has a shared address type. As in the first
                        // attempt, both operands must then be in the same address space.
                        if (TypeExpr.AddressType.fromSharedType(xType_1) != null)
                        {
                            sameSpace_1 = TypeExpr.addressSpace(TypeExpr.getType(x_1)) == TypeExpr.addressSpace(TypeExpr.getType(y_1));
                        }
                        else
                        {
                            // As in the first attempt, a fixed decoded flag stands in for the
                            // space test when x's type is not recognised.
                            sameSpace_1 = EncodedConstants.Decode(64578) != 0;
                        }

                        if (sameSpace_1)
                        {
                            y_1 = rest_1.HeadOrDefault;
                            x_1 = args.HeadOrDefault;
                            nint baseAddress_1 = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            nint offsetAddress_1 = BasicExpr.addressAsIntPtr(x_1);
                            nint addressToLocationAddress_1 = BasicExpr.addressAsIntPtr(y_1);

                            // Shared pointers have a single native builder, with no wide or narrow
                            // split. The result is again typed as x.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.sharedPointerOp.Value.Invoke(baseAddress_1, offsetAddress_1, addressToLocationAddress_1, ""), TypeExpr.getType(x_1)));
                        }
                    }

                    // This fallback runs for any argument shape that neither attempt handled. The
                    // method must be generic and have enough type arguments for both decoded
                    // indexes, or the indexing below throws.
                    Type[] genericArgs = method.GetGenericArguments();

                    // tryGetGenericMethod looks up a method by name, two chosen generic type
                    // arguments and the original return type. OptionModule.Map applies the invoker
                    // only when a method is found, so a failed lookup makes Build return None.
                    return OptionModule.Map<MethodInfo, Constructs.IRValue>(GenericOverride.invoker(context, instance, args), ReflectionUtil.tryGetGenericMethod(method.Name, genericArgs[EncodedConstants.Decode(64582)], genericArgs[EncodedConstants.Decode(64586)], method.ReturnType));
                }
            }

            /// <summary>
            /// Lowers a two-argument load from global memory. It delegates only when x and y are in
            /// the same address space and declines in every other case.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class GlobalLoadBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;

                        // Unlike the pointer-op builders, this does not require x to be an address
                        // type. It only compares the address spaces reported for the two operands'
                        // types.
                        if (TypeExpr.addressSpace(TypeExpr.getType(x)) == TypeExpr.addressSpace(TypeExpr.getType(y)))
                        {
                            y = rest.HeadOrDefault;
                            x = args.HeadOrDefault;

                            // The helper receives y before x, which is the reverse of their order
                            // in the argument list.
                            return Overrides.CustomCallBuilders.loadVarInGlobalToReturnTypeLocation(context, y, x, null);
                        }
                    }

                    // Returning None tells the caller that this builder did not lower the call.
                    return null;
                }
            }

            /// <summary>
            /// Lowers a two-argument load from local memory. It has the same shape and
            /// address-space test as GlobalLoadBuilder and differs only in the helper it calls.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class LocalLoadBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;

                        if (TypeExpr.addressSpace(TypeExpr.getType(x)) == TypeExpr.addressSpace(TypeExpr.getType(y)))
                        {
                            y = rest.HeadOrDefault;
                            x = args.HeadOrDefault;

                            // As in the global case, y is passed before x.
                            return Overrides.CustomCallBuilders.loadVarInLocalToReturnTypeLocation(context, y, x, null);
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Offsets the pointer x by the integer y. First y is converted to an integer width
            /// chosen by the kind of element that x points to, then pointerOffset is invoked.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class PointerOffsetBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);

                        // An offset is built only when x has an address type. Any other first
                        // operand makes the builder decline.
                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            Constructs.IRValue result;
                            // The tag of x's element type is compared, one after another, with
                            // four decoded constants. A match picks a conversion target for y:
                            // int32 in the first case, uint32 in the second, no conversion in the
                            // third and uint64 in the fourth.
                            int matchValue = BasicType.tag(TypeExpr.elementType(xType));
                            switch (matchValue - EncodedConstants.Decode(64670))
                            {
                                case 0:
                                    // tryConvertToTargetType returns an option. Reading .Value
                                    // assumes the conversion succeeds, so a None here would throw
                                    // rather than decline.
                                    result = TypeConversions.tryConvertToTargetType(TypeConversions.context, context, null, RTypes.int32.Item1, FSharpList<Constructs.IRValue>.Cons(y, FSharpList<Constructs.IRValue>.Empty)).Value;
                                    break;
                                default:
                                    switch (matchValue - EncodedConstants.Decode(64674))
                                    {
                                        case 0:
                                            result = TypeConversions.tryConvertToTargetType(TypeConversions.context, context, null, RTypes.uint32.Item1, FSharpList<Constructs.IRValue>.Cons(y, FSharpList<Constructs.IRValue>.Empty)).Value;
                                            break;
                                        default:
                                            switch (matchValue - EncodedConstants.Decode(64678))
                                            {
                                                case 0:
                                                    // For this element kind, y is already in the form
                                                    // the offset needs and is used unchanged.
                                                    result = y;
                                                    break;
                                                default:
                                                    switch (matchValue - EncodedConstants.Decode(64682))
                                                    {
                                                        case 0:
                                                            result = TypeConversions.tryConvertToTargetType(TypeConversions.context, context, null, RTypes.uint64.Item1, FSharpList<Constructs.IRValue>.Cons(y, FSharpList<Constructs.IRValue>.Empty)).Value;
                                                            break;
                                                        default:
                                                            // Any element tag outside the four cases stops
                                                            // lowering with an exception instead of returning
                                                            // None.
                                                            throw new Exception("Unexpectedly the type of the address is invalid! Something wrong with our internal details! ");
                                                    }
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            // From here on, address holds y after conversion. It becomes the third
                            // native input in place of y itself.
                            Constructs.IRValue address = result;
                            nint baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            nint offsetAddress = BasicExpr.addressAsIntPtr(x);
                            nint addressToLocationAddress = BasicExpr.addressAsIntPtr(address);
                            // The result keeps x's type, so offsetting a pointer gives a pointer
                            // of the same type.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.pointerOffset.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), xType));
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a two-argument store to global memory whenever x has an address type. Unlike
            /// the load builders, it does not compare address spaces.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class GlobalStoreBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);

                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            // The helper receives y, x and x's type in that order. Passing the
                            // type lets it store without working out x's type again.
                            return Overrides.CustomCallBuilders.setReturnTypeLocationFromVarInGlobal(context, y, x, xType, null);
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Applies firstPointerOp to two operands whose first one has an address type. It
            /// builds the same base, x and y native-int inputs as the other pointer-op builders.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class FirstPointerOpBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);

                        // No address-space comparison is made here. Only x's type is checked.
                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            nint baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            nint offsetAddress = BasicExpr.addressAsIntPtr(x);
                            nint addressToLocationAddress = BasicExpr.addressAsIntPtr(y);

                            // The native result is reloaded in x's type.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.firstPointerOp.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), TypeExpr.getType(x)));
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Applies secondPointerOp with the same inputs and rules as FirstPointerOpBuilder.
            /// Only the native builder invoked is different.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class SecondPointerOpBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);

                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            nint baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            nint offsetAddress = BasicExpr.addressAsIntPtr(x);
                            nint addressToLocationAddress = BasicExpr.addressAsIntPtr(y);

                            // The result is again reloaded in the first operand's type.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.secondPointerOp.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), TypeExpr.getType(x)));
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Applies thirdPointerOp with the same inputs and rules as FirstPointerOpBuilder. Only
            /// the native builder invoked is different.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ThirdPointerOpBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;
                        Constructs.IRType xType = TypeExpr.getType(x);

                        if (TypeExpr.AddressType.fromType(xType) != null)
                        {
                            nint baseAddress = TypeId.intPtr(IRModuleBuildingContext.baseAddress(context));
                            nint offsetAddress = BasicExpr.addressAsIntPtr(x);
                            nint addressToLocationAddress = BasicExpr.addressAsIntPtr(y);

                            // The result is again reloaded in the first operand's type.
                            return FSharpOption<Constructs.IRValue>.Some(Builder.AST.loadVarInAddressSpace(NativeBuilders.thirdPointerOp.Value.Invoke(baseAddress, offsetAddress, addressToLocationAddress, ""), TypeExpr.getType(x)));
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Passes two arguments to attachToDebugPropagator without checking their types. It
            /// accepts only calls that have no instance and exactly two arguments.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class DebugPropagatorBuilder : Builders.ICustomCallBuilder
            {
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // A null instance means the call has no receiver value. Any call with a
                    // receiver is declined, whatever its arguments are.
                    if (instance == null && args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        FSharpList<Constructs.IRValue> rest = args.TailOrNull;

                        Constructs.IRValue y = rest.HeadOrDefault;
                        Constructs.IRValue x = args.HeadOrDefault;

                        // As with the load helpers, y is passed before x.
                        return Overrides.CustomCallBuilders.attachToDebugPropagator(context, y, x, null);
                    }

                    return null;
                }
            }
        }
    }
}
