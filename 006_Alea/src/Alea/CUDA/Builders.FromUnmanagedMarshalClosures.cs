/*
 * Turns a resolver, which maps an IR type, a .NET type and a native pointer to an object, into
 * curried functions that return FSharpOption<object>. Each full call goes through one of the
 * FromUnmanagedMarshaler Try methods. Three binders (MarshalerBinder, ResolverBinder and
 * ResolverMarshalBinder) each take a resolver and pair it with their stored marshaler in a
 * three-argument closure. They then wrap that closure in three one-argument layers: IR type first,
 * then .NET type, then pointer. The outer layers only apply one argument and rewrap the partial
 * result, so the Try method runs only once the pointer arrives. MarshalerDelegateCall pairs a
 * resolver with TryMarshalStructure in the same way, and PointerResultHolder just stores a
 * pointer-stage function.
 */
namespace Alea.CUDA {
  using System;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Core.CompilerServices;
  using System.Diagnostics;
  using System.Linq.Expressions;
  
  
  public static partial class Builders {
    
    internal partial class MarshalClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Constructs.IRType, System.Type, System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      
      /// <summary>
      /// Captures the resolver and marshaler that Invoke hands to TryMarshalByAttribute. As an
      /// OptimizedClosures three-argument function, it can be called one argument at a time: the
      /// first two calls return partial applications, and only the third reaches the override
      /// below.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal MarshalClosure(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> marshalFunc, global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        // The resolver is not called here. It is passed on unchanged at every Invoke, so one
        // closure can serve many (IR type, type, pointer) triples.
        this.MarshalFunc = marshalFunc;
        this.Marshaler = marshaler;
      }
      
      /// <summary>
      /// Runs the attribute-based attempt with all three arguments at once and returns whatever
      /// option TryMarshalByAttribute produces, with the stored resolver as its first argument.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Constructs.IRType irType, System.Type type, System.IntPtr pointer) {
        return this.Marshaler.TryMarshalByAttribute(this.MarshalFunc, irType, type, pointer);
      }
    }
    
    /// <summary>
    /// Last layer of the attribute chain, a pointer-to-option function that forwards to the partial
    /// application it holds. TypeToPointerFunc therefore returns a new wrapper of this type rather
    /// than the bare partial application.
    /// </summary>
    [System.Serializable()]
    internal class PointerResultWrapper : Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      /// <summary>
      /// Function left over after the IR type and the .NET type have been applied. It is hidden
      /// from debugger variable windows like the other captured fields here.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> InnerFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PointerResultWrapper(Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3) : 
              base() {
        this.InnerFunc = clo3;
      }
      
      /// <summary>
      /// Supplying the pointer completes the three arguments. This call is where
      /// MarshalClosure.Invoke, and so TryMarshalByAttribute, actually runs.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(System.IntPtr pointer) {
        return this.InnerFunc.Invoke(pointer);
      }
    }
    
    /// <summary>
    /// Middle layer of the attribute chain, which binds the .NET type. TType is constrained to
    /// System.Type, so the argument passes to TypeFunc as a plain Type. Each call allocates a new
    /// PointerResultWrapper around a new partial application.
    /// </summary>
    [System.Serializable()]
    internal class TypeToPointerFunc<TType> : Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> TypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeToPointerFunc(Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2) : 
              base() {
        this.TypeFunc = clo2;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> Invoke(TType type) {
        // Applying only the type leaves a function that still waits for the pointer, so no
        // marshaling happens at this step.
        Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3 = this.TypeFunc.Invoke(type);
        return new global::Alea.CUDA.Builders.PointerResultWrapper(clo3);
      }
    }
    
    /// <summary>
    /// Outer layer of the attribute chain, which binds the IR type (narrowed to the generic
    /// TIRType) and hands the rest to TypeToPointerFunc&lt;TType&gt;. Example:
    /// f.Invoke(ir).Invoke(t).Invoke(p) passes through this class, then TypeToPointerFunc, then
    /// PointerResultWrapper, and ends in MarshalClosure.Invoke(ir, t, p).
    /// </summary>
    [System.Serializable()]
    internal class IRTypeToTypeFunc<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> where TIRType : Constructs.IRType where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> IRTypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IRTypeToTypeFunc(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1) : 
              base() {
        this.IRTypeFunc = clo1;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> Invoke(TIRType irType) {
        // Partially applies the stored three-argument closure. An IR type that never receives a
        // type and a pointer costs only allocations, not a marshal attempt.
        Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2 = this.IRTypeFunc.Invoke(irType);
        return new global::Alea.CUDA.Builders.TypeToPointerFunc<TType>(clo2);
      }
    }
    
    /// <summary>
    /// Entry point of the attribute chain. It fixes a FromUnmanagedMarshaler at construction and
    /// accepts the resolver later, producing a curried function typed by TIRType and TType.
    /// </summary>
    [System.Serializable()]
    internal class MarshalerBinder<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>>, Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>>> where TIRType : Constructs.IRType where TType : System.Type {
      /// <summary>
      /// Marshaler shared by every MarshalClosure this binder creates, so all chains built from one
      /// binder call into the same instance.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal MarshalerBinder(global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc) {
        // The resolver returns a bare object. Wrapping it in MarshalClosure means each completed
        // call yields FSharpOption<object> through TryMarshalByAttribute.
        Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1 = new global::Alea.CUDA.Builders.MarshalClosure(resolverFunc, this.Marshaler);
        // Typing the outer layer by the binder's own type arguments keeps the returned signature
        // generic, even though the closure inside works on IRType and Type.
        return new global::Alea.CUDA.Builders.IRTypeToTypeFunc<TIRType, TType>(clo1);
      }
    }
    
    /// <summary>
    /// Three-argument closure for the registry path. It has the same shape as MarshalClosure, but a
    /// full call goes to TryMarshalByRegistry instead.
    /// </summary>
    [System.Serializable()]
    internal class UnmanagedMarshalBinding : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Constructs.IRType, System.Type, System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      /// <summary>
      /// Resolver passed unchanged to TryMarshalByRegistry on every full call.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> ResolverFunc;
      
      /// <summary>
      /// Marshaler supplied by ResolverBinder when it builds this closure.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal UnmanagedMarshalBinding(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc, global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.ResolverFunc = resolverFunc;
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Constructs.IRType irType, System.Type type, System.IntPtr pointer) {
        // Runs only when the IR type, type and pointer are all known, whether they arrive together
        // or one at a time through the curried layers.
        return this.Marshaler.TryMarshalByRegistry(this.ResolverFunc, irType, type, pointer);
      }
    }
    
    /// <summary>
    /// Pointer stage of the registry chain. It forwards to the function that already holds the IR
    /// type and the .NET type.
    /// </summary>
    [System.Serializable()]
    internal class PointerResultForwarder : Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> InnerFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PointerResultForwarder(Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3) : 
              base() {
        this.InnerFunc = clo3;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(System.IntPtr pointer) {
        // The pointer is the third argument, so this call triggers UnmanagedMarshalBinding.Invoke
        // and hence TryMarshalByRegistry.
        return this.InnerFunc.Invoke(pointer);
      }
    }
    
    /// <summary>
    /// Type stage of the registry chain. Each Invoke partially applies the type and wraps what
    /// remains in a PointerResultForwarder.
    /// </summary>
    [System.Serializable()]
    internal class TypeToPointerBinder<TType> : Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> TypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeToPointerBinder(Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2) : 
              base() {
        this.TypeFunc = clo2;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> Invoke(TType type) {
        // The partial result still waits for the pointer, so nothing is marshaled yet.
        Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3 = this.TypeFunc.Invoke(type);
        return new global::Alea.CUDA.Builders.PointerResultForwarder(clo3);
      }
    }
    
    /// <summary>
    /// IR-type stage of the registry chain, which ResolverBinder builds around an
    /// UnmanagedMarshalBinding.
    /// </summary>
    [System.Serializable()]
    internal class IRTypeResolverFunc<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> where TIRType : Constructs.IRType where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> IRTypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IRTypeResolverFunc(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1) : 
              base() {
        this.IRTypeFunc = clo1;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> Invoke(TIRType irType) {
        // Only the IR type is fixed here; the returned layer still needs both the type and the
        // pointer.
        Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2 = this.IRTypeFunc.Invoke(irType);
        return new global::Alea.CUDA.Builders.TypeToPointerBinder<TType>(clo2);
      }
    }
    
    /// <summary>
    /// Registry entry point. It takes a resolver and produces the curried registry chain bound to
    /// the stored marshaler.
    /// </summary>
    [System.Serializable()]
    internal class ResolverBinder<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>>, Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>>> where TIRType : Constructs.IRType where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ResolverBinder(global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc) {
        // The pairing happens per call, so one ResolverBinder can build chains for several
        // resolvers that all share its marshaler.
        Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1 = new global::Alea.CUDA.Builders.UnmanagedMarshalBinding(resolverFunc, this.Marshaler);
        return new global::Alea.CUDA.Builders.IRTypeResolverFunc<TIRType, TType>(clo1);
      }
    }
    
    /// <summary>
    /// Three-argument closure for the generic-definition path; a full call goes to
    /// TryMarshalByGenericDefinition.
    /// </summary>
    [System.Serializable()]
    internal class MarshalInvocation : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Constructs.IRType, System.Type, System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> ResolverFunc;
      
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal MarshalInvocation(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc, global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.ResolverFunc = resolverFunc;
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Constructs.IRType irType, System.Type type, System.IntPtr pointer) {
        // Uses the same argument order as the other Try calls: resolver first, then IR type, .NET
        // type and pointer.
        return this.Marshaler.TryMarshalByGenericDefinition(this.ResolverFunc, irType, type, pointer);
      }
    }
    
    /// <summary>
    /// Pointer stage of the generic-definition chain.
    /// </summary>
    [System.Serializable()]
    internal class PointerResultDelegator : Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> InnerFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PointerResultDelegator(Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3) : 
              base() {
        this.InnerFunc = clo3;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(System.IntPtr pointer) {
        // Completes the third argument, which reaches MarshalInvocation.Invoke and then
        // TryMarshalByGenericDefinition.
        return this.InnerFunc.Invoke(pointer);
      }
    }
    
    /// <summary>
    /// Type stage of the generic-definition chain, which wraps each partial result in a
    /// PointerResultDelegator.
    /// </summary>
    [System.Serializable()]
    internal class TypeBoundPointerFunc<TType> : Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> TypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeBoundPointerFunc(Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2) : 
              base() {
        this.TypeFunc = clo2;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> Invoke(TType type) {
        // Binds only the type; the marshaler is not consulted until the pointer is applied.
        Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3 = this.TypeFunc.Invoke(type);
        return new global::Alea.CUDA.Builders.PointerResultDelegator(clo3);
      }
    }
    
    /// <summary>
    /// IR-type stage of the generic-definition chain, built by ResolverMarshalBinder around a
    /// MarshalInvocation.
    /// </summary>
    [System.Serializable()]
    internal class IRTypeBoundFunc<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> where TIRType : Constructs.IRType where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> IRTypeFunc;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IRTypeBoundFunc(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1) : 
              base() {
        this.IRTypeFunc = clo1;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> Invoke(TIRType irType) {
        Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>> clo2 = this.IRTypeFunc.Invoke(irType);
        return new global::Alea.CUDA.Builders.TypeBoundPointerFunc<TType>(clo2);
      }
    }
    
    /// <summary>
    /// Generic-definition entry point. It pairs a resolver with the stored marshaler in a
    /// MarshalInvocation and returns the curried chain.
    /// </summary>
    [System.Serializable()]
    internal class ResolverMarshalBinder<TIRType, TType> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>>, Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>>> where TIRType : Constructs.IRType where TType : System.Type {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ResolverMarshalBinder(global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<TIRType, Microsoft.FSharp.Core.FSharpFunc<TType, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc) {
        // Each call makes a new MarshalInvocation, so different resolvers never overwrite one
        // another's captured function.
        Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>> clo1 = new global::Alea.CUDA.Builders.MarshalInvocation(resolverFunc, this.Marshaler);
        return new global::Alea.CUDA.Builders.IRTypeBoundFunc<TIRType, TType>(clo1);
      }
    }
    
    /// <summary>
    /// Three-argument closure that sends every full call to TryMarshalStructure with the stored
    /// resolver. Unlike the other three closures, none of the binders here constructs it.
    /// </summary>
    [System.Serializable()]
    internal class MarshalerDelegateCall : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Constructs.IRType, System.Type, System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> ResolverFunc;
      
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.FromUnmanagedMarshaler Marshaler;
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal MarshalerDelegateCall(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>> resolverFunc, global::Alea.CUDA.Builders.FromUnmanagedMarshaler marshaler) : 
              base() {
        this.ResolverFunc = resolverFunc;
        this.Marshaler = marshaler;
      }
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Constructs.IRType irType, System.Type type, System.IntPtr pointer) {
        // As with the other closures, this runs only with all three arguments. Called one argument
        // at a time, it first returns partial applications.
        return this.Marshaler.TryMarshalStructure(this.ResolverFunc, irType, type, pointer);
      }
    }
    
    internal partial class PointerResultHolder : Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> {
      /// <summary>
      /// Pointer-stage function stored by the constructor and exposed through this public field.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> Function;
      
      /// <summary>
      /// Stores the function without calling it; applying the pointer stays with whoever reads
      /// Function.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PointerResultHolder(Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<object>> clo3) : 
              base() {
        this.Function = clo3;
      }
    }
  }
}
