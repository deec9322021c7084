/*
 * Builds IR modules by composing deferred steps: a Template<T> wraps a function that takes the
 * shared IRModuleBuildingContext and returns a T, and the builder methods only package their
 * arguments into closure objects without running anything. When the outer template's compute is
 * finally invoked, each closure runs its parts in a fixed order against that same context. Bind
 * and Combine run their first part before their second, Delay re-creates its inner template on
 * every run, and Using disposes its resource once the work finishes or throws. CustomBuilder is a
 * tagged union of ten cases, each pairing a reflection handle with a builder or marshaler
 * interface. Its equality and hashing compare tags first and pass the rest to helpers on
 * Compilation.
 */
using Alea.CUDA;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Contexts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
namespace Alea.CUDA
{
  public static partial class Compilation
  {
    /// <summary>
    /// A piece of a module under construction: running compute against the building context adds
    /// its IR there and yields the value the rest of the template binds to.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class Template<T>
    {
      /// <summary>
      /// The template's whole behaviour. The closure classes below call it with the context they
      /// were given, so IR added by an earlier step is already in that context when a later step
      /// runs.
      /// </summary>
      internal readonly FSharpFunc<IRModuleBuildingContext, T> compute;

      /// <summary>
      /// Only code inside the assembly uses this constructor; NewTemplate is the public way to wrap
      /// a function and adds nothing to it.
      /// </summary>
      internal Template(FSharpFunc<IRModuleBuildingContext, T> compute)
      {
        this.compute = compute;
      }

      public static global::Alea.CUDA.Compilation.Template<T> NewTemplate(FSharpFunc<IRModuleBuildingContext, T> item)
      {
        return new global::Alea.CUDA.Compilation.Template<T>(item);
      }
    }

    public partial class TemplateBuilder
    {
      /// <summary>
      /// Nothing runs here: the returned template waits for a context. When it gets one, x runs
      /// first, res receives x's result and returns the next template, and that template runs
      /// against the same context. For example, if x adds a function to the module and yields its
      /// handle h, res(h) can build IR that refers to h.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::Alea.CUDA.Compilation.Template<B> Bind<A, B>(global::Alea.CUDA.Compilation.Template<A> x, FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> res)
      {
        return global::Alea.CUDA.Compilation.Template<B>.NewTemplate(new global::Alea.CUDA.Compilation.BindTemplate<B, A>(x, res));
      }

      /// <summary>
      /// Gives a template that ignores the context and emits no IR, so binding to it only passes x
      /// forward.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::Alea.CUDA.Compilation.Template<A> Return<A>(A x)
      {
        return global::Alea.CUDA.Compilation.Template<A>.NewTemplate(new global::Alea.CUDA.Compilation.ReturnTemplate<A>(x));
      }

      /// <summary>
      /// restOfComputation is called each time the returned template runs, not here. Running the
      /// template twice therefore builds a fresh inner template each time, and any work done while
      /// building it is repeated.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::Alea.CUDA.Compilation.Template<A> Delay<A>(FSharpFunc<Unit, global::Alea.CUDA.Compilation.Template<A>> restOfComputation)
      {
        return global::Alea.CUDA.Compilation.Template<A>.NewTemplate(new global::Alea.CUDA.Compilation.TemplateDelay<A>(restOfComputation));
      }

      /// <summary>
      /// x is captured now but disposed only when the returned template runs, after res's template
      /// has finished or thrown. x must stay usable until then, and each run of the template calls
      /// Dispose on the same x.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::Alea.CUDA.Compilation.Template<B> Using<A, B>(A x, FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> res) where A : IDisposable
      {
        return global::Alea.CUDA.Compilation.Template<B>.NewTemplate(new global::Alea.CUDA.Compilation.TemplateUsing<B, A>(x, res));
      }

    }

    /// <summary>
    /// The closure behind Bind: it sequences two steps through one context and lets the second step
    /// depend on the first step's value.
    /// </summary>
    [Serializable]
    internal class BindTemplate<B, A> : FSharpFunc<IRModuleBuildingContext, B>
    {
      /// <summary>
      /// Runs first; its result is the only input Continuation gets.
      /// </summary>
      public global::Alea.CUDA.Compilation.Template<A> Source;

      /// <summary>
      /// Chooses the next template from Source's value, so the shape of the later IR can depend on
      /// what the earlier step produced.
      /// </summary>
      public FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> Continuation;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal BindTemplate(global::Alea.CUDA.Compilation.Template<A> x, FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> res)
      {
        this.Source = x;
        this.Continuation = res;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override B Invoke(IRModuleBuildingContext context)
      {
        // Source must finish before the continuation is called, because the value it returns
        // (often something it just added to the context) is what the continuation needs.
        A value = this.Source.compute.Invoke(context);
        global::Alea.CUDA.Compilation.Template<B> next = this.Continuation.Invoke(value);
        // The next template gets the same context object, so both steps add to the same module.
        return next.compute.Invoke(context);
      }

    }

    /// <summary>
    /// The closure behind Return: a constant step that leaves the context untouched.
    /// </summary>
    [Serializable]
    internal class ReturnTemplate<A> : FSharpFunc<IRModuleBuildingContext, A>
    {
      public A Value;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ReturnTemplate(A x)
      {
        this.Value = x;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override A Invoke(IRModuleBuildingContext context)
      {
        return this.Value;
      }

    }

    /// <summary>
    /// A step that does nothing and yields unit, usable where a template of unit is required but
    /// there is no work to do.
    /// </summary>
    [Serializable]
    internal class TemplateZero : FSharpFunc<IRModuleBuildingContext, Unit>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TemplateZero()
      {
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Unit Invoke(IRModuleBuildingContext context)
      {
        // F# represents the unit value as null, so this returns unit.
        return null;
      }

    }

    /// <summary>
    /// Adapts a per-element body to the plain FSharpFunc&lt;A, Unit&gt; that SeqModule.Iterate
    /// expects, by carrying the context alongside the body.
    /// </summary>
    [Serializable]
    internal class ForEachBodyInvoker<A> : FSharpFunc<A, Unit>
    {
      public FSharpFunc<A, global::Alea.CUDA.Compilation.Template<Unit>> Body;

      /// <summary>
      /// Captured at construction so every element's template runs against the context of the
      /// enclosing ForTemplate run.
      /// </summary>
      public IRModuleBuildingContext Context;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ForEachBodyInvoker(FSharpFunc<A, global::Alea.CUDA.Compilation.Template<Unit>> forBody, IRModuleBuildingContext context)
      {
        this.Body = forBody;
        this.Context = context;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Unit Invoke(A element)
      {
        global::Alea.CUDA.Compilation.Template<Unit> template = this.Body.Invoke(element);
        // The body builds a new template for each element, and that template runs right away, so
        // the IR for an element is emitted before the next element is read.
        return template.compute.Invoke(this.Context);
      }

    }

    /// <summary>
    /// A loop step: for each element it builds a template from Body and runs it, in enumeration
    /// order.
    /// </summary>
    [Serializable]
    internal class ForTemplate<A> : FSharpFunc<IRModuleBuildingContext, Unit>
    {
      /// <summary>
      /// Enumerated only when the template runs, not when it is built. A lazy sequence is therefore
      /// read again on each run, and a change to a mutable collection before the run is seen.
      /// </summary>
      public IEnumerable<A> Elements;

      public FSharpFunc<A, global::Alea.CUDA.Compilation.Template<Unit>> Body;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ForTemplate(IEnumerable<A> elements, FSharpFunc<A, global::Alea.CUDA.Compilation.Template<Unit>> forBody)
      {
        this.Elements = elements;
        this.Body = forBody;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Unit Invoke(IRModuleBuildingContext context)
      {
        // An empty sequence emits nothing and still yields unit. If the body throws, iteration
        // stops and the exception propagates; the steps for the earlier elements have already run
        // against the context.
        SeqModule.Iterate<A>(new global::Alea.CUDA.Compilation.ForEachBodyInvoker<A>(this.Body, context), this.Elements);
        return null;
      }

    }

    /// <summary>
    /// Runs a unit-valued step for its effect on the context, then a second step whose value
    /// becomes the result.
    /// </summary>
    [Serializable]
    internal class CombineTemplate<A> : FSharpFunc<IRModuleBuildingContext, A>
    {
      public global::Alea.CUDA.Compilation.Template<Unit> First;

      public global::Alea.CUDA.Compilation.Template<A> Second;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CombineTemplate(global::Alea.CUDA.Compilation.Template<Unit> partOne, global::Alea.CUDA.Compilation.Template<A> partTwo)
      {
        this.First = partOne;
        this.Second = partTwo;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override A Invoke(IRModuleBuildingContext context)
      {
        // The unit result is discarded. Running First before Second puts First's IR into the
        // context ahead of Second's.
        this.First.compute.Invoke(context);
        return this.Second.compute.Invoke(context);
      }

    }

    /// <summary>
    /// Defers building a template until run time by holding a function from unit to the template.
    /// </summary>
    [Serializable]
    internal class TemplateDelay<A> : FSharpFunc<IRModuleBuildingContext, A>
    {
      public FSharpFunc<Unit, global::Alea.CUDA.Compilation.Template<A>> RestOfComputation;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TemplateDelay(FSharpFunc<Unit, global::Alea.CUDA.Compilation.Template<A>> restOfComputation)
      {
        this.RestOfComputation = restOfComputation;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override A Invoke(IRModuleBuildingContext context)
      {
        // null is the unit argument. A new template is built on every run and then run at once
        // against the context.
        global::Alea.CUDA.Compilation.Template<A> template = this.RestOfComputation.Invoke(null);
        return template.compute.Invoke(context);
      }

    }

    /// <summary>
    /// The closure behind Using: it ties a disposable resource's lifetime to one run of the
    /// continuation's template.
    /// </summary>
    [Serializable]
    internal class TemplateUsing<B, A> : FSharpFunc<IRModuleBuildingContext, B> where A : IDisposable
    {
      public A Resource;

      public FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> Continuation;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TemplateUsing(A x, FSharpFunc<A, global::Alea.CUDA.Compilation.Template<B>> res)
      {
        this.Resource = x;
        this.Continuation = res;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override B Invoke(IRModuleBuildingContext context)
      {
        global::Alea.CUDA.Compilation.Template<B> template;
        B result;
        try
        {
          // Both building and running the continuation's template happen inside the try, so a
          // throw in either still reaches Dispose.
          template = this.Continuation.Invoke(this.Resource);
          result = template.compute.Invoke(context);
        }
        finally
        {
          // The field is copied into a local before Dispose is called. When A is a value type,
          // Dispose therefore acts on the copy and the Resource field itself is not changed.
          A resource = this.Resource;
          resource.Dispose();
        }

        // Reached only when no exception was thrown; otherwise the exception propagates after
        // disposal.
        return result;
      }

    }

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract partial class CustomBuilder : IEquatable<CustomBuilder>, IStructuralEquatable
    {
      /// <summary>
      /// Case number, 0 to 9, fixed by each case's constructor. The Is properties, the equality
      /// checks and hashing all rely on it to tell cases apart.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int tag;

      /// <summary>
      /// Internal, so the case classes defined inside this assembly are the only subclasses.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [DebuggerNonUserCode]
      internal CustomBuilder(int _tag)
      {
        this.tag = _tag;
      }

      /// <summary>
      /// Case 0: pairs a Type with the ICustomTypeBuilder for it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomTypeBuilder(Type item1, ICustomTypeBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomTypeBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 0;
        }

      }

      /// <summary>
      /// Case 1: pairs a Type with the ICustomConstantBuilder for it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomConstantBuilder(Type item1, ICustomConstantBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomConstantBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 1;
        }

      }

      /// <summary>
      /// Case 2: pairs a MethodInfo with the ICustomCallBuilder for it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomCallBuilder(MethodInfo item1, ICustomCallBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomCallBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 2;
        }

      }

      /// <summary>
      /// Case 3: pairs a FieldInfo with the builder for reading that field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomFieldGetBuilder(FieldInfo item1, ICustomFieldGetBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomFieldGetBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 3;
        }

      }

      /// <summary>
      /// Case 4: pairs a FieldInfo with the builder for writing that field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomFieldSetBuilder(FieldInfo item1, ICustomFieldSetBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomFieldSetBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 4;
        }

      }

      /// <summary>
      /// Case 5: pairs a PropertyInfo with the builder for reading that property.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomPropertyGetBuilder(PropertyInfo item1, ICustomPropertyGetBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomPropertyGetBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 5;
        }

      }

      /// <summary>
      /// Case 6: pairs a PropertyInfo with the builder for writing that property.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomPropertySetBuilder(PropertyInfo item1, ICustomPropertySetBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomPropertySetBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 6;
        }

      }

      /// <summary>
      /// Case 7: pairs a ConstructorInfo with the builder for creating that object.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomNewObjectBuilder(ConstructorInfo item1, ICustomNewObjectBuilder item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomNewObjectBuilder
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 7;
        }

      }

      /// <summary>
      /// Case 8: pairs a Type with a marshaler used in the to-unmanaged direction.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomToUnmanagedMarshaler(Type item1, ICustomToUnmanagedMarshaler item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomToUnmanagedMarshaler
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 8;
        }

      }

      /// <summary>
      /// Case 9: pairs a Type with a marshaler used in the from-unmanaged direction.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
      public static global::Alea.CUDA.Compilation.CustomBuilder NewCustomFromUnmanagedMarshaler(Type item1, ICustomFromUnmanagedMarshaler item2)
      {
        return new global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler(item1, item2);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public bool IsCustomFromUnmanagedMarshaler
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.Tag == 9;
        }

      }

      /// <summary>
      /// The number tested by each Is property; it matches the case index in that case's
      /// CompilationMapping attribute.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
      public int Tag
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
        get
        {
          return this.tag;
        }

      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [DebuggerNonUserCode, global::System.Runtime.CompilerServices.SpecialName]
      internal object __DebugDisplay()
      {
        // Formats the value with F#'s %+A structured printing, which the DebuggerDisplay attribute
        // shows in the debugger.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::Alea.CUDA.Compilation.CustomBuilder, string>>(new PrintfFormat<FSharpFunc<global::Alea.CUDA.Compilation.CustomBuilder, string>, Unit, string, string, string>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Hashing is passed with the given comparer to HashCustomBuilder on Compilation, so a change
      /// in how equality treats a case must be matched there.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          return global::Alea.CUDA.Compilation.HashCustomBuilder(comp, this, null);
        }
        else
        {
          return 0;
        }

      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public sealed override int GetHashCode()
      {
        // Uses F#'s generic equality comparer, so the plain hash agrees with the comparer-based
        // overload under default comparison.
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Structural equality with a supplied comparer. A non-CustomBuilder argument gives false,
      /// and values of different cases are unequal without calling the helper.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          global::Alea.CUDA.Compilation.CustomBuilder other = obj as global::Alea.CUDA.Compilation.CustomBuilder;
          if (other != null)
          {
            if (this.tag == other.tag)
            {
              // The helper is called only once the tags match, so it can assume both values are
              // the same case.
              return global::Alea.CUDA.Compilation.EqualCustomBuildersWithComparer(this, other, comp, null);
            }

            return false;
          }
          else
          {
            return false;
          }

        }
        else
        {
          return obj == null;
        }

      }

      /// <summary>
      /// The typed equality path. A null argument gives false; different tags give false; otherwise
      /// the default-comparison helper decides.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool Equals(global::Alea.CUDA.Compilation.CustomBuilder obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.tag == obj.tag)
            {
              return global::Alea.CUDA.Compilation.EqualCustomBuildersDefault(this, obj, null);
            }

            return false;
          }
          else
          {
            return false;
          }

        }
        else
        {
          return obj == null;
        }

      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        // A null or non-CustomBuilder argument gives false; anything else goes to the typed
        // overload, so both overrides follow the same rules.
        global::Alea.CUDA.Compilation.CustomBuilder other = obj as global::Alea.CUDA.Compilation.CustomBuilder;
        if (other != null)
        {
          return this.Equals(other);
        }
        else
        {
          return false;
        }

      }

      /// <summary>
      /// Case 0 of the union, holding the target type and the builder for it.
      /// </summary>
      [Serializable]
      [global::System.Runtime.CompilerServices.SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(CustomTypeProxy))]
      public class CustomTypeBuilder : CustomBuilder
      {
        /// <summary>
        /// The type this case applies to; Item1 exposes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Type targetType;

        /// <summary>
        /// The implementation for targetType; Item2 exposes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly ICustomTypeBuilder builderImpl;

        [DebuggerNonUserCode]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CustomTypeBuilder(Type item1, ICustomTypeBuilder item2)
          : base(0)
        {
          this.targetType = item1;
          this.builderImpl = item2;
        }

        /// <summary>
        /// The first union field, position 0 of case 0 in the mapping attribute.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        public Type Item1
        {
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get
          {
            return this.targetType;
          }

        }

        /// <summary>
        /// The second union field, position 1 of case 0 in the mapping attribute.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 1)]
        public ICustomTypeBuilder Item2
        {
          [DebuggerNonUserCode, global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return this.builderImpl;
          }

        }

      }

    }

  }

}
