/*
 * Wraps native LLVM module and IR builder handles in disposable objects, records the size and
 * alignment of an IR type, and holds the small function objects these use. IRModule and IRBuilder
 * each take the optional native context handle from an IRContext and map a creator function over
 * it to get their own optional handle. On Dispose they run the matching disposer over that handle,
 * but only when one exists. IRTypeSizeInfo formats its numbers through curried printf functions,
 * which the forwarding wrapper classes apply one argument at a time. IRRefTypeHint pairs a type
 * qualifier with an address space and hashes the two fields together.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public partial class IRModule : DisposableLLVMObject
        {
            /// <summary>
            /// The module handle exists only if the context has one. OptionModule.Map applies
            /// ModuleCreator to the context's optional handle, so a context without a native handle
            /// yields a module whose TryLLVM is None, and no native module is created.
            /// </summary>
            public IRModule(IRContext irContext, string moduleName)
                : base(OptionModule.Map<IntPtr, IntPtr>(new ModuleCreator(moduleName), irContext.TryLLVM))
            {
            }

            /// <summary>
            /// Appends " llvm" to the base object's text; for a base string "M" the result is "M
            /// llvm".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // PrintFormatToStringThen with "%s llvm" builds a function from string to string,
                // which is then applied to base.ToString().
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s llvm")).Invoke(base.ToString());
            }

            /// <summary>
            /// Frees the native module and then runs the base disposal. The disposing flag is
            /// passed on to the base but does not change whether the module is freed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                var llvm = this.TryLLVM;
                // Iterate calls ModuleDisposer only when the option holds a handle, so disposing
                // an object that never had one makes no native call.
                OptionModule.Iterate(new ModuleDisposer(), llvm);
                // Called after the native release, so TryLLVM is read before any base disposal
                // logic runs.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Function object that applies a stored data layout string to whatever module handle is
        /// passed to Invoke. The string sits in a field, so one instance can be applied to several
        /// handles.
        /// </summary>
        [Serializable]
        internal class DataLayoutSetter : FSharpFunc<IntPtr, Unit>
        {
            /// <summary>
            /// Set once by the constructor; Invoke sends it unchanged to every handle it is applied
            /// to.
            /// </summary>
            public string dataLayout;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal DataLayoutSetter(string dataLayout)
            {
                this.dataLayout = dataLayout;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr llvm)
            {
                // Passes the handle and string straight to the LLVM interop call; the handle must
                // refer to a live module.
                LLVMInterop.LLVMSetDataLayout(llvm, dataLayout);
                // F# represents unit as null, so returning null is the unit result.
                return null;
            }
        }

        /// <summary>
        /// Function object used by IRModule.Dispose to release a native module handle.
        /// </summary>
        [Serializable]
        internal class ModuleDisposer : FSharpFunc<IntPtr, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ModuleDisposer()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr llvm)
            {
                // Releases the module the handle refers to; the handle is invalid afterwards.
                LLVMInterop.LLVMDisposeModule(llvm);
                return null;
            }
        }

        /// <summary>
        /// Function object mapped over a context handle by the IRModule constructor; it carries the
        /// module name given there.
        /// </summary>
        [Serializable]
        internal class ModuleCreator : FSharpFunc<IntPtr, IntPtr>
        {
            /// <summary>
            /// Name given to every module this creator makes.
            /// </summary>
            public string moduleName;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ModuleCreator(string moduleName)
            {
                this.moduleName = moduleName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                // Creates a new module with the stored name inside the given context and returns
                // its handle, which becomes the IRModule's optional handle.
                return LLVMInterop.LLVMModuleCreateWithNameInContext(moduleName, llvmContext);
            }
        }

        /// <summary>
        /// Disposable owner of a native IR builder, built the same way as IRModule: the builder
        /// exists only when the context supplies a native handle.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRBuilder : DisposableLLVMObject
        {
            /// <summary>
            /// Map applies BuilderCreator to the context's optional handle; None in gives None out,
            /// and no builder is created.
            /// </summary>
            public IRBuilder(IRContext irContext)
                : base(OptionModule.Map<IntPtr, IntPtr>(new BuilderCreator(), irContext.TryLLVM))
            {
            }

            /// <summary>
            /// Same " llvm" suffix as IRModule.ToString; a base string "B" becomes "B llvm".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s llvm")).Invoke(base.ToString());
            }

            /// <summary>
            /// Releases the builder through BuilderDisposer when a handle exists, then runs the
            /// base disposal, whatever the disposing flag says.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                var llvm = this.TryLLVM;
                // Iterate skips the disposer when TryLLVM is None.
                OptionModule.Iterate(new BuilderDisposer(), llvm);
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Function object that frees a native builder handle.
        /// </summary>
        [Serializable]
        internal class BuilderDisposer : FSharpFunc<IntPtr, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BuilderDisposer()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr llvm)
            {
                // The handle is invalid once this returns.
                LLVMInterop.LLVMDisposeBuilder(llvm);
                return null;
            }
        }

        /// <summary>
        /// Function object that creates a builder in the native context handed to Invoke.
        /// </summary>
        [Serializable]
        internal class BuilderCreator : FSharpFunc<IntPtr, IntPtr>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BuilderCreator()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IntPtr Invoke(IntPtr llvmContext)
            {
                // Returns the new builder's handle, which the IRBuilder that mapped this over its
                // context handle then holds.
                return LLVMInterop.LLVMCreateBuilderInContext(llvmContext);
            }
        }

        /// <summary>
        /// Record of a type's size, its natural alignment and the alignment actually used. The
        /// fields are set only in the constructor.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRTypeSizeInfo
        {
            internal int size;
            internal int naturalAlignment;
            /// <summary>
            /// May differ from naturalAlignment; IsNaturalAligned and ToString both branch on that
            /// comparison.
            /// </summary>
            internal int alignment;

            /// <summary>
            /// Values are stored as given with no range or consistency checks, so zero or negative
            /// values are kept unchanged.
            /// </summary>
            public IRTypeSizeInfo(int size, int naturalAlignment, int alignment)
            {
                this.size = size;
                this.naturalAlignment = naturalAlignment;
                this.alignment = alignment;
            }

            public int Size
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return size;
                }
            }

            public int Alignment
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return alignment;
                }
            }

            public int NaturalAlignment
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return naturalAlignment;
                }
            }

            /// <summary>
            /// True only when the alignment in use equals the natural one. For example, alignment
            /// 16 against natural 4 gives false.
            /// </summary>
            public bool IsNaturalAligned
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return alignment == naturalAlignment;
                }
            }

            /// <summary>
            /// Shows naturalAlignment only when it differs from alignment. Size 8, alignment 8,
            /// natural 8 gives "size: 8, alignment: 8". Size 12, alignment 16, natural 4 gives
            /// "size: 12, alignment: 16, naturalAlignment: 4".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                FSharpFunc<int, FSharpFunc<int, string>> pr;
                if (alignment == naturalAlignment)
                {
                    // The format has two %d slots, so the printer is a curried function taking
                    // size, then alignment.
                    pr = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, string>>>(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>("size: %d, alignment: %d"));
                    // InvokeFast applies the wrapped function to size and then alignment.
                    // CurriedStringFactory returns an IntStringForwarder after the first argument,
                    // and that forwarder finishes the string with the second.
                    return FSharpFunc<int, int>.InvokeFast<string>(new CurriedStringFactory(pr), size, alignment);
                }
                else
                {
                    // Three %d slots give a printer curried over three ints, applied in the order
                    // size, alignment, naturalAlignment.
                    var pr2 = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>("size: %d, alignment: %d, naturalAlignment: %d"));
                    // The three arguments pass through TripleCurriedStringFactory,
                    // CurriedStringWrapper and IntStringRelay in turn. Each applies one argument
                    // to the printer and wraps what it gets back.
                    return FSharpFunc<int, int>.InvokeFast<int, string>(new TripleCurriedStringFactory(pr2), size, alignment, naturalAlignment);
                }
            }
        }

        /// <summary>
        /// Function object that turns a message into a thrown System.Exception. Invoke never
        /// returns normally, so its Unit result is never produced.
        /// </summary>
        [Serializable]
        internal class FailureRaiser : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FailureRaiser()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                // The message becomes the exception's text as passed in.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same behavior as FailureRaiser: Invoke throws an Exception carrying the message.
        /// </summary>
        [Serializable]
        internal class ErrorRaiser : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ErrorRaiser()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Invoke throws an Exception with the given message and never returns.
        /// </summary>
        [Serializable]
        internal class MessageThrower : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MessageThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Second stage of CurriedUnitFactory: holds the function returned after the first int and
        /// forwards the second int to it.
        /// </summary>
        [Serializable]
        internal class IntUnitDelegate : FSharpFunc<int, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntUnitDelegate(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(int arg20)
            {
                // Returns whatever the inner function returns, so any exception it throws passes
                // through unchanged.
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Adapts a curried two-int function returning Unit. Each call with the first int applies
        /// the inner function and wraps the partial result in an IntUnitDelegate.
        /// </summary>
        [Serializable]
        internal class CurriedUnitFactory : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, Unit>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedUnitFactory(FSharpFunc<int, FSharpFunc<int, Unit>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, Unit> Invoke(int arg10)
            {
                var clo2 = Inner.Invoke(arg10);
                // A new wrapper is made per call, so applying the same first int twice gives two
                // distinct wrapper objects.
                return new IntUnitDelegate(clo2);
            }
        }

        /// <summary>
        /// Throws an Exception with the given message, like the other string-to-Unit throwers here.
        /// </summary>
        [Serializable]
        internal class ExceptionRaiser : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ExceptionRaiser()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwarding stage used by CurriedUnitWrapper; passes the second int to the partly applied
        /// inner function.
        /// </summary>
        [Serializable]
        internal class IntUnitPassthrough : FSharpFunc<int, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntUnitPassthrough(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(int arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Same two-step pattern as CurriedUnitFactory, but the second stage is an
        /// IntUnitPassthrough.
        /// </summary>
        [Serializable]
        internal class CurriedUnitWrapper : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, Unit>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedUnitWrapper(FSharpFunc<int, FSharpFunc<int, Unit>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, Unit> Invoke(int arg10)
            {
                var clo2 = Inner.Invoke(arg10);
                // Fresh wrapper per first argument, holding the inner function's partial result.
                return new IntUnitPassthrough(clo2);
            }
        }

        /// <summary>
        /// Throws an Exception carrying the message; never returns.
        /// </summary>
        [Serializable]
        internal class AbortThrower : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal AbortThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Second stage for CurriedUnitAdapter; forwards its int to the held function and returns
        /// its result.
        /// </summary>
        [Serializable]
        internal class IntUnitRelay : FSharpFunc<int, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntUnitRelay(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(int arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-int Unit adapter whose second stage is IntUnitRelay.
        /// </summary>
        [Serializable]
        internal class CurriedUnitAdapter : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, Unit>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedUnitAdapter(FSharpFunc<int, FSharpFunc<int, Unit>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, Unit> Invoke(int arg10)
            {
                var clo2 = Inner.Invoke(arg10);
                return new IntUnitRelay(clo2);
            }
        }

        /// <summary>
        /// Second stage of CurriedStringFactory in the two-argument ToString path. It receives
        /// alignment and returns the finished string from the printer already given size.
        /// </summary>
        [Serializable]
        internal class IntStringForwarder : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntStringForwarder(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Wraps the two-%d printer so size is applied first. For example, Invoke(8) yields a
        /// forwarder that, given 8, returns "size: 8, alignment: 8".
        /// </summary>
        [Serializable]
        internal class CurriedStringFactory : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringFactory(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(int arg10)
            {
                var clo2 = Inner.Invoke(arg10);
                return new IntStringForwarder(clo2);
            }
        }

        /// <summary>
        /// Last stage of the three-argument ToString path: receives naturalAlignment and returns
        /// the formatted string.
        /// </summary>
        [Serializable]
        internal class IntStringRelay : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntStringRelay(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int arg30)
            {
                return Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the three-argument path: applies alignment to the printer already given
        /// size and wraps the result in an IntStringRelay.
        /// </summary>
        [Serializable]
        internal class CurriedStringWrapper : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringWrapper(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(int arg20)
            {
                var clo3 = Inner.Invoke(arg20);
                return new IntStringRelay(clo3);
            }
        }

        /// <summary>
        /// First stage of the three-argument path: applies size and hands the rest to a
        /// CurriedStringWrapper. For 12, 16 and 4, the chain yields "size: 12, alignment: 16,
        /// naturalAlignment: 4".
        /// </summary>
        [Serializable]
        internal class TripleCurriedStringFactory : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleCurriedStringFactory(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int arg10)
            {
                var clo2 = Inner.Invoke(arg10);
                return new CurriedStringWrapper(clo2);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class IRRefTypeHint : IEquatable<IRRefTypeHint>, System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// Record pairing a type qualifier with an address space. This field is read through
            /// Qualifier and is the second value folded into the hash.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Common.TypeQualifier typeQualifier;
            /// <summary>
            /// Read through AddressSpace and hashed first.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Common.AddressSpace addressSpace2;

            /// <summary>
            /// CompilationMapping index 0 marks this as the record's first field, with AddressSpace
            /// at index 1.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Common.TypeQualifier Qualifier
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return typeQualifier;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Common.AddressSpace AddressSpace
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return addressSpace2;
                }
            }

            /// <summary>
            /// Stores both values as given; the record has no setters, so they stay fixed
            /// afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRRefTypeHint(Common.TypeQualifier qualifier, Common.AddressSpace addressSpace)
            {
                this.typeQualifier = qualifier;
                this.addressSpace2 = addressSpace;
            }

            /// <summary>
            /// Combines the two field hashes with the supplied comparer, address space first and
            /// qualifier second. Changing the order, the shifts or the constant changes every hash
            /// produced.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    // The accumulator starts at 0, so in the first step both shift terms are 0 and
                    // num is just the constant plus the address space hash.
                    int num = 0;
                    // Each step adds the field hash, plus num shifted left six and right two, to a
                    // fixed constant, mixing the earlier result into the next.
                    num = -1640531527 + (this.addressSpace2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    // The qualifier is hashed through the F# generic hashing helper with the same
                    // comparer, so the comparer's rules apply to it as well.
                    int num2 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Common.TypeQualifier>(comp, this.typeQualifier);
                    // Here num already holds the address space step, so the qualifier hash is
                    // mixed with num times 64 and num arithmetic-shifted right by 2 before the
                    // constant is added.
                    int result = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                    return result;
                }
                return 0;
            }

            /// <summary>
            /// Passes F#'s generic equality comparer, so plain GetHashCode gives the same value as
            /// the comparer overload called with that comparer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
