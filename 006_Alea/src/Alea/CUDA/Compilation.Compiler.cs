/*
 * Compiles templates into IR modules and links IR modules into PTX modules, returning outcomes as
 * result objects. Compile creates a fresh IRModuleBuildingContext, runs the template through
 * CompileTemplate, and turns exceptions into a Failure tagged with the context's current source
 * location. The Link overloads supply default LinkOptions from the module's own compile options,
 * or check caller-given options against the module's architecture. All of them end in LinkModules,
 * which places the entry module before the libraries and hands the list to PTXModuleBuilder. The
 * Define and UpdateOptions factories wrap builder closures in Template values that later run
 * against a building context.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        public abstract partial class LinkResult<T> : IEquatable<Compilation.LinkResult<T>>, IStructuralEquatable
        {
            /// <summary>
            /// Successful link outcome, holding the PTX module built by LinkModules and the message
            /// string the PTX builder returned with it; ToString prints that string as-is.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(Compilation.LinkResult<>.SuccessDebugView))]
            public class Success : LinkResult<T>
            {
                /// <summary>
                /// Built in LinkModules from the entry module's key, its compile options, the link
                /// options, the builder's raw data and the entry value.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly PTXModule<T> Module;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string PtxText;

                /// <summary>
                /// The fields are hidden from the debugger and exposed read-only through Item1 and
                /// Item2, which SuccessDebugView mirrors.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                internal Success(Compilation.PTXModule<T> item1, string item2) { this.Module = item1; this.PtxText = item2; }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public Compilation.PTXModule<T> Item1 { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.Module; } }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2 { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.PtxText; } }
            }

            /// <summary>
            /// Failed link outcome, wrapping the LinkError from a failed PTX build.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(Compilation.LinkResult<>.FailureDebugView))]
            public class Failure : LinkResult<T>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Common.LinkError Error3;

                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                internal Failure(Common.LinkError item) { this.Error3 = item; }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Common.LinkError Item { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.Error3; } }
            }

            /// <summary>
            /// Debugger proxy for Success; shows Item1 and Item2 because the raw fields are marked
            /// never-browsable.
            /// </summary>
            internal class SuccessDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Compilation.LinkResult<T>.Success Value;

                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                public SuccessDebugView(Compilation.LinkResult<T>.Success obj) { this.Value = obj; }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public Compilation.PTXModule<T> Item1 { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.Value.Module; } }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2 { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.Value.PtxText; } }
            }

            /// <summary>
            /// Debugger proxy for Failure; shows the wrapped LinkError as Item.
            /// </summary>
            internal class FailureDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Compilation.LinkResult<T>.Failure Instance3;

                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                public FailureDebugView(Compilation.LinkResult<T>.Failure obj) { this.Instance3 = obj; }
                [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Common.LinkError Item { [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode] get { return this.Instance3.Error3; } }
            }

            /// <summary>
            /// Each case writes one line and then its own trailer string from the string table, so
            /// Success and Failure end differently.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                var sb = new StringBuilder();
                if (this is LinkResult<T>.Failure)
                {
                    var f = (LinkResult<T>.Failure)this;
                    var linkErr = f.Error3;
                    // The format's type arguments declare exactly one LinkError argument, so the
                    // table entry must hold a single placeholder that accepts it for the printf
                    // call to work.
                    sb.AppendLine(PrintfModule.PrintFormatToStringThen<FSharpFunc<Common.LinkError, string>>(new PrintfFormat<FSharpFunc<Common.LinkError, string>, Unit, string, string, Common.LinkError>(Resources2.StringTable.GetString2(255516))).Invoke(linkErr));
                    sb.Append(Resources2.StringTable.GetString2(255524));
                }
                else
                {
                    var s = (LinkResult<T>.Success)this;
                    // Item2 is the builder's message text, copied verbatim onto its own line.
                    var ptxAssembly = s.Item2;
                    sb.AppendLine(ptxAssembly);
                    sb.Append(Resources2.StringTable.GetString2(255600));
                }

                return sb.ToString();
            }

            /// <summary>
            /// Two results are equal only when they are the same case with equal contents: Success
            /// compares the module with F# structural equality and the text with string equality,
            /// and Failure delegates to LinkError.Equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(LinkResult<T> obj)
            {
                if (this == null)
                    return obj == null;

                if (obj == null) return false;

                // Rejects a Success compared with a Failure; the casts in both branches below
                // depend on this check having passed.
                if ((this is LinkResult<T>.Failure) != (obj is LinkResult<T>.Failure)) return false;

                if (this is LinkResult<T>.Success)
                {
                    var ths = (LinkResult<T>.Success)this;
                    var obj_cs = (LinkResult<T>.Success)obj;
                    if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<PTXModule<T>>(ths.Module, obj_cs.Module)) return false;
                    // The static string.Equals treats two null texts as equal and one null as
                    // unequal, with no exception.
                    if (!string.Equals(ths.PtxText, obj_cs.PtxText)) return false;
                    return true;
                }
                else
                {
                    var ths = (LinkResult<T>.Failure)this;
                    var obj_cs = (LinkResult<T>.Failure)obj;
                    return ths.Error3.Equals(obj_cs.Error3);
                }
            }

            /// <summary>
            /// Anything that is not a LinkResult&lt;T&gt;, including null or a LinkResult of a
            /// different T, fails the cast and compares unequal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                var obj_cs = obj as LinkResult<T>;
                if (obj_cs != null) return this.Equals(obj_cs);
                else return false;
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType), Sealed, Serializable]
        public sealed partial class Compiler
        {
            /// <summary>
            /// Uses Release options and no bitcode.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CompileResult<T> Compile<T>(Template<T> template)
            {
                return Compilation.Compiler.Compile<T>(template, Common.CompileOptions.Release, null);
            }

            /// <summary>
            /// Uses the caller's options and no bitcode.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CompileResult<T> Compile<T>(Template<T> template, Common.CompileOptions options)
            {
                return Compilation.Compiler.Compile<T>(template, options, null);
            }

            /// <summary>
            /// Runs the template in a new module building context; an exception from any builder
            /// becomes a Failure at the source location that was current when it was thrown.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CompileResult<T> Compile<T>(Template<T> template, Common.CompileOptions options, FSharpOption<byte[]> bitcode)
            {
                // Created outside the try so both catch blocks can still read
                // CurrentSourceLocation; each call gets its own context, so no building state
                // carries over between compilations.
                var context = new Contexts.IRModuleBuildingContext(options, bitcode, false);
                try
                {
                    return Compilation.CompileTemplate<T>(template, context, null);
                }
                catch (Common.CompileErrorException e)
                {
                    // A CompileErrorException already carries its CompileError in Data0, which is
                    // reused directly; the exception itself is kept in the result too.
                    return CompileResult<T>.NewFailure(context.CurrentSourceLocation, e.Data0, e);
                }
                catch (Exception e)
                {
                    // Any other exception is wrapped as CompileError.NewException, so failures
                    // inside the template come back as a Failure result instead of propagating.
                    return CompileResult<T>.NewFailure(context.CurrentSourceLocation, Common.CompileError.NewException(e), e);
                }
            }
            
            /// <summary>
            /// No libraries; link options come from the module's compile options with no
            /// architecture override.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm)
            {
                return Compilation.Compiler.LinkModules<T>(irm, FSharpList<IRModule>.Empty, Common.LinkOptions.Create(irm.Options, null));
            }

            /// <summary>
            /// Passes the requested architecture as an override; no comparison with the module's
            /// own architecture is made in this method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm, Common.DeviceArch arch)
            {
                return Compilation.Compiler.LinkModules<T>(irm, FSharpList<IRModule>.Empty, Common.LinkOptions.Create(irm.Options, FSharpOption<Common.DeviceArch>.Some(arch)));
            }

            /// <summary>
            /// Unlike the other overloads, this one throws instead of returning Failure when the
            /// options target an older architecture than the module was compiled for.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm, Common.LinkOptions options)
            {
                // Compares architecture numbers: a module compiled for 35 linked with options for
                // 30 gives 30 < 35 and throws with a message naming the module's architecture,
                // while 35 or higher passes. ArchMismatchRaiser receives the formatted message and
                // throws it.
                if (options.deviceArch.number < irm.Options.deviceArch.number)
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Common.DeviceArch, Unit>>(new ArchMismatchRaiser(), new PrintfFormat<FSharpFunc<Common.DeviceArch, Unit>, Unit, string, Unit, Common.DeviceArch>(Resources2.StringTable.GetString2(255682))).Invoke(irm.Options.deviceArch);
                return Compilation.Compiler.LinkModules<T>(irm, FSharpList<IRModule>.Empty, options);
            }

            /// <summary>
            /// Links the entry module with the given libraries, using default link options from the
            /// module.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries)
            {
                return Compilation.Compiler.LinkModules<T>(irm, libraries, Common.LinkOptions.Create(irm.Options, null));
            }

            /// <summary>
            /// Libraries plus an architecture override; as in the two-argument version, no
            /// architecture comparison happens here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, Common.DeviceArch arch)
            {
                return Compilation.Compiler.LinkModules<T>(irm, libraries, Common.LinkOptions.Create(irm.Options, FSharpOption<Common.DeviceArch>.Some(arch)));
            }

            /// <summary>
            /// Same architecture check as the overload without libraries, but with its own message
            /// from the string table and LibraryArchMismatchRaiser.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, Common.LinkOptions options)
            {
                if (options.deviceArch.number < irm.Options.deviceArch.number)
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Common.DeviceArch, Unit>>(new LibraryArchMismatchRaiser(), new PrintfFormat<FSharpFunc<Common.DeviceArch, Unit>, Unit, string, Unit, Common.DeviceArch>(Resources2.StringTable.GetString2(255724))).Invoke(irm.Options.deviceArch);
                return Compilation.Compiler.LinkModules<T>(irm, libraries, options);
            }

            /// <summary>
            /// Shared end point of every Link overload. The builder's result decides the outcome: a
            /// Fail becomes a Failure carrying its LinkError, and a Success becomes a PTXModule
            /// paired with the builder's message.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal static LinkResult<T> LinkModules<T>(IRModule<T> irm, FSharpList<IRModule> libraries, Common.LinkOptions a)
            {
                // The entry value is read from the IR module before the build and stored in the
                // resulting PTXModule.
                T item = irm.Entry;
                // Cons puts the entry module at the head of the list, ahead of every library, in
                // the order the builder receives them.
                FSharpList<IRModule> modules = FSharpList<IRModule>.Cons(irm, libraries);
                PTXModuleBuildingResult buildResult = PTXModuleBuilder.Instance.Build(modules, a);
                if (buildResult is PTXModuleBuildingResult.Fail)
                {
                    var tmp = (PTXModuleBuildingResult.Fail)buildResult;
                    var linkError = tmp.Error4;
                    return LinkResult<T>.NewFailure(linkError);
                }
                else
                {
                    var s = (PTXModuleBuildingResult.Success)buildResult;
                    string item2 = s.Message;
                    byte[] item3 = s.Data;
                    // The module records both the compile options of the entry IR module and the
                    // link options a, which may differ when an architecture override was given.
                    return LinkResult<T>.NewSuccess(new PTXModule<T>(irm.Key, irm.Options, a, item3, item), item2);
                }
            }

            /// <summary>
            /// Returns a unit-valued Template whose builder replaces the context's CompileOptions
            /// with update applied to the current ones; see CompileOptionsUpdater for when this is
            /// allowed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Microsoft.FSharp.Core.Unit> UpdateOptions(FSharpFunc<Common.CompileOptions, Common.CompileOptions> update)
            {
                return Template<Microsoft.FSharp.Core.Unit>.NewTemplate(new CompileOptionsUpdater(update));
            }

            /// <summary>
            /// Captures the initial value and typeof(T) in a ConstantGlobalVariable builder;
            /// nothing is created until the template runs against a context.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.GlobalVariable<T>> DefineConstantVariable<T>(T clrInitValue)
            {
                var type = typeof(T);
                return Template<Resources.GlobalVariable<T>>.NewTemplate(new ConstantGlobalVariable<T>(clrInitValue, type));
            }

            /// <summary>
            /// Same as the overload above but without an initial value, using DefaultGlobalVariable
            /// with only the type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.GlobalVariable<T>> DefineConstantVariable<T>()
            {
                var type = typeof(T);
                var t = Template<Resources.GlobalVariable<T>>.NewTemplate(new DefaultGlobalVariable<T>(type));
                return t;
            }

            /// <summary>
            /// The length is passed to GlobalArrayVariable unchanged; no range check is done in
            /// this method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.GlobalArray<T>> DefineConstantArray<T>(int length)
            {
                var type = typeof(T);
                var t = Template<Resources.GlobalArray<T>>.NewTemplate(new GlobalArrayVariable<T>(length, type));
                return t;
            }

            /// <summary>
            /// The three function factories differ only in the builder class they wrap around the
            /// quotation and typeof(T): DeviceFunctionBuilder, InlineDeviceFunctionBuilder or
            /// NoInlineDeviceFunctionBuilder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.Function<T>> DefineFunction<T>(FSharpExpr<T> functionExpr)
            {
                var type = typeof(T);
                return Template<Resources.Function<T>>.NewTemplate(new DeviceFunctionBuilder<T>(functionExpr, type));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.Function<T>> DefineInlineFunction<T>(FSharpExpr<T> functionExpr)
            {
                var type = typeof(T);
                return Template<Resources.Function<T>>.NewTemplate(new InlineDeviceFunctionBuilder<T>(functionExpr, type));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.Function<T>> DefineNonInlineFunction<T>(FSharpExpr<T> functionExpr)
            {
                var type = typeof(T);
                return Template<Resources.Function<T>>.NewTemplate(new NoInlineDeviceFunctionBuilder<T>(functionExpr, type));
            }

            /// <summary>
            /// Wraps the quotation in a KernelFunctionBuilder, producing a Kernel resource rather
            /// than a Function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Template<Resources.Kernel<T>> DefineKernel<T>(FSharpExpr<T> functionExpr)
            {
                var type = typeof(T);
                return Template<Resources.Kernel<T>>.NewTemplate(new KernelFunctionBuilder<T>(functionExpr, type));
            }
        }

        /// <summary>
        /// Final continuation for the printf call in Link with explicit options: it receives the
        /// fully formatted message and throws it as a plain Exception, so it never returns
        /// normally.
        /// </summary>
        [Serializable]
        internal class ArchMismatchRaiser : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArchMismatchRaiser()
            {               
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string a)
            {
                throw new Exception(a);
            }
        }

        /// <summary>
        /// Behaves exactly like ArchMismatchRaiser; it serves the overload that also takes
        /// libraries.
        /// </summary>
        [Serializable]
        internal class LibraryArchMismatchRaiser : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LibraryArchMismatchRaiser()
            {                
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string a)
            {
                throw new Exception(a);
            }
        }

        /// <summary>
        /// Builder closure behind UpdateOptions, holding the user's options transform.
        /// </summary>
        [Serializable]
        internal class CompileOptionsUpdater : FSharpFunc<Contexts.IRModuleBuildingContext, Unit>
        {
            public FSharpFunc<Common.CompileOptions, Common.CompileOptions> Update;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CompileOptionsUpdater(FSharpFunc<Common.CompileOptions, Common.CompileOptions> update)
            {
                this.Update = update;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Contexts.IRModuleBuildingContext a)
            {
                // Throws if the context already holds any IR resource, so options can only be
                // changed before the first resource is defined; a template calling UpdateOptions
                // after a Define step fails here.
                if (a.IRResources.Count != 0)
                {
                    throw new Exception(Resources2.StringTable.GetString2(255828));
                }
                a.CompileOptions = Update.Invoke(a.CompileOptions);
                // F# represents the unit value as null, so returning null is the normal unit
                // result.
                return null;
            }
        }

        /// <summary>
        /// Wraps a Type-to-string function and forwards each call to it unchanged.
        /// </summary>
        [Serializable]
        internal class TypeNameFormatter : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> Formatter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeNameFormatter(FSharpFunc<Type, string> clo2)
            {
                this.Formatter = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(Type a)
            {
                return this.Formatter.Invoke(a);
            }
        }

        /// <summary>
        /// Curried form: applying the string argument yields the inner function, which is then
        /// wrapped in a TypeNameFormatter, so both levels only delegate.
        /// </summary>
        [Serializable]
        internal class CurriedTypeNameFormatter : FSharpFunc<string, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Type, string>> PartialFormatter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedTypeNameFormatter(FSharpFunc<string, FSharpFunc<Type, string>> clo1)
            {
                this.PartialFormatter = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Type, string> Invoke(string a)
            {
                FSharpFunc<Type, string> func = this.PartialFormatter.Invoke(a);
                return new Compilation.TypeNameFormatter(func);
            }
        }

        [Serializable]
        internal partial class ConstantGlobalVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalVariable<T>>
        {
            /// <summary>
            /// Builder state for DefineConstantVariable: the initial value given by the caller and
            /// ClrType, which is always typeof(T) as passed from that factory.
            /// </summary>
            public T InitValue;

            public Type ClrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantGlobalVariable(T clrInitValue, Type type)
            {
                this.InitValue = clrInitValue;
                this.ClrType = type;
            }

        }
    }
}
