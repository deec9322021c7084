/*
 * Turns compiled function parameters into IR values, declares and initializes module-level global
 * variables, and prepares CLR objects for copying into unmanaged buffers. The parameter closure
 * fetches an LLVM parameter at an offset and names it. It wraps the parameter as a pointer
 * reference or as a by-value value, then binds it to zero, one or several quotation variables.
 * Global variables are declared once per name through the context's resource map, and later get an
 * initializer, supplied or undefined, only if they carry an LLVM handle. Marshalling keeps an
 * ordered list of rules (attribute, exact registered type, generic definition, one further step)
 * and a struct/enum/array fallback, while singletons are reached through lazy values guarded by
 * init counters.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Builders {
        internal partial class ParamBindingClosure {
          /// <summary>
          /// Binds one compiled parameter: parameter number a is read from the LLVM function at
          /// offset Index, wrapped as an IR value according to its slot kind, and bound to every
          /// variable in paramVars. It returns null (unit) on every path.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override Microsoft.FSharp.Core.Unit Invoke(int a, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpVar> paramVars, Alea.CUDA.Constructs.IRFunctionParamSlot b) {
            var c = default(int);
            var g = default(Alea.CUDA.Constructs.IRType);
            var j = default(Alea.CUDA.Constructs.IRValue);
            var t = default(Alea.CUDA.Constructs.IRValue);
            // The LLVM index is shifted by Index but the name is not; for example a = 2 with Index
            // = 1 reads LLVM parameter 3 and names it "param_2".
            c = a + Index;
            var d = LLVMInterop.LLVMGetParam(Value.LLVM, (uint)c);
            LLVMInterop.LLVMSetValueName(d, Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int,string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int,string>,Microsoft.FSharp.Core.Unit,string,string,int>("param_%d")).Invoke(a));
            // By-reference slots retype the raw parameter as a pointer to g, using qualifier f and
            // address space h, then pass it through BuildReference so later code sees a reference
            // rather than the bare pointer.
            if (b is Alea.CUDA.Constructs.IRFunctionParamSlot.ByRef) {
              var e = (Alea.CUDA.Constructs.IRFunctionParamSlot.ByRef)b;
              var f = e.item2;
              g = e.item1;
              var h = e.item3;
              var i = Alea.CUDA.Constructs.IRPointerType.Create(ModuleContext.IRContext, ModuleContext.CompileOptions.AddressSize, g, f, new Microsoft.FSharp.Core.FSharpOption<Alea.CUDA.Common.AddressSpace>(h), null);
              j = new Alea.CUDA.Constructs.IRValue(d, i);
              t = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ModuleContext, j, null);
            } else {
              var l = (Alea.CUDA.Constructs.IRFunctionParamSlot.ByVal)b;
              g = l.item;
              j = new Alea.CUDA.Constructs.IRValue(d, g);
              // Signed integer types with size under 4 (for example size 1 or 2) get LLVM's
              // sign-extension attribute, so the caller widens them with their sign kept. Unsigned
              // or wider integers get no attribute.
              if (g.TryInteger != null && g.SizeInfo.size < 4 && g.Integer.Signed) {
                LLVMInterop.LLVMAddAttribute(j.LLVM, LLVMInterop.__LLVMAttribute__.LLVMSExtAttribute);
              }
              var m = g.SizeInfo;
              // An alignment annotation is added only when the type's alignment differs from its
              // natural alignment. The slot passed is c + 1, not c.
              if (!(m.alignment == m.naturalAlignment)) {
                Builder.AnnotateAlign(ModuleContext, Value, c + 1, g.SizeInfo.alignment);
              }
              // Value types are used as the raw parameter, reference types are boxed first, and
              // any other type goes to VarTypeErrorThrower with the formatted "cannot marshal
              // type" message.
              if (g.IsValType) {
                t = j;
              } else if (g.IsRefType) {
                t = Builders.IRCommonInstructionBuilder.Instance.BuildBox(ModuleContext, j);
              } else {
                t = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Alea.CUDA.Constructs.IRValue,Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Alea.CUDA.Constructs.IRValue>>(new Alea.CUDA.Builders.VarTypeErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Alea.CUDA.Constructs.IRValue>,Microsoft.FSharp.Core.Unit,string,Alea.CUDA.Constructs.IRValue,Alea.CUDA.Constructs.IRType>("cannot marshal type: %A")).Invoke(g);
              }
            }
            // Each variable is passed through MutableVarCopier before binding. An empty list binds
            // nothing. Exactly one variable is bound directly to t. Two or more are handed, with
            // their indices, to IndexedVarBinder, which is given the same t.
            var n = Microsoft.FSharp.Collections.ListModule.Map<Microsoft.FSharp.Quotations.FSharpVar,Microsoft.FSharp.Quotations.FSharpVar>(new Alea.CUDA.Builders.MutableVarCopier(), paramVars);
            if (n.TailOrNull != null) {
              if (n.TailOrNull.TailOrNull == null) {
                Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(ModuleContext, n.HeadOrDefault, t);
                return null;
              } else {
                Microsoft.FSharp.Collections.ListModule.IterateIndexed<Microsoft.FSharp.Quotations.FSharpVar>(new Alea.CUDA.Builders.IndexedVarBinder(ModuleContext, t), n);
                return null;
              }
            }
            return null;
          }
        }
        [Serializable, Sealed, CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed class IRGlobalVariableBuilder {
          internal static System.Lazy<Alea.CUDA.Builders.IRGlobalVariableBuilder> instanceLazy;
          internal static int initCounter;
          /// <summary>
          /// Reading Instance before initCounter reaches 1 fails through FailStaticInit. After that
          /// it returns the lazily created builder.
          /// </summary>
          public static Alea.CUDA.Builders.IRGlobalVariableBuilder Instance { [MethodImpl(MethodImplOptions.NoInlining)]get { if (initCounter < 1) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit(); } return instanceLazy.Value; } }
          /// <summary>
          /// Declarations are cached by name in ctx.IRResources, so a second call with the same
          /// name returns the first value unchanged, even if it passes a different type, qualifier
          /// or address space. When the context is not attached, the value has only its pointer
          /// type and no LLVM global is created. When it is attached, a global of irType is added
          /// to the module in the numeric address space addressSpace.Int.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public Alea.CUDA.Constructs.IRValue Declare(Alea.CUDA.Contexts.IRModuleBuildingContext ctx, string name, Alea.CUDA.Constructs.IRType irType, Alea.CUDA.Common.TypeQualifier qualifier, Alea.CUDA.Common.AddressSpace addressSpace) {
            if (ctx.IRResources.ContainsKey(name)) {
              return ctx.IRResources[name];
            }
            var a = ctx.CompileOptions.AddressSize;
            var b = Alea.CUDA.Constructs.IRPointerType.Create(ctx.IRContext, a, irType, qualifier, new Microsoft.FSharp.Core.FSharpOption<Alea.CUDA.Common.AddressSpace>(addressSpace), null);
            var c = !ctx.Attached ? new Alea.CUDA.Constructs.IRValue(b) : new Alea.CUDA.Constructs.IRValue(LLVMInterop.LLVMAddGlobalInAddressSpace(ctx.IRModule.LLVM, irType.LLVM, name, (uint)addressSpace.Int), b);
            ctx.IRResources.Add(name, c);
            return c;
          }
          /// <summary>
          /// OptionModule.Iterate runs InitializerSetter only when irPointer.TryLLVM holds a
          /// handle. A pointer declared while detached is left without an initializer and no error
          /// is raised.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void Define(Alea.CUDA.Contexts.IRModuleBuildingContext ctx, Alea.CUDA.Constructs.IRValue irPointer, Alea.CUDA.Constructs.IRValue irInitValue) {
            Microsoft.FSharp.Core.OptionModule.Iterate(new Alea.CUDA.Builders.InitializerSetter(irPointer, irInitValue), irPointer.TryLLVM);
          }
          /// <summary>
          /// Builds an undefined value of the pointee type and hands it to the three-argument
          /// overload as the initializer. A pointer with no LLVM handle is skipped before the undef
          /// value is even created.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void Define(Alea.CUDA.Contexts.IRModuleBuildingContext ctx, Alea.CUDA.Constructs.IRValue irPointer) {
            if (irPointer.TryLLVM != null) {
              var a = LLVMInterop.LLVMGetUndef(irPointer.Type.Pointer.PointeeType.LLVM);
              var b = new Alea.CUDA.Constructs.IRValue(a, irPointer.Type.Pointer.PointeeType);
              this.Define(ctx, irPointer, b);
              return;
            } else {
              return;
            }
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          static IRGlobalVariableBuilder() {
            Globals.BuildersStartupState.InitializationState = 0;
            var a = Globals.BuildersStartupState.InitializationState;
          }
        }
        /// <summary>
        /// Creates a new IRGlobalVariableBuilder on each Invoke. The unit argument is ignored.
        /// </summary>
        [Serializable] 
        internal class GlobalVariableBuilderFactory: FSharpFunc<Microsoft.FSharp.Core.Unit,Alea.CUDA.Builders.IRGlobalVariableBuilder> {
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal GlobalVariableBuilderFactory() {
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override Alea.CUDA.Builders.IRGlobalVariableBuilder Invoke(Microsoft.FSharp.Core.Unit a) {
            return new Alea.CUDA.Builders.IRGlobalVariableBuilder();
          }
        }
        /// <summary>
        /// Holds the global's IR pointer and its initial value so that Define can pass them through
        /// OptionModule.Iterate, which supplies only the LLVM handle.
        /// </summary>
        [Serializable] 
        internal class InitializerSetter: FSharpFunc<nint,Microsoft.FSharp.Core.Unit> {
          public Alea.CUDA.Constructs.IRValue pointerValue;
          public Alea.CUDA.Constructs.IRValue initValue;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal InitializerSetter(Alea.CUDA.Constructs.IRValue a, Alea.CUDA.Constructs.IRValue b) {
            pointerValue = a;
            initValue = b;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override Microsoft.FSharp.Core.Unit Invoke(nint a) {
            var c = a;
            var b = pointerValue.Type.Pointer.PointeeType;
            LLVMInterop.LLVMSetAlignment(c, (uint)b.SizeInfo.alignment);
            LLVMInterop.LLVMSetInitializer(a, initValue.LLVM);
            return null;
          }
        }
        [Serializable, Sealed, CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class ToUnmanagedMarshaler: Alea.CUDA.Builders.OverloadableBuilder<System.Type,Alea.CUDA.Builders.ICustomToUnmanagedMarshaler> {
          /// <summary>
          /// SelfRef points back at this instance and is set in the constructor. The Try* rules use
          /// it to read customBuilders.
          /// </summary>
          internal Microsoft.FSharp.Core.FSharpRef<Alea.CUDA.Builders.ToUnmanagedMarshaler> SelfRef;
          internal static System.Lazy<Alea.CUDA.Builders.ToUnmanagedMarshaler> instanceLazy;
          /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
          static ToUnmanagedMarshaler()
          {
              global::Globals.BuildersStartupState.InitializationState = 0;
          }
          internal static int initCounter;
          /// <summary>
          /// initializationCount is set to 1 by the constructor, and Marshal refuses to run through
          /// FailInit while it is below 1.
          /// </summary>
          internal int initializationCount;
          internal ToUnmanagedMarshaler() { SelfRef = new Microsoft.FSharp.Core.FSharpRef<Alea.CUDA.Builders.ToUnmanagedMarshaler>(this); initializationCount = 1; }
          /// <summary>
          /// Instance needs initCounter to reach 9 before the lazy value is read; below that,
          /// FailStaticInit is called.
          /// </summary>
          public static Alea.CUDA.Builders.ToUnmanagedMarshaler Instance { [MethodImpl(MethodImplOptions.NoInlining)]get { if (initCounter < 9) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit(); } return instanceLazy.Value; } }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void Marshal<a>(Alea.CUDA.Constructs.IRType irType, a clrObject, nint buffer) {
            if (initializationCount < 1) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit(); }
            // Passes the IR type, the object and the destination buffer to MarshalDispatcher in
            // one curried call.
            Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,a>.InvokeFast<nint,Microsoft.FSharp.Core.Unit>(new Alea.CUDA.Builders.MarshalDispatcher<a>(this), irType, clrObject, buffer);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [CompilationArgumentCounts(new int[]{ 1, 1, 1, 1 })]
          internal Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> TryMarshalByAttribute(Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>> a, Alea.CUDA.Constructs.IRType b, object c, nint d) {
            // Looks only at attributes declared on the object's own runtime type, because inherit
            // is false. Each attribute goes to CustomAttributeMarshaler, and the first Some wins.
            // The result is None if there are no such attributes or all of them decline. c must be
            // non-null since GetType is called on it.
            return Microsoft.FSharp.Collections.ArrayModule.TryPick<object,Microsoft.FSharp.Core.Unit>(new Alea.CUDA.Builders.CustomAttributeMarshaler(b, c, d), c.GetType().GetCustomAttributes(typeof(Alea.CUDA.Builders.ICustomToUnmanagedMarshaler), false));
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [CompilationArgumentCounts(new int[]{ 1, 1, 1, 1 })]
          internal Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> TryMarshalRegistered(Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>> a, Alea.CUDA.Constructs.IRType b, object c, nint d) {
            // The lookup uses the exact runtime type, so a subclass of a registered type does not
            // match here. A registered type's marshalers are tried in list order through
            // MarshalDispatch.
            if (SelfRef.contents.customBuilders.ContainsKey(c.GetType())) {
              return Microsoft.FSharp.Collections.ListModule.TryPick<Alea.CUDA.Builders.ICustomToUnmanagedMarshaler,Microsoft.FSharp.Core.Unit>(new Alea.CUDA.Builders.MarshalDispatch(b, c, d), SelfRef.contents.customBuilders[c.GetType()]);
            } else {
              return null;
            }
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [CompilationArgumentCounts(new int[]{ 1, 1, 1, 1 })]
          internal Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> TryMarshalGeneric(Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>> a, Alea.CUDA.Constructs.IRType b, object c, nint d) {
            var e = c.GetType();
            // Only generic types are considered, keyed by their generic definition. For example,
            // an object of type List<int> looks up List<>. Non-generic types return None without
            // touching the map.
            var f = e.IsGenericType ? SelfRef.contents.customBuilders.ContainsKey(e.GetGenericTypeDefinition()) : false;
            if (f) {
              return Microsoft.FSharp.Collections.ListModule.TryPick<Alea.CUDA.Builders.ICustomToUnmanagedMarshaler,Microsoft.FSharp.Core.Unit>(new Alea.CUDA.Builders.GenericMarshalerLookup(b, c, d), SelfRef.contents.customBuilders[e.GetGenericTypeDefinition()]);
            } else {
              return null;
            }
          }
          /// <summary>
          /// Handles the fallback cases in order: a type with struct fields is copied with
          /// StructureToPtr, an enum needs an integer IR type, and a rank-1 array is written
          /// element by element. Anything else returns None.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          [CompilationArgumentCounts(new int[]{ 1, 1, 1, 1 })]
          internal Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> TryMarshalStructOrArray(Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>> a, Alea.CUDA.Constructs.IRType b, object c, nint d) {
            var e = c.GetType();
            var f = Alea.CUDA.Util.CLRTypeUtil.TryGetStructFields(e);
            if (f != null) {
              // The object is copied straight into buffer d. Passing false means no existing
              // contents at d are freed first.
              System.Runtime.InteropServices.Marshal.StructureToPtr(c, d, false);
              return Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>.Some(null);
            } else {
              var g = Alea.CUDA.Util.CLRTypeUtil.TryEnumUnderlyingType(e);
              // An enum matched here ends the search: with an integer IR type it is emitted
              // through EmitIntegerValue, and otherwise None is returned without trying the array
              // case.
              if (g != null) {
                if (b.TryInteger != null) {
                  return Alea.CUDA.Builders.EmitIntegerValue(a, c, d, b, null);
                } else {
                  return null;
                }
              }
              var o = e.IsArray ? Alea.CUDA.Util.CLRTypeUtil.getArrayRank(c) == 1 : false;
              if (o) {
                // The element count is an int property of the array, looked up by a name from the
                // string table. It must equal the IR array's declared length, or an exception is
                // thrown before anything is written.
                var i = (int)e.GetProperty(Resources2.StringTable.GetString2(266808)).GetGetMethod().Invoke(c, new object[0]);
                var j = b.Array.ElementType;
                if (i != b.Array.Length) {
                  throw new System.Exception(Resources2.StringTable.GetString2(266824));
                }
                // A method taking one int, also named from the string table, is looked up once and
                // called for every index to fetch each element.
                var k = e.GetMethod(Resources2.StringTable.GetString2(266918), new System.Type[] { typeof(int) });
                for (var l = 0; l < i; l++) {
                  // Elements are laid out by IR element size. For example, with an element size of
                  // 4, index 3 is written at d + 12, and each element is marshalled recursively
                  // through a.
                  var n = d + l * j.SizeInfo.size;
                  Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,object>.InvokeFast<nint,Microsoft.FSharp.Core.Unit>(a, j, k.Invoke(c, new object[] { l }), n);
                }
                return Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>.Some(null);
              }
              return null;
            }
          }
          /// <summary>
          /// Builds the rule list in fixed order: the attribute rule first, then the exact
          /// registered type, then the generic definition, with MarshalStep last. Each rule wraps
          /// this instance, so reordering the Cons chain changes which marshaler wins for an object
          /// that more than one rule could handle.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> BuildMarshalRules<a, b>() where a: Alea.CUDA.Constructs.IRType {
            return Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>.Cons(new Alea.CUDA.Builders.AttributeMarshalRule<a, b>(this), Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>.Cons(new Alea.CUDA.Builders.ExactTypeMarshalRule<a, b>(this), Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>.Cons(new Alea.CUDA.Builders.GenericTypeMarshalRule<a, b>(this), Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>.Cons(new Alea.CUDA.Builders.MarshalStep<a, b>(this), Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType,Microsoft.FSharp.Core.FSharpFunc<object,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.Unit>>>,Microsoft.FSharp.Core.FSharpFunc<a,Microsoft.FSharp.Core.FSharpFunc<b,Microsoft.FSharp.Core.FSharpFunc<nint,Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>.Empty))));
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [CompilationArgumentCounts(new int[]{ 1, 1 })]
          internal a FormatTypeName<a>(Alea.CUDA.Constructs.IRType b, object c) {
            // Formats the "cannot marshal" message with the object's runtime type and passes the
            // text to FailFunc, whose result is returned as type a. The IR type argument b does
            // not appear in the message.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<a,Microsoft.FSharp.Core.FSharpFunc<System.Type,a>>(new Alea.CUDA.Builders.FailFunc<a>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type,a>,Microsoft.FSharp.Core.Unit,string,a,System.Type>("cannot marshal %A % A")).Invoke(c.GetType());
          }
        }
    }
}
