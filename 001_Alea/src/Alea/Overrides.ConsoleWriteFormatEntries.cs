/*
 * Pairs console-output method descriptors with custom call builders and gathers all eighteen pairs
 * into one F# list. Each builder turns a call to its method into an intermediate-representation
 * value. Each pair's MethodInfo comes from ProcessingModule, built either from a list of
 * format/type pairs (one to five entries) or from a single argument type. Every Build produces a
 * value only when no cached value is passed in. When a cached value is present, or the argument
 * list has the wrong shape, it returns null, which is F# None. Several builders read
 * Devices.Current() at build time, so their output depends on the device current at that moment.
 */
namespace Alea
{
    using System;
    using System.Reflection;
    using System.Linq;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Five results of "{0}".sprintf() are zipped with five typeof(Object) entries into a
            /// five-element list of pairs, and ProcessingModule.ConsoleWriteFormat returns the
            /// MethodInfo for that list. The paired builder, bra, acts only on calls with no value
            /// arguments. The CompilationMapping attribute marks each of these properties as an F#
            /// value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteFormatN { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteFormat(Enumerable.Repeat(0, 5).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 5).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new bra())
                    );
            /// <summary>
            /// Same five-pair list as ConsoleWriteFormatN, but passed to ConsoleWriteLineFormat;
            /// brb wraps the single argument in a ConsoleWriteLine builtin operation.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineFormatN { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLineFormat(Enumerable.Repeat(0, 5).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 5).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brb())
                    );
            /// <summary>
            /// The counted variants repeat this construction with four, three, two and one pairs.
            /// Zip stops at the shorter sequence, but here both sequences have the same length, so
            /// the list length equals the count: 4 gives four (format, Object) pairs.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteFormat4 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteFormat(Enumerable.Repeat(0, 4).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 4).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brc())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineFormat4 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLineFormat(Enumerable.Repeat(0, 4).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 4).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brd())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteFormat3 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteFormat(Enumerable.Repeat(0, 3).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 3).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new bre())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineFormat3 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLineFormat(Enumerable.Repeat(0, 3).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 3).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brf())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteFormat2 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteFormat(Enumerable.Repeat(0, 2).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 2).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brg())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineFormat2 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLineFormat(Enumerable.Repeat(0, 2).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 2).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brh())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteFormat1 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteFormat(Enumerable.Repeat(0, 1).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 1).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new bri())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineFormat1 { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLineFormat(Enumerable.Repeat(0, 1).Select(_ => "{0}".sprintf()).Zip(Enumerable.Repeat(0, 1).Select(_ => typeof(Object)), Tuple.Create).ToList()) ,
                    (Builders.ICustomCallBuilder)(new brj())
                    );
            /// <summary>
            /// The single-type entries are looked up by argument type alone. All eight of them
            /// (Object, String, Double and Single, each with Write and WriteLine) get their own brk
            /// instance, which passes the one argument through unchanged.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteObject { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWrite(typeof(Object)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineObject { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLine(typeof(Object)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteString { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWrite(typeof(String)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineString { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLine(typeof(String)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteDouble { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWrite(typeof(Double)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineDouble { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLine(typeof(Double)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteSingle { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWrite(typeof(Single)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineSingle { get; } =
                Tuple.Create(
                    ProcessingModule.ConsoleWriteLine(typeof(Single)) ,
                    (Builders.ICustomCallBuilder)(new brk())
                    );
            /// <summary>
            /// Holds all eighteen pairs above in reverse declaration order, ConsoleWriteLineSingle
            /// first and ConsoleWriteFormatN last. Static property initializers run in textual
            /// order within this file, so this one must stay below the properties it reads. Placed
            /// above them, it would capture their still-null values.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static FSharpList<Tuple<MethodInfo, Builders.ICustomCallBuilder>> builders { get; } =
                ListModule.OfArray(new[] { ConsoleWriteLineSingle, ConsoleWriteSingle, ConsoleWriteLineDouble, ConsoleWriteDouble, ConsoleWriteLineString, ConsoleWriteString, ConsoleWriteLineObject, ConsoleWriteObject, ConsoleWriteLineFormat1, ConsoleWriteFormat1, ConsoleWriteLineFormat2, ConsoleWriteFormat2, ConsoleWriteLineFormat3, ConsoleWriteFormat3, ConsoleWriteLineFormat4, ConsoleWriteFormat4, ConsoleWriteLineFormatN, ConsoleWriteFormatN });

            /// <summary>
            /// Builds a ConsoleWrite builtin operation for calls that pass no value arguments,
            /// typed by the called method's first generic argument rather than by any argument.
            /// </summary>
            internal sealed class bra : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    // When a cached value is supplied, the builder returns None. An F# list's
                    // TailOrNull is null only for the empty list, so this branch runs just for
                    // zero arguments: valueArgs = [] passes, while [x] falls through to None.
                    if ((cached == null) && ((valueArgs.TailOrNull == null)))
                    {
                        // minfo must be a generic method. On a non-generic method,
                        // GetGenericArguments() returns an empty array, and indexing it throws
                        // IndexOutOfRangeException.
                        Type T = minfo.GetGenericArguments()[0];
                        // convertType maps the .NET type to an IR type for the device current at
                        // build time, and the result becomes the operation's type.
                        Constructs.IRType rty = convertType(Devices.Current(), context, T);
                        return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewBuiltinOperation(Constructs.BuiltinOperationKind.NewConsoleWrite(), context, rty));
                    }
                    return null;
                }
            }

            /// <summary>
            /// For exactly one argument, wraps it together with the current device in a
            /// ConsoleWriteLine builtin operation.
            /// </summary>
            internal sealed class brb : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        // The outer check has already proved the list nonempty, so the tail's tail
                        // is null only when the tail is empty, meaning exactly one argument. [a]
                        // passes; [a; b] returns None.
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewBuiltinOperation(Constructs.BuiltinOperationKind.NewConsoleWriteLine(), context, value, Devices.Current()));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Uses the same one-argument shape check as brb, but the builtin kind is ConsoleWrite
            /// instead of ConsoleWriteLine.
            /// </summary>
            internal sealed class brc : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewBuiltinOperation(Constructs.BuiltinOperationKind.NewConsoleWrite(), context, value, Devices.Current()));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Returns the single argument itself as the call's value, adding no operation; brk
            /// does the same.
            /// </summary>
            internal sealed class brd : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return FSharpOption<Constructs.IRValue>.Some(value);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Handles one argument of double or single IR type and returns a Nop carrying an
            /// embedded-string expression under the argument's type. Any other type yields None.
            /// </summary>
            internal sealed class bre : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            Constructs.IRType ty = value.Type;
                            // IsDouble is an option-returning test, so a non-null result means the
                            // type matched.
                            if (IRTypeModule.IsDouble(ty) != null)
                            {
                                // A fresh embedded memory expression is created from a function
                                // building context derived from the module context. It is passed
                                // as the first input of the append call below.
                                nint msgVar = IRFunctionModuleBuildingContext.NewEmbeddedMemoryExpr(IRFunctionBuildingContext.ofModuleBuildingContext(context));
                                // The argument's own embedded expression is the second input, and
                                // an empty string is the third.
                                nint msgStr = Constructs.IRValueModule.GetEmbeddedExpr(value);
                                // The function obtained from appendString().Value is invoked with
                                // both expressions and "". Its result is wrapped in a Nop typed
                                // ty, so the call's value type matches the argument's.
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewNop(EmbeddedStorageModule.appendString().Value.Invoke(msgVar, msgStr, ""), ty));
                            }
                            // The single-precision branch differs only in using appendString0. The
                            // tests run in order, so a double-typed argument never reaches this
                            // branch.
                            if (IRTypeModule.IsSingle(ty) != null)
                            {
                                nint msgVar = IRFunctionModuleBuildingContext.NewEmbeddedMemoryExpr(IRFunctionBuildingContext.ofModuleBuildingContext(context));
                                nint msgStr = Constructs.IRValueModule.GetEmbeddedExpr(value);
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewNop(EmbeddedStorageModule.appendString0().Value.Invoke(msgVar, msgStr, ""), ty));
                            }
                            // Neither float kind matched, so no value is produced.
                            return null;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// For one double-typed argument, builds a NewValue builtin whose value-control kind is
            /// chosen by the tag of the type's Kind. Other types, or tags other than 0 and 1, yield
            /// None.
            /// </summary>
            internal sealed class brf : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            Constructs.IRType ty = value.Type;
                            if (IRTypeModule.IsDouble(ty) != null)
                            {
                                // The converted type receives the argument type both as the base
                                // type and as the only entry in the type-argument list.
                                Constructs.IRType vTyArg = convertType(Devices.Current(), context, ty, FSharpList<Constructs.IRType>.Cons(ty, FSharpList<Constructs.IRType>.Empty));
                                int _arg2 = ty.Kind.Tag;
                                switch (_arg2)
                                {
                                    // Any tag other than 0 or 1 produces no value.
                                    default:
                                        return null;
                                    // Tag 0 selects ValueOperator and tag 1 selects ValueInt32. In
                                    // both cases the argument is the only operand, flags are None,
                                    // and the last two inputs are null.
                                    case 0:
                                        return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewBuiltinOperation(Constructs.BuiltinOperationKind.NewNewValue(), context, vTyArg, Constructs.ValueControlKind.NewValueOperator(), Constructs.ValueFlags.None(), FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty), null, null));
                                    case 1:
                                        return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewBuiltinOperation(Constructs.BuiltinOperationKind.NewNewValue(), context, vTyArg, Constructs.ValueControlKind.NewValueInt32(), Constructs.ValueFlags.None(), FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty), null, null));
                                }
                            }
                            return null;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Works like bre's double branch but has no type test. Any single argument becomes a
            /// Nop around appendString1's result, typed as the argument.
            /// </summary>
            internal sealed class brg : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            // A new embedded memory expression comes from a function context
                            // derived from the module context, as in bre.
                            nint msgVar = IRFunctionModuleBuildingContext.NewEmbeddedMemoryExpr(IRFunctionBuildingContext.ofModuleBuildingContext(context));
                            nint msgStr = Constructs.IRValueModule.GetEmbeddedExpr(value);
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewNop(EmbeddedStorageModule.appendString1().Value.Invoke(msgVar, msgStr, ""), value.Type));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Forwards a single argument to embedAssertFailedCall, together with the IR form of
            /// minfo's return type.
            /// </summary>
            internal sealed class brh : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    // rty is converted before the guard, so convertType runs even on calls that
                    // end by returning None.
                    Constructs.IRType rty = convertType(Devices.Current(), context, minfo.ReturnType);
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            // The helper already returns an option, so its result, None included,
                            // goes back to the caller unchanged; the fourth input is null.
                            return embedAssertFailedCall(context, rty, value, null);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Has the same shape as brh, with the return type converted before the guard, but
            /// forwards to embedTraceCall.
            /// </summary>
            internal sealed class bri : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    Constructs.IRType rty = convertType(Devices.Current(), context, minfo.ReturnType);
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return embedTraceCall(context, rty, value, null);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Has the same shape again, forwarding the single argument and converted return type
            /// to embedPrintCall with a null fourth input.
            /// </summary>
            internal sealed class brj : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    Constructs.IRType rty = convertType(Devices.Current(), context, minfo.ReturnType);
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return embedPrintCall(context, rty, value, null);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Shared by the eight single-type properties. Like brd, it returns the one argument
            /// as-is, so the call maps to its argument value with no added operation.
            /// </summary>
            internal sealed class brk : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> cached, MethodInfo minfo, FSharpList<Constructs.IRValue> valueArgs)
                {
                    if ((cached == null) && ((valueArgs.TailOrNull != null)))
                    {
                        FSharpList<Constructs.IRValue> _arg1 = valueArgs;
                        if (_arg1.TailOrNull.TailOrNull == null)
                        {
                            Constructs.IRValue value = _arg1.HeadOrDefault;
                            return FSharpOption<Constructs.IRValue>.Some(value);
                        }
                    }
                    // Zero arguments, two or more arguments, or a cached value all give None.
                    return null;
                }
            }
        }
    }
}
