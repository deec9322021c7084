/*
 * Wraps the steps of building IR constant values in F# function objects, each keeping the inputs
 * it captures in fields set once by its constructor and only read by its own methods afterwards.
 * One group applies a fixed context, IR type and argument to any ICustomConstantBuilder it is
 * given. Another uses reflection to pull a struct field or an indexed method result out of a .NET
 * object and hands it, with its IR type, to a curried value factory. A chain of adapters turns a
 * value builder plus an IRConstantBuilder into a curried function taking context, then IR type,
 * then object, and ending in TryBuildFromAttributes; ConstantBuildApplier does the same
 * three-argument step through TryBuildFromCustomBuilders. The thunk classes repeat the adapter
 * chain's shape, and ArrayConstantErrorThrower turns a message into an exception where an optional
 * value is expected.
 */
namespace Alea.CUDA {
  public static partial class Builders {
    internal partial class CustomBuildArguments : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Builders.ICustomConstantBuilder, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      /// <summary>
      /// Applies one fixed context, target IR type and argument to whichever ICustomConstantBuilder
      /// it is given, so a single instance can be run against many builders in turn. NoInlining,
      /// here and on every method marked the same way below, stops the JIT from inlining the
      /// method, so it keeps its own frame in stack traces and profiles.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CustomBuildArguments(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType valueType, object argument) {
        // The inputs are stored as given with no null checks, so a null context or type reaches
        // Build unchanged.
        this.Context = context;
        this.TargetType = valueType;
        this.Argument = argument;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Alea.CUDA.Builders.ICustomConstantBuilder builder) {
        // The builder's FSharpOption is returned as is, so Some and None both pass straight back
        // to the caller, and an exception thrown by Build propagates because nothing is caught
        // here.
        return builder.Build(this.Context, this.TargetType, this.Argument);
      }
    }
    /// <summary>
    /// CustomConstantBuildApplier behaves like CustomBuildArguments but keeps its inputs in public
    /// fields, with the IR type stored as ValueType. Serializable puts these closures up for
    /// runtime serialization, which only succeeds when the captured field values are serializable
    /// as well.
    /// </summary>
    [global::System.Serializable]
    internal class CustomConstantBuildApplier : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Builders.ICustomConstantBuilder, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      public global::Alea.CUDA.Contexts.IRModuleBuildingContext Context;
      /// <summary>
      /// Handed to Build in second position as the target IR type.
      /// </summary>
      public global::Alea.CUDA.Constructs.IRType ValueType;
      /// <summary>
      /// Any .NET value or null; Build receives it untyped, as object.
      /// </summary>
      public object Argument;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CustomConstantBuildApplier(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType valueType, object argument) {
        this.Context = context;
        this.ValueType = valueType;
        this.Argument = argument;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Alea.CUDA.Builders.ICustomConstantBuilder builder) {
        // Forwards in the fixed order context, IR type, argument, and returns the builder's option
        // unchanged.
        return builder.Build(this.Context, this.ValueType, this.Argument);
      }
    }
    /// <summary>
    /// Reads one named field of a captured .NET object through reflection and converts it with
    /// ValueFactory. Applying it to each IRStructFieldInfo of a struct gives one IRValue per field.
    /// </summary>
    [global::System.Serializable]
    internal class StructFieldValueReader : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRStructFieldInfo, global::Alea.CUDA.Constructs.IRValue> {
      /// <summary>
      /// Curried factory that takes the field's IR type first and the boxed field value second, and
      /// returns the IRValue.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> ValueFactory;
      /// <summary>
      /// The instance whose fields are read. It must be an instance of TargetType or of a derived
      /// type, otherwise GetValue throws.
      /// </summary>
      public object Target;
      /// <summary>
      /// Field names are looked up on this type, not on Target's runtime type, so the two may
      /// differ as long as Target is assignable to it.
      /// </summary>
      public global::System.Type TargetType;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StructFieldValueReader(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> valueFactory, object target, global::System.Type targetType) {
        this.ValueFactory = valueFactory;
        this.Target = target;
        this.TargetType = targetType;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Alea.CUDA.Constructs.IRValue Invoke(global::Alea.CUDA.Constructs.IRStructFieldInfo field) {
        // The lookup is by exact, case-sensitive name among instance fields, public or not.
        // Private fields declared in base classes of TargetType are not found with these flags.
        // When nothing matches, GetField returns null and the GetValue call on the next line
        // throws a NullReferenceException.
        global::System.Reflection.FieldInfo fieldInfo = this.TargetType.GetField(field.name, global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
        // InvokeFast applies the curried ValueFactory to both arguments at once. It uses the
        // direct two-argument overload when ValueFactory is an optimized closure, and two
        // single-argument Invoke calls otherwise. The IR type comes from the IRStructFieldInfo,
        // not from the .NET field's type. For example, a field named x with fieldType F and value
        // 3 yields ValueFactory(F)(boxed 3).
        return global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, object>.InvokeFast<global::Alea.CUDA.Constructs.IRValue>(this.ValueFactory, field.fieldType, fieldInfo.GetValue(this.Target));
      }
    }
    /// <summary>
    /// Calls a captured method with an integer index and turns its return value into an IRValue of
    /// the captured ReturnType. Applying it to 0, 1, 2 and so on gives one value per position.
    /// </summary>
    [global::System.Serializable]
    internal class MethodArgumentInvoker : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Alea.CUDA.Constructs.IRValue> {
      /// <summary>
      /// Curried converter, applied to ReturnType first and then to the method's result.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> ResultBuilder;
      /// <summary>
      /// Receiver passed to Method.Invoke; reflection ignores it when Method is static.
      /// </summary>
      public object Target;
      /// <summary>
      /// Must have exactly one parameter that a boxed int can bind to, otherwise reflection throws
      /// before the method body runs.
      /// </summary>
      public global::System.Reflection.MethodInfo Method;
      public global::Alea.CUDA.Constructs.IRType ReturnType;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal MethodArgumentInvoker(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> resultBuilder, object target, global::System.Reflection.MethodInfo method, global::Alea.CUDA.Constructs.IRType returnType) {
        this.ResultBuilder = resultBuilder;
        this.Target = target;
        this.Method = method;
        this.ReturnType = returnType;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Alea.CUDA.Constructs.IRValue Invoke(int index) {
        // The index is boxed into a one-element argument array. An exception thrown inside the
        // method arrives wrapped in a TargetInvocationException, and a void method returns null,
        // which is still handed on to ResultBuilder. For example, index 2 calls Method on Target
        // with 2, and the returned obj goes to ResultBuilder(ReturnType)(obj).
        object obj = this.Method.Invoke(this.Target, new object[1]{ index });
        // Uses two single-argument Invoke calls, first with ReturnType and then with the result,
        // rather than InvokeFast as StructFieldValueReader does.
        return this.ResultBuilder.Invoke(this.ReturnType).Invoke(obj);
      }
    }
    /// <summary>
    /// Has the same fields, construction and Invoke as MethodArgumentInvoker: the method is called
    /// with the boxed index, and its result is converted by ResultBuilder for ReturnType.
    /// </summary>
    [global::System.Serializable]
    internal class IndexedMethodInvoker : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Alea.CUDA.Constructs.IRValue> {
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> ResultBuilder;
      public object Target;
      public global::System.Reflection.MethodInfo Method;
      public global::Alea.CUDA.Constructs.IRType ReturnType;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IndexedMethodInvoker(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> resultBuilder, object target, global::System.Reflection.MethodInfo method, global::Alea.CUDA.Constructs.IRType returnType) {
        this.ResultBuilder = resultBuilder;
        this.Target = target;
        this.Method = method;
        this.ReturnType = returnType;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Alea.CUDA.Constructs.IRValue Invoke(int index) {
        // The same argument rules apply here: Method needs one int-compatible parameter, and
        // exceptions from its body come wrapped in TargetInvocationException.
        object obj = this.Method.Invoke(this.Target, new object[1]{ index });
        return this.ResultBuilder.Invoke(this.ReturnType).Invoke(obj);
      }
    }
    /// <summary>
    /// Holds no fields. Its Invoke is typed to return an optional IRValue but never returns, so it
    /// fits wherever a string-to-option function is expected and ends that path with an error.
    /// </summary>
    [global::System.Serializable]
    internal class ArrayConstantErrorThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ArrayConstantErrorThrower() {}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(string message) {
        // Throws a plain System.Exception carrying the message unchanged; with a null message, the
        // exception reports its default text.
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Wraps a function from Type to optional IRValue and forwards each call to it unchanged, so
    /// its results are exactly Resolver's.
    /// </summary>
    [global::System.Serializable]
    internal class TypeResolverClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      /// <summary>
      /// DebuggerBrowsable Never hides this field from debugger variable windows, as it does for
      /// the fields marked the same way below; it has no effect at run time.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Resolver;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeResolverClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> clo2) {
        this.Resolver = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::System.Type type) {
        // The type is passed through as is, so a null Type reaches Resolver.
        return this.Resolver.Invoke(type);
      }
    }
    /// <summary>
    /// Curried resolver that takes an IR type first and a .NET Type second. It applies Resolver to
    /// the IR type and returns the resulting function inside a TypeResolverClosure.
    /// </summary>
    [global::System.Serializable]
    internal class TypeResolverFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Resolver;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeResolverFactory(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> clo1) {
        this.Resolver = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Invoke(global::Alea.CUDA.Constructs.IRType irType) {
        // Resolver is applied once per IR type here, so any work it does at this stage is not
        // repeated when the returned function is later called with several Types.
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> arg21 = this.Resolver.Invoke(irType);
        // The wrapper adds no behaviour, so factory(t)(type) gives the same result as
        // Resolver(t)(type).
        return new global::Alea.CUDA.Builders.TypeResolverClosure(arg21);
      }
    }
    /// <summary>
    /// Three-argument closure built on the FSharp.Core optimized closure base. Callers that hold
    /// the context, IR type and value together can call Invoke(context, irType, value) directly,
    /// while single-argument application goes through the base class's partial application.
    /// </summary>
    [global::System.Serializable]
    internal class ConstantBuildInvoker : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Alea.CUDA.Constructs.IRType, object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      /// <summary>
      /// Value builder captured at construction and passed, untouched, as the first argument of
      /// every TryBuildFromAttributes call.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> ValueBuilder;
      /// <summary>
      /// Does the actual building; this closure holds no other state.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.IRConstantBuilder ConstantBuilder;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ConstantBuildInvoker(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> valueBuilder, global::Alea.CUDA.Builders.IRConstantBuilder constantBuilder) {
        this.ValueBuilder = valueBuilder;
        this.ConstantBuilder = constantBuilder;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType irType, object value) {
        // The argument order differs from Invoke's: the captured ValueBuilder goes first, then
        // context, IR type and value. The returned option, None included, is passed back
        // unchanged.
        return this.ConstantBuilder.TryBuildFromAttributes(this.ValueBuilder, context, irType, value);
      }
    }
    /// <summary>
    /// Narrows a function that takes object to one that takes the generic type c; when c is a value
    /// type, the argument is boxed on the way through.
    /// </summary>
    [global::System.Serializable]
    internal class ObjectArgAdapter<c> : global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ObjectArgAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> clo3) {
        this.Inner = clo3;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(c arg30) {
        return this.Inner.Invoke(arg30);
      }
    }
    /// <summary>
    /// Middle link of the adapter chain. Applied to an IR type b, it gets the object-taking
    /// function from Inner and retypes it to take c.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedTypeAdapter<b, c> : global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> where b : global::Alea.CUDA.Constructs.IRType {
      /// <summary>
      /// Inner takes the base IRType; the constraint on b guarantees that every b can be passed to
      /// it.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedTypeAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> clo2) {
        this.Inner = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Invoke(b arg20) {
        // Inner is applied once per IR type; the ObjectArgAdapter that wraps the result changes
        // only the argument's static type.
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> arg21 = this.Inner.Invoke(arg20);
        return new global::Alea.CUDA.Builders.ObjectArgAdapter<c>(arg21);
      }
    }
    /// <summary>
    /// Outer link of the chain. Given a context of type a, it applies Inner and wraps the result in
    /// a CurriedTypeAdapter, so a full application with ctx, t and v runs Inner(ctx), then (t),
    /// then (v). When Inner is a ConstantBuildInvoker, this ends in
    /// TryBuildFromAttributes(ValueBuilder, ctx, t, v).
    /// </summary>
    [global::System.Serializable]
    internal class ContextCurryAdapter<a, b, c> : global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> where a : global::Alea.CUDA.Contexts.IRModuleBuildingContext where b : global::Alea.CUDA.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ContextCurryAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> clo1) {
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Invoke(a arg10) {
        // The constraint on a lets arg10 be passed where an IRModuleBuildingContext is required.
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> arg11 = this.Inner.Invoke(arg10);
        return new global::Alea.CUDA.Builders.CurriedTypeAdapter<b, c>(arg11);
      }
    }
    /// <summary>
    /// Given a value builder, produces the curried context, IR type, object to option function. It
    /// pairs the value builder with ConstantBuilder in a ConstantBuildInvoker and wraps that in a
    /// ContextCurryAdapter to fit the generic parameters a, b and c.
    /// </summary>
    [global::System.Serializable]
    internal class ConstantBuilderPartial<a, b, c> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>>, global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> where a : global::Alea.CUDA.Contexts.IRModuleBuildingContext where b : global::Alea.CUDA.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.IRConstantBuilder ConstantBuilder;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ConstantBuilderPartial(global::Alea.CUDA.Builders.IRConstantBuilder constantBuilder) {
        this.ConstantBuilder = constantBuilder;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> arg00) {
        // A new invoker is made on each call, so each value builder passed in gets its own
        // closure, while ConstantBuilder is shared by all of them.
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> arg01 = new global::Alea.CUDA.Builders.ConstantBuildInvoker(arg00, this.ConstantBuilder);
        return new global::Alea.CUDA.Builders.ContextCurryAdapter<a, b, c>(arg01);
      }
    }
    /// <summary>
    /// Has the same fields and three-argument shape as ConstantBuildInvoker, but the work is done
    /// by TryBuildFromCustomBuilders.
    /// </summary>
    [global::System.Serializable]
    internal class ConstantBuildApplier : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Alea.CUDA.Constructs.IRType, object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> ValueBuilder;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.IRConstantBuilder ConstantBuilder;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ConstantBuildApplier(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>> valueBuilder, global::Alea.CUDA.Builders.IRConstantBuilder constantBuilder) {
        this.ValueBuilder = valueBuilder;
        this.ConstantBuilder = constantBuilder;
      }
      /// <summary>
      /// The captured ValueBuilder goes first, followed by context, IR type and value, and the
      /// option result comes back as is.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType irType, object value) {
        // This stage tries the registered custom builders. It has the same shape as
        // ConstantBuildInvoker, so the two can be chained one after the other, with ArrayConstantErrorThrower
        // used once both return None.
        return this.ConstantBuilder.TryBuildFromCustomBuilders(this.ValueBuilder, context, irType, value);
      }
    }
    /// <summary>
    /// Forwards like ObjectArgAdapter: the argument of type c is handed to Inner as object, boxed
    /// if c is a value type.
    /// </summary>
    [global::System.Serializable]
    internal class ObjectArgThunk<c> : global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ObjectArgThunk(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> clo3) {
        this.Inner = clo3;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(c arg30) {
        return this.Inner.Invoke(arg30);
      }
    }
    /// <summary>
    /// Works like CurriedTypeAdapter: applies Inner to the IR type once and wraps the result in an
    /// ObjectArgThunk.
    /// </summary>
    [global::System.Serializable]
    internal class TypeArgThunk<b, c> : global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> where b : global::Alea.CUDA.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TypeArgThunk(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> clo2) {
        this.Inner = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Invoke(b arg20) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> arg21 = this.Inner.Invoke(arg20);
        return new global::Alea.CUDA.Builders.ObjectArgThunk<c>(arg21);
      }
    }
    /// <summary>
    /// Works like ContextCurryAdapter, producing a TypeArgThunk and then an ObjectArgThunk, so for
    /// a context, IR type and value the result is Inner(ctx)(t)(v).
    /// </summary>
    [global::System.Serializable]
    internal class ContextArgThunk<a, b, c> : global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> where a : global::Alea.CUDA.Contexts.IRModuleBuildingContext where b : global::Alea.CUDA.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ContextArgThunk(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> clo1) {
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Invoke(a arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> arg11 = this.Inner.Invoke(arg10);
        return new global::Alea.CUDA.Builders.TypeArgThunk<b, c>(arg11);
      }
    }
    [global::System.Serializable]
    internal partial class ConstantBuilderCurry<a, b, c> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Alea.CUDA.Constructs.IRValue>>, global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<c, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> where a : global::Alea.CUDA.Contexts.IRModuleBuildingContext where b : global::Alea.CUDA.Constructs.IRType {
      /// <summary>
      /// The IRConstantBuilder given to the constructor, and the only state this closure carries.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.CUDA.Builders.IRConstantBuilder ConstantBuilder;
      /// <summary>
      /// Nothing is checked here, so a null builder only shows up when something later uses
      /// ConstantBuilder.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ConstantBuilderCurry(global::Alea.CUDA.Builders.IRConstantBuilder constantBuilder) {
        this.ConstantBuilder = constantBuilder;
      }
    }
  }
}
