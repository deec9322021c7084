/*
 * Lowers a field write, and reads through a property, into IR values by trying ordered sources of
 * custom builders. For a field set, `CreateFieldSetChain` builds a list of four handler closures,
 * each bound to this builder. `BuildFieldSet` and `TryBuildFieldSet` walk that list with `TryPick`
 * and stop at the first handler that returns Some. When every handler declines, `BuildFieldSet`
 * prints diagnostics and ends through `FieldSetFailure`, while `TryBuildFieldSet` just returns
 * None. `IRPropertyGetBuilder` guards its entry points with counters compared against thresholds
 * read from embedded data, and it can find custom getters on the target object, on the property's
 * attributes or on its reflected type.
 */
#pragma warning disable 55, 57, 58, 62, 1104, 1105, 3218
namespace Alea
{
  public static partial class Builders { 
    public sealed partial class IRFieldSetBuilder : global::Alea.Builders.OverloadableBuilder<global::System.Reflection.FieldInfo,global::Alea.Builders.ICustomFieldSetBuilder> {
      #pragma warning disable 1204
      /// <summary>
      /// Writes the diagnostics for a field write that no handler accepted to Console.Out, then
      /// builds the failure message from the field. T is generic so the call can end any builder,
      /// whatever its return type; the result is whatever FieldSetFailure yields for that text.
      /// </summary>
      internal T ReportFailedFieldSet<T>(global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.FieldInfo info, global::Alea.Constructs.IRValue irValue) {
             // Each format text is fetched from the pool by index, and the `PrintfFormat` type
             // arguments fix what that text must accept; `Unit` here means this first line takes
             // no arguments and is written as it stands.
             global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit> loggedmessageformat = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>(global::Licensing.StringPool.ReadString(73916));;
       global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.Unit>(global::System.Console.Out, loggedmessageformat);
       // The target is printed as the whole option, so a None target goes through the same format
       // as a present one and does not need its own branch.
       global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit> objectformat = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>(global::Licensing.StringPool.ReadString(73961));
       // `PrintFormatLineToTextWriter` returns a curried printer, and the line is only written
       // once `Invoke` supplies the argument; each later pair of statements follows the same
       // pattern.
       global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>,global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, objectformat).Invoke(irObject);
       global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit> fieldformat = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit, global::System.Reflection.FieldInfo>(global::Licensing.StringPool.ReadString(73532));
       global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo,global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, fieldformat).Invoke(info);
       global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit> typeformat = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit, global::System.Type>(global::Licensing.StringPool.ReadString(73549));
       // `ReflectedType` is the type the `FieldInfo` was obtained through, which can differ from
       // the type that declares the field, so the log shows the lookup type.
       global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type,global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, typeformat).Invoke(info.ReflectedType);
       global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit> valueformat = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue,global::Microsoft.FSharp.Core.Unit>,global::System.IO.TextWriter,global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit, global::Alea.Constructs.IRValue>(global::Licensing.StringPool.ReadString(73986));
       global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue,global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, valueformat).Invoke(irValue);
       // `PrintFormatToStringThen` formats the pooled text with the field into a string, then
       // passes that string to `FieldSetFailure<T>`, and its result becomes the return value; this
       // step writes nothing to the console.
       return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T,global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo,T>>(new global::Alea.Builders.FieldSetFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo,T>,global::Microsoft.FSharp.Core.Unit,string,T, global::System.Reflection.FieldInfo>(global::Licensing.StringPool.ReadString(74009))).Invoke(info);
      }
      #pragma warning restore 1204
      /// <summary>
      /// Returns a new list on every call, holding `FieldSetCurriedClosure`,
      /// `FieldSetCurriedClosureTwo`, `FieldSetExprClosure` and `FieldSetExprContextClosure` in
      /// that order, each capturing this builder. Every element takes the expression builder and
      /// yields a curried function of context, optional target, field and value that returns an
      /// optional IR value. Because callers use `TryPick`, this order decides which handler wins
      /// when more than one could accept the same write, so reordering the `Cons` calls changes
      /// behaviour.
      /// </summary>
      internal global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>> CreateFieldSetChain<TField,TValue>() where TField : global::System.Reflection.FieldInfo where TValue : global::Alea.Constructs.IRValue {
            return global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>>.Cons(new global::Alea.Builders.FieldSetCurriedClosure<TField,TValue>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>>.Cons(new global::Alea.Builders.FieldSetCurriedClosureTwo<TField,TValue>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>>.Cons(new global::Alea.Builders.FieldSetExprClosure<TField,TValue>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>>.Cons(new global::Alea.Builders.FieldSetExprContextClosure<TField,TValue>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>>.Empty))));
          }
      internal global::Alea.Constructs.IRValue BuildFieldSet(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> buildExpr, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.FieldInfo info, global::Alea.Constructs.IRValue irValue) {
          // Runs the activation check on the builder held in the `@this` cell before any handler
          // is tried, so no handler runs when that check does not pass.
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).CheckActivation();
          // `TryPick` applies `FieldSetPhaseInvoker`, which carries all five inputs, to each
          // closure in list order and returns the first Some; it yields None only when all four
          // closures decline.
          global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> picked = global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>, global::Alea.Constructs.IRValue>(new global::Alea.Builders.FieldSetPhaseInvoker(buildExpr, ctx, irObject, info, irValue), this.CreateFieldSetChain<global::System.Reflection.FieldInfo,global::Alea.Constructs.IRValue>());
          // At runtime F# represents None as null, so this test is the "no handler accepted the
          // write" case, which is handed to the failure path with the original inputs for logging.
          if (picked == null) { return ReportFailedFieldSet<global::Alea.Constructs.IRValue>(ctx, irObject, info, irValue); }
          return picked.Value;
      }
      /// <summary>
      /// Does the same walk over the same chain, but uses `FieldSetPhaseRunner` and returns None
      /// instead of reporting. This lets a caller try other ways to lower the write without a
      /// console dump or a failure.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryBuildFieldSet(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> buildExpr, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.FieldInfo info, global::Alea.Constructs.IRValue irValue) {
          // Uses the same activation check as `BuildFieldSet`, so the non-failing entry point is
          // guarded in the same way.
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).CheckActivation();
          return global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>, global::Alea.Constructs.IRValue>(new global::Alea.Builders.FieldSetPhaseRunner(buildExpr, ctx, irObject, info, irValue), this.CreateFieldSetChain<global::System.Reflection.FieldInfo,global::Alea.Constructs.IRValue>());
      }
    }
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [global::Microsoft.FSharp.Core.SealedAttribute()]
    public sealed partial class IRPropertyGetBuilder : global::Alea.Builders.OverloadableBuilder<global::System.Reflection.PropertyInfo,global::Alea.Builders.ICustomPropertyGetBuilder> {
      /// <summary>
      /// A reference cell that points at this instance; the constructor fills it before anything
      /// else runs.
      /// </summary>
      internal readonly Microsoft.FSharp.Core.FSharpRef<global::Alea.Builders.IRPropertyGetBuilder> @this;

      internal IRPropertyGetBuilder()
      {
          // The cell is filled before `initState` is raised, so by the time the guards in `Build`
          // and `TryBuild` can pass, the self reference is already set.
          this.@this = new Microsoft.FSharp.Core.FSharpRef<global::Alea.Builders.IRPropertyGetBuilder>(this);
          // Construction is over. Build and TryBuild compare this field with a threshold from the
          // embedded data and refuse calls while it is below.
          this.initState = 1;
      }
      /// <summary>
      /// `Instance` returns `Value` from this lazy only after its static state check has passed;
      /// nothing in this class assigns the lazy itself.
      /// </summary>
      internal static global::System.Lazy<global::Alea.Builders.IRPropertyGetBuilder> instanceLazy;
      /// <summary>
      /// The static constructor reads an integer from embedded data at a fixed offset and stores it
      /// in `BuilderBootstrap.Version`, which makes that value available once the type is first
      /// used.
      /// </summary>
      static IRPropertyGetBuilder() {
              global::Licensing.BuilderBootstrap.Version = global::Licensing.EmbeddedData.ReadInt32(116731);
              var version = global::Licensing.BuilderBootstrap.Version;
            }
      /// <summary>
      /// `CompareExchange(ref x, 0, 0)` serves as an atomic read: it only writes when `x` is
      /// already 0, and then it writes 0, so the stored value never changes. For example, if
      /// `staticInitState` is 0 and the threshold is above it, `FailStaticInit` runs instead of
      /// returning the lazy instance.
      /// </summary>
      public static global::Alea.Builders.IRPropertyGetBuilder Instance { get {
              if (global::System.Threading.Interlocked.CompareExchange(ref staticInitState, 0, 0) < global::Licensing.EmbeddedData.ReadInt32(116691)) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit(); } else { }
              return instanceLazy.Value; } }
      /// <summary>
      /// The static counter compared by `Instance`; it is only read in this class.
      /// </summary>
      internal static int staticInitState;
      /// <summary>
      /// The per-instance counter compared by `Build` and `TryBuild`; the constructor raises it to
      /// 1 as its last step.
      /// </summary>
      internal int initState;
      /// <summary>
      /// Reads `initState` atomically, calls `FailInit` when it is below the embedded threshold,
      /// and otherwise delegates the whole build to `BuildValue` with its arguments unchanged.
      /// </summary>
      public global::Alea.Constructs.IRValue Build(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> a, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams) {
              if (global::System.Threading.Interlocked.CompareExchange(ref this.initState, 0, 0) < global::Licensing.EmbeddedData.ReadInt32(116695)) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
              return BuildValue(a, ctx, irObject, info, irParams);
            }
      /// <summary>
      /// Uses the same guard as `Build` but with its own threshold offset, then returns whatever
      /// `TryBuildFromBuilders` yields, which may be None.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryBuild(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> a, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams) {
              if (global::System.Threading.Interlocked.CompareExchange(ref this.initState, 0, 0) < global::Licensing.EmbeddedData.ReadInt32(116699)) { Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
              return this.TryBuildFromBuilders(a, ctx, irObject, info, irParams);
            }
      /// <summary>
      /// Succeeds only when there is a target, the target reports `HasObject`, and the CLR object
      /// behind it implements `ICustomPropertyGetBuilder`. In that case the object itself builds
      /// the read from the context, target, property and parameters, and `buildExpr` is not passed
      /// on. In every other case, including a None target, it returns None.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryBuildCustomProperty(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> buildExpr, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams) {
        if (irObject != null) {
        // The null test above rules out None, so `.Value` is safe here; `HasObject` is checked
        // next because not every IR value carries a CLR object.
        var objectOption = irObject; if (objectOption.Value.HasObject) {
      var objectValue = objectOption.Value;
        var clrObject = objectValue.Properties3.Object;
      var customBuilder = clrObject as global::Alea.Builders.ICustomPropertyGetBuilder;
        // The `as` cast gives null for objects that do not implement the interface, which is
        // treated as "no custom getter" rather than as an error.
        if (customBuilder != null) { var builder = customBuilder; return builder.Build(ctx, irObject, info, irParams);} else {
         return null;}}
      else { 
      return null;}}
      else {return null;}
      }
      /// <summary>
      /// Looks first at attributes on the property itself and then at attributes on its reflected
      /// type, each filtered to `ICustomPropertyGetBuilder`; whether inherited attributes are
      /// included comes from embedded flags, each nonzero meaning true. Within each array,
      /// `TryPick` keeps the first attribute whose invocation returns Some. A property-level result
      /// always wins, because `??` only evaluates the type-level search when the first result is
      /// None, which is null at runtime.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryBuildFromAttributes(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> buildExpr, global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams) {
            // The two searches use different closures, `CustomPropertyGetInvoker` and
            // `CustomPropertyGetRunner`, both built from the same context, target, property and
            // parameters; `buildExpr` is not passed to either.
            return global::Microsoft.FSharp.Collections.ArrayModule.TryPick<global::System.Object, global::Alea.Constructs.IRValue>(new global::Alea.Builders.CustomPropertyGetInvoker(ctx, irObject, info, irParams), info.GetCustomAttributes(typeof(global::Alea.Builders.ICustomPropertyGetBuilder), global::Licensing.EmbeddedData.ReadInt32(116703) != 0))
              ?? global::Microsoft.FSharp.Collections.ArrayModule.TryPick<global::System.Object, global::Alea.Constructs.IRValue>(new global::Alea.Builders.CustomPropertyGetRunner(ctx, irObject, info, irParams), info.ReflectedType.GetCustomAttributes(typeof(global::Alea.Builders.ICustomPropertyGetBuilder), global::Licensing.EmbeddedData.ReadInt32(116707) != 0));
      }
    }
  }
}
