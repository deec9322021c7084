/*
 * Wraps optional native LLVM handles for contexts, modules, IR builders and debug-info builders,
 * plus the value types that describe kernel functions, reference hints and type sizes. Each handle
 * wrapper takes its handle by mapping over a parent's optional handle, so a context built with
 * None yields detached modules and builders whose setters and disposers do nothing. Every Dispose
 * override runs its native action while the handle is still set, then lets the base class clear
 * it. FunctionKey and IRRefTypeHint give field-by-field equality and hashing, with both a
 * comparer-based path and a plain path.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Reflection;
    using System.Text;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    public static partial class Constructs
    {
        /// <summary>
        /// Lightweight info from host type info.
        /// </summary>
        public partial class IRTypeStaticInfo : IEquatable<IRTypeStaticInfo>
        {
            internal partial class ComposedInfoDebugView
            {
                /// <summary>
                /// Shows the second component of the composed info in the debugger, read straight
                /// from the wrapped composedInfo.
                /// </summary>
                [DebuggerNonUserCode]
                public FSharpList<IRTypeStaticInfo> Item2 
                { 
                    [DebuggerNonUserCode] get { return this.composedInfo.item2; }
                }
            }
        }

        /// <summary>
        /// Key type for identifying a kernel function
        /// </summary>
        [Serializable]
        public sealed class FunctionKey : IEquatable<FunctionKey>, IStructuralEquatable
        {
            /// <summary>
            /// The raw fields are hidden from the debugger; the read-only properties below expose
            /// the same values.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal MethodInfo method;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IRTypeStaticInfo instanceInfo;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpList<IRTypeStaticInfo> argumentInfos;

            /// <summary>
            /// Stores the three parts as given, with no null checks, so a null instance info makes
            /// the later Equals and GetHashCode calls throw.
            /// </summary>
            public FunctionKey(MethodInfo methodInfo, IRTypeStaticInfo instanceStaticInfo, FSharpList<IRTypeStaticInfo> argumentStaticInfos)
            {
                this.method = methodInfo;
                this.instanceInfo = instanceStaticInfo;
                this.argumentInfos = argumentStaticInfos;
            }

            public MethodInfo MethodInfo { get { return this.method; } }
            public IRTypeStaticInfo InstanceStaticInfo { get {  return this.instanceInfo; } }
            public FSharpList<IRTypeStaticInfo> ArgumentStaticInfos { get { return this.argumentInfos; } }

            /// <summary>
            /// Folds three part hashes in order: argument list, instance info, then method, each
            /// mixed with shifts of the running value.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // With hash starting at 0 both shifts give 0, so this first step is just the
                // constant plus the argument-list hash.
                hash = -1640531527 + (this.argumentInfos.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.instanceInfo.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<MethodInfo>(comp, this.method) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares the same three parts as GetHashCode through the given comparer, stopping at
            /// the first mismatch, so equal keys hash alike under that comparer.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as FunctionKey;
                if (other == null) return false;
                if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<MethodInfo>(comp, this.method, other.method)) return false;
                if (!this.instanceInfo.Equals(other.instanceInfo, comp)) return false;
                return this.argumentInfos.Equals(other.argumentInfos, comp);
            }

            public override string ToString()
            {
                var builder = new StringBuilder();
                // Each of these three lines formats one part and ends it with a newline: the
                // method's reflected type, the method, then the instance info.
                builder.AppendLine(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Type, string>, Unit, string, string>(Licensing.StringPool.ReadString(77328))).Invoke(this.method.ReflectedType));
                builder.AppendLine(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MethodInfo, string>, Unit, string, string>(Licensing.StringPool.ReadString(77355))).Invoke(this.method));
                builder.AppendLine(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IRTypeStaticInfo, string>, Unit, string, string>(Licensing.StringPool.ReadString(77382))).Invoke(this.instanceInfo));
                if (!this.argumentInfos.IsEmpty)
                {
                    // Each argument info is passed to the logger together with its index, which
                    // writes into the same builder; with no arguments nothing follows the three
                    // header lines.
                    ListModule.IterateIndexed(new StaticInfoLogger(builder), this.argumentInfos);
                }
                return builder.ToString();
            }

            /// <summary>
            /// Uses F# structural equality for the method and the argument list and the instance
            /// info's own Equals, without a custom comparer.
            /// </summary>
            public bool Equals(FunctionKey obj)
            {
                if (obj == null) return false;
                if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<MethodInfo>(this.method, obj.method)) return false;
                if (!this.instanceInfo.Equals(obj.instanceInfo)) return false;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<IRTypeStaticInfo>>(this.argumentInfos, obj.argumentInfos);
            }

            /// <summary>
            /// Any object that is not a FunctionKey, null included, compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as FunctionKey;
                if (other != null) return this.Equals(other);
                return false;
            }
        }

        /// <summary>
        /// Base for every native handle wrapper: a Some value means attached, and None means
        /// detached or already disposed.
        /// </summary>
        [Serializable]
        public class DisposableLLVMObject : DisposableObject
        {
            #region Internal

            /// <summary>
            /// Set by derived constructors and cleared by Dispose(true); the Attached and Detached
            /// properties are computed from it.
            /// </summary>
            internal FSharpOption<IntPtr> tryLLVM;

            #endregion

            #region Properties

            public bool Attached { get { return this.tryLLVM != null; } }

            public bool Detached { get { return this.tryLLVM == null; } }

            public FSharpOption<IntPtr> TryLLVM { get { return this.tryLLVM; } }

            public IntPtr LLVM
            {
                get
                {
                    // Reading the handle of a detached object throws, and the message includes
                    // this object's ToString.
                    if (this.tryLLVM == null) throw new Exception(string.Format("Detached LLVM IntPtr: {0}", this));
                    return this.tryLLVM.Value;
                }
            }

            #endregion

            #region Methods
            /// <summary>
            /// Formats the handle as hex padded to at least eight digits, so 0x1A2B prints as
            /// "0x00001a2b"; a detached object prints sixteen zeros.
            /// </summary>
            public override string ToString() { return this.tryLLVM == null ? "0x0000000000000000" : string.Format("0x{0:x8}", this.tryLLVM.Value.ToInt64()); }

            public override void Dispose(bool disposing)
            {
                // The handle is cleared only when disposing is true; a call with false leaves it
                // set.
                if (disposing) this.tryLLVM = null; else { }
                base.Dispose(disposing);
            }

            #endregion
        }

        /// <summary>
        /// Root of the handle tree: modules and IR builders take their handles from this context's
        /// optional handle.
        /// </summary>
        [Serializable]
        public class IRContext : DisposableLLVMObject 
        {
            /// <summary>None makes a context that lays out types without LLVM.</summary>
            public IRContext(FSharpOption<IntPtr> tryLLVM)
            {
                this.tryLLVM = tryLLVM;
            }

            public override string ToString() { return string.Format("IRContext[{0}]", base.ToString()); }

            public override void Dispose(bool disposing)
            {
                // Runs whether or not disposing is true, and must come before the base call,
                // because the base clears the handle and the action would then be skipped.
                OptionModule.Iterate(new LlvmDisposer(), this.TryLLVM);
                base.Dispose(disposing);
            }
        }

        [Serializable]
        public class IRModule : DisposableLLVMObject
        {
            public IRModule(IRContext irContext, string moduleName)
            {
                // Map leaves the module detached when the context is detached, so the creator runs
                // only when a native context exists.
                this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new ModuleCreator(moduleName), irContext.TryLLVM);
            }

            /// <summary>
            /// This setter and the ones below act only while the module is attached; on a detached
            /// module they do nothing.
            /// </summary>
            public void SetDataLayout(string dataLayout)
            {
                OptionModule.Iterate(new DataLayoutHolder(dataLayout), this.TryLLVM);
            }

            public void SetTarget(string triple)
            {
                OptionModule.Iterate(new TargetTripleSetter(triple), this.TryLLVM);
            }

            /// <summary>
            /// The context and all four version numbers are passed to the writer, which is given
            /// the module handle if there is one.
            /// </summary>
            public void SetVersion(IRContext irContext, int major, int minor, int dmajor, int dminor)
            {
                OptionModule.Iterate(new ModuleVersionFlagsWriter(irContext, major, minor, dmajor, dminor), this.TryLLVM);
            }

            public void SetDebugInfoModuleFlag(IRContext irContext)
            {
                OptionModule.Iterate(new CompilerIdentWriter(irContext), this.TryLLVM);
            }

            public override string ToString() { return string.Format("IRModule[{0}]", base.ToString()); }

            public override void Dispose(bool disposing)
            {
                // Runs before base disposal for the same reason as in IRContext: once the base
                // clears the handle, nothing is left to act on.
                OptionModule.Iterate(new ContextInitAction(), this.TryLLVM);
                base.Dispose(disposing);
            }
        }

        [Serializable]
        public class IRBuilder : DisposableLLVMObject
        {
            public IRBuilder(IRContext irContext)
            {
                // The builder is attached only if the context is; the context's handle is passed
                // to the getter to produce this builder's handle.
                this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new ContextValueGetter1(), irContext.TryLLVM);
            }

            public override string ToString() { return string.Format("IRBuilder[{0}]", base.ToString()); }

            public override void Dispose(bool disposing)
            {
                OptionModule.Iterate(new ContextFlushAction(), this.TryLLVM);
                base.Dispose(disposing);
            }
        }

        [Serializable]
        public class DIBuilder : DisposableLLVMObject
        {
            public DIBuilder(IRModule irModule)
            {
                // Built from a module rather than a context, so it stays detached whenever the
                // module is detached.
                this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new ModuleHandleGetter(), irModule.TryLLVM);
            }

            public override string ToString() { return string.Format("IRDIBuilder[{0}]", base.ToString()); }

            public override void Dispose(bool disposing)
            {
                OptionModule.Iterate(new ContextDisposeAction(), this.TryLLVM);
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Holds a block handle and name but is not disposable; it is always created attached.
        /// </summary>
        [Serializable]
        public class IRBasicBlock
        {
            #region Internal

            internal FSharpOption<IntPtr> tryLLVM;

            internal string name;

            #endregion

            public IRBasicBlock(IntPtr llvm, string name)
            {
                // The handle is wrapped without checking it, so a zero pointer is stored and is
                // only caught when LLVM is read.
                this.tryLLVM = FSharpOption<IntPtr>.Some(llvm);
                this.name = name;
            }

            #region Properties

            public override string ToString() { return string.Format("IRBasicBlock[{0}]", name); }

            public FSharpOption<IntPtr> TryLLVM { get { return this.tryLLVM; } }

            public IntPtr LLVM
            {
                get
                {
                    // A None handle throws, naming the block.
                    if (this.tryLLVM == null) throw new Exception(string.Format("{0} IRBasicBlock is detached", this));
                    var value = this.tryLLVM.Value;
                    // A zero handle also throws, so callers of LLVM only ever receive a non-zero
                    // pointer.
                    if (value == IntPtr.Zero) throw new Exception("idempotent basic block is corrupt");
                    return value;
                }
            }

            public string Name { get { return name; } }
            #endregion
        }

        #region Size Info

        /// <summary>
        /// Holds a type's size, its alignment and its natural alignment as plain integers, with no
        /// checks on their values.
        /// </summary>
        [Serializable]
        public class IRTypeSizeInfo
        {
            #region Internal

            internal int size;

            internal int naturalAlignment;

            internal int alignment;

            #endregion

            public IRTypeSizeInfo(int size, int naturalAlignment, int alignment)
            {
                this.size = size;
                this.naturalAlignment = naturalAlignment;
                this.alignment = alignment;
            }

            #region Properties

            public int Size { get { return size; } }

            public int Alignment { get { return alignment; } }

            public int NaturalAlignment { get { return naturalAlignment; } }

            /// <summary>
            /// True only when the two alignments are equal; ToString uses the same test to choose
            /// its format.
            /// </summary>
            public bool IsNaturalAligned { get { return alignment == naturalAlignment; } }

            #endregion

            #region Methods

            public override string ToString()
            {
                // Equal alignments give two values, for example size 8 with alignments 8 and 8
                // prints "(8, 8)"; size 8 with alignment 16 and natural alignment 8 prints "(8,
                // 16, 8)".
                if (alignment == naturalAlignment) return string.Format("({0}, {1})", size, alignment);
                return string.Format("({0}, {1}, {2})", size, alignment, naturalAlignment);
            }

            #endregion
        }

        #endregion

        [Serializable]
        public sealed partial class IRRefTypeHint : IEquatable<IRRefTypeHint>, IStructuralEquatable
        {
            #region Internal

            /// <summary>
            /// The fields are hidden from the debugger and are exposed through the Qualifier and
            /// AddressSpace properties.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TypeQualifier qualifier2;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal AddressSpace addressSpace2;

            #endregion

            public IRRefTypeHint(TypeQualifier qualifier, AddressSpace addressSpace)
            {
                this.qualifier2 = qualifier;
                this.addressSpace2 = addressSpace;
            }

            public TypeQualifier Qualifier { get { return this.qualifier2; } }

            public AddressSpace AddressSpace { get { return this.addressSpace2; } }

            /// <summary>
            /// Mixes the address-space hash first and then the qualifier hash, in the same way as
            /// FunctionKey.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (this.addressSpace2.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<TypeQualifier>(comp, this.qualifier2) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares the qualifier through the comparer, then the address space; a non-hint or
            /// null argument gives false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as IRRefTypeHint;
                if (other == null) return false;
                if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<TypeQualifier>(comp, this.qualifier2, other.qualifier2)) return false;
                return this.addressSpace2.Equals(other.addressSpace2, comp);
            }
        }
    }
}
