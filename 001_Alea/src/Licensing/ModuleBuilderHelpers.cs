/*
 * Supports the compile step that turns template computations into IR modules and the loop that
 * builds PTX modules from them. The type initializer creates lazy singletons and the Compiler
 * defaults, and it records each finished stage in a volatile init field. CompileTemplate reads
 * that field before it touches the Compiler state. CompileTemplateWithFallback runs a template
 * against an IRModuleBuildingContext and returns either a success holding the module and its
 * warnings, or a failure whose message ends with the context's source-location trail. A mailbox
 * loop takes link requests one at a time and replies to each. The many small closure classes
 * supply the template combinators, symbol factories, builder registration, printf continuations
 * and a lazy sequence of link-job lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Alea;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Quotations;
using Console = System.Console;
using Type = System.Type;
namespace Licensing {
/// <summary>
/// Holds the type initializer and the shared helpers. The closure classes nested below call back
/// into it: the mailbox classes call MailboxLoop, and the template classes feed CompileTemplate.
/// </summary>
internal static class ModuleBuilderHelpers {
/// <summary>
/// Created once in the type initializer and readonly afterwards, so every user of this field shares
/// one TemplateBuilder for the life of the process.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly TemplateBuilder sharedTemplateBuilder;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static int initState;
/// <summary>
/// The order of steps matters here. Each Volatile.Write stores a stage value only after the field
/// it covers has been assigned. CompileTemplate calls FailStaticInit if Compiler.initState is still
/// below its threshold, so moving an assignment after its stage write would let a reader pass the
/// check and then see an unset field.
/// </summary>
static ModuleBuilderHelpers() {
// Only the lazy wrapper is created here. PTXModuleBuilderFactory runs the PTXModuleBuilder
// constructor on first access, not during type initialization.
PTXModuleBuilder.InstanceLazy = LazyExtensions.Create<PTXModuleBuilder>(new PTXModuleBuilderFactory());
Volatile.Write(ref PTXModuleBuilder.InitCheck, EmbeddedData.ReadInt32(49139));
sharedTemplateBuilder = new TemplateBuilder();
// Same lazy pattern as above: BuilderRegistryFactory builds the registry on first access.
BuilderRegistry.LazyInstance = LazyExtensions.Create<BuilderRegistry>(new BuilderRegistryFactory());
Volatile.Write(ref BuilderRegistry.InitStage, EmbeddedData.ReadInt32(49143));
Compiler.sharedState = new object();
Volatile.Write(ref Compiler.initState, EmbeddedData.ReadInt32(49147));
// Starts with no transform (a null option). CompileTemplate then passes the bitcode through
// unchanged until some other code assigns a function here.
Compiler.bitCodeTransform = null;
Volatile.Write(ref Compiler.initState, EmbeddedData.ReadInt32(49151));
// Compiler.compileSettings holds a single key/value pair: a pooled key string and this call
// builder. The builder forwards every call to CIRCallInstructionBuilder.BuildCall.
Alea.Builders.ICustomCallBuilder callBuilder = new CustomCallBuilderImpl();
Compiler.compileSettings = ListModule.OfSeq<Tuple<string, object>>(new Tuple<string, object>[] {new Tuple<string, object>(StringPool.ReadString(3255), callBuilder)
});
Volatile.Write(ref Compiler.initState, EmbeddedData.ReadInt32(49155));
// The JIT level is read once, during type initialization. Changing Settings later does not change
// Compiler.defaultOptions.
string level = Alea.Settings.Instance.JITCompile.Level;
AddressSize bitness;
CompileOptions options;
// The static string.Equals returns false for a null level, so an unset level falls through to the
// plain optimized config. The two pooled level names select the diagnostic or the profiling
// variant. All three branches start from the optimized config for the current process bitness.
if (string.Equals(level, StringPool.ReadString(45797))) {
bitness = PlatformUtil.Instance.processBitness;
options = CompileOptions.CreateOptimizedConfig(bitness).ToDiagnosticConfig();
}
else if (string.Equals(level, StringPool.ReadString(45818))) {
bitness = PlatformUtil.Instance.processBitness;
options = CompileOptions.CreateOptimizedConfig(bitness).ToProfilingConfig();
}
else {
options = CompileOptions.CreateOptimizedConfig(PlatformUtil.Instance.processBitness);
}
  // Assigned before the final stage write that follows, so a reader that sees that stage also sees
  // these options.
  Compiler.defaultOptions = options;
Volatile.Write(ref Compiler.initState, EmbeddedData.ReadInt32(49159));
}
/// <summary>
/// Returns a delayed async, so nothing runs until the mailbox starts it. Each turn ReceiveThenLoop
/// waits for one request, ReplyAndLoop builds and replies, and then MailboxLoop is called again
/// with iteration advanced by a stored step. Requests are therefore handled one at a time, in the
/// order they arrive.
/// </summary>
internal static FSharpAsync<T> MailboxLoop<T>(Alea.PTXModuleBuilder builder, FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox, int iteration) {
// The builder is passed twice, once as the loop owner and once as the builder that runs
// BuildModule, so both fields of the closures refer to the same object.
Alea.PTXModuleBuilder self = builder;
return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<T>(new ReceiveThenLoop<T>(builder, inbox, iteration, self));
}
/// <summary>
/// Structural hash for the CustomBuilder union. Each case starts from its own stored seed and folds
/// in item2 (the custom builder) and then item1 (the reflected type or member). Each fold adds the
/// component's hash to left- and right-shifted copies of the running hash, plus a stored constant.
/// The caller's comparer is used for each component, which keeps this hash in step with
/// CustomBuilderEqualsWithComparer, which compares the same two fields with the same comparer. The
/// Unit argument is not read.
/// </summary>
internal static int GetCustomBuilderHash(IEqualityComparer comparer, Alea.CustomBuilder builder, Microsoft.FSharp.Core.Unit unused) {
// Overwritten by the seed in each branch before it is used. This value never reaches the result.
int hash = EmbeddedData.ReadInt32(48835);
switch (builder.Tag) {
case 0:
// An unrecognised tag shares case 0, so it is cast to CustomTypeBuilder. That cast throws
// InvalidCastException unless the value really is that case.
default: {
Alea.CustomBuilder.CustomTypeBuilder typeCase = (Alea.CustomBuilder.CustomTypeBuilder)builder;
hash = EmbeddedData.ReadInt32(48839);
// item2 is hashed before item1. Swapping these two steps changes every hash value, because each
// step shifts the running result of the step before.
hash = EmbeddedData.ReadInt32(48843) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomTypeBuilder>(comparer, typeCase.item2) + ((hash << EmbeddedData.ReadInt32(48847)) + (hash >> EmbeddedData.ReadInt32(48851))));
hash = EmbeddedData.ReadInt32(48855) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Type>(comparer, typeCase.item1) + ((hash << EmbeddedData.ReadInt32(48859)) + (hash >> EmbeddedData.ReadInt32(48863))));
return hash;
}
case 1: {
Alea.CustomBuilder.CustomConstantBuilder constantCase = (Alea.CustomBuilder.CustomConstantBuilder)builder;
hash = EmbeddedData.ReadInt32(48867);
hash = EmbeddedData.ReadInt32(48871) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomConstantBuilder>(comparer, constantCase.item2) + ((hash << EmbeddedData.ReadInt32(48875)) + (hash >> EmbeddedData.ReadInt32(48879))));
hash = EmbeddedData.ReadInt32(48883) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Type>(comparer, constantCase.item1) + ((hash << EmbeddedData.ReadInt32(48887)) + (hash >> EmbeddedData.ReadInt32(48891))));
return hash;
}
case 2: {
Alea.CustomBuilder.CustomCallBuilder callCase = (Alea.CustomBuilder.CustomCallBuilder)builder;
hash = EmbeddedData.ReadInt32(48895);
hash = EmbeddedData.ReadInt32(48899) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomCallBuilder>(comparer, callCase.item2) + ((hash << EmbeddedData.ReadInt32(48903)) + (hash >> EmbeddedData.ReadInt32(48907))));
hash = EmbeddedData.ReadInt32(48911) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<MethodInfo>(comparer, callCase.item1) + ((hash << EmbeddedData.ReadInt32(48915)) + (hash >> EmbeddedData.ReadInt32(48919))));
return hash;
}
case 3: {
Alea.CustomBuilder.CustomFieldGetBuilder fieldGetCase = (Alea.CustomBuilder.CustomFieldGetBuilder)builder;
hash = EmbeddedData.ReadInt32(48923);
hash = EmbeddedData.ReadInt32(48927) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomFieldGetBuilder>(comparer, fieldGetCase.item2) + ((hash << EmbeddedData.ReadInt32(48931)) + (hash >> EmbeddedData.ReadInt32(48935))));
hash = EmbeddedData.ReadInt32(48939) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FieldInfo>(comparer, fieldGetCase.item1) + ((hash << EmbeddedData.ReadInt32(48943)) + (hash >> EmbeddedData.ReadInt32(48947))));
return hash;
}
case 4: {
Alea.CustomBuilder.CustomFieldSetBuilder fieldSetCase = (Alea.CustomBuilder.CustomFieldSetBuilder)builder;
hash = EmbeddedData.ReadInt32(48951);
hash = EmbeddedData.ReadInt32(48955) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomFieldSetBuilder>(comparer, fieldSetCase.item2) + ((hash << EmbeddedData.ReadInt32(48959)) + (hash >> EmbeddedData.ReadInt32(48963))));
hash = EmbeddedData.ReadInt32(48967) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FieldInfo>(comparer, fieldSetCase.item1) + ((hash << EmbeddedData.ReadInt32(48971)) + (hash >> EmbeddedData.ReadInt32(48975))));
return hash;
}
case 5: {
Alea.CustomBuilder.CustomPropertyGetBuilder propertyGetCase = (Alea.CustomBuilder.CustomPropertyGetBuilder)builder;
hash = EmbeddedData.ReadInt32(48979);
hash = EmbeddedData.ReadInt32(48983) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomPropertyGetBuilder>(comparer, propertyGetCase.item2) + ((hash << EmbeddedData.ReadInt32(48987)) + (hash >> EmbeddedData.ReadInt32(48991))));
hash = EmbeddedData.ReadInt32(48995) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<PropertyInfo>(comparer, propertyGetCase.item1) + ((hash << EmbeddedData.ReadInt32(48999)) + (hash >> EmbeddedData.ReadInt32(49003))));
return hash;
}
case 6: {
Alea.CustomBuilder.CustomPropertySetBuilder propertySetCase = (Alea.CustomBuilder.CustomPropertySetBuilder)builder;
hash = EmbeddedData.ReadInt32(49007);
hash = EmbeddedData.ReadInt32(49011) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomPropertySetBuilder>(comparer, propertySetCase.item2) + ((hash << EmbeddedData.ReadInt32(49015)) + (hash >> EmbeddedData.ReadInt32(49019))));
hash = EmbeddedData.ReadInt32(49023) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<PropertyInfo>(comparer, propertySetCase.item1) + ((hash << EmbeddedData.ReadInt32(49027)) + (hash >> EmbeddedData.ReadInt32(49031))));
return hash;
}
case 7: {
Alea.CustomBuilder.CustomNewObjectBuilder newObjectCase = (Alea.CustomBuilder.CustomNewObjectBuilder)builder;
hash = EmbeddedData.ReadInt32(49035);
hash = EmbeddedData.ReadInt32(49039) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Builders.ICustomNewObjectBuilder>(comparer, newObjectCase.item2) + ((hash << EmbeddedData.ReadInt32(49043)) + (hash >> EmbeddedData.ReadInt32(49047))));
hash = EmbeddedData.ReadInt32(49051) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ConstructorInfo>(comparer, newObjectCase.item1) + ((hash << EmbeddedData.ReadInt32(49055)) + (hash >> EmbeddedData.ReadInt32(49059))));
return hash;
}
}
}
/// <summary>
/// Assumes both values are the same union case: other is cast to builder's case type, so a
/// different case throws InvalidCastException. Callers need to compare tags first. item1 is
/// compared first, and only when it matches is the result the equality of item2. Otherwise the
/// method returns a stored flag without looking at item2.
/// </summary>
internal static bool CustomBuilderEqualsWithComparer(Alea.CustomBuilder builder, Alea.CustomBuilder other, IEqualityComparer comparer, Microsoft.FSharp.Core.Unit unused) {
switch (builder.Tag) {
case 0:
default: {
Alea.CustomBuilder.CustomTypeBuilder left = (Alea.CustomBuilder.CustomTypeBuilder)builder;
Alea.CustomBuilder.CustomTypeBuilder right = (Alea.CustomBuilder.CustomTypeBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Type>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomTypeBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49063) != 0;
}
case 1: {
Alea.CustomBuilder.CustomConstantBuilder left = (Alea.CustomBuilder.CustomConstantBuilder)builder;
Alea.CustomBuilder.CustomConstantBuilder right = (Alea.CustomBuilder.CustomConstantBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Type>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomConstantBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49067) != 0;
}
case 2: {
Alea.CustomBuilder.CustomCallBuilder left = (Alea.CustomBuilder.CustomCallBuilder)builder;
Alea.CustomBuilder.CustomCallBuilder right = (Alea.CustomBuilder.CustomCallBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<MethodInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomCallBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49071) != 0;
}
case 3: {
Alea.CustomBuilder.CustomFieldGetBuilder left = (Alea.CustomBuilder.CustomFieldGetBuilder)builder;
Alea.CustomBuilder.CustomFieldGetBuilder right = (Alea.CustomBuilder.CustomFieldGetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FieldInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomFieldGetBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49075) != 0;
}
case 4: {
Alea.CustomBuilder.CustomFieldSetBuilder left = (Alea.CustomBuilder.CustomFieldSetBuilder)builder;
Alea.CustomBuilder.CustomFieldSetBuilder right = (Alea.CustomBuilder.CustomFieldSetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FieldInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomFieldSetBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49079) != 0;
}
case 5: {
Alea.CustomBuilder.CustomPropertyGetBuilder left = (Alea.CustomBuilder.CustomPropertyGetBuilder)builder;
Alea.CustomBuilder.CustomPropertyGetBuilder right = (Alea.CustomBuilder.CustomPropertyGetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<PropertyInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomPropertyGetBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49083) != 0;
}
case 6: {
Alea.CustomBuilder.CustomPropertySetBuilder left = (Alea.CustomBuilder.CustomPropertySetBuilder)builder;
Alea.CustomBuilder.CustomPropertySetBuilder right = (Alea.CustomBuilder.CustomPropertySetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<PropertyInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomPropertySetBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49087) != 0;
}
case 7: {
Alea.CustomBuilder.CustomNewObjectBuilder left = (Alea.CustomBuilder.CustomNewObjectBuilder)builder;
Alea.CustomBuilder.CustomNewObjectBuilder right = (Alea.CustomBuilder.CustomNewObjectBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ConstructorInfo>(comparer, left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Builders.ICustomNewObjectBuilder>(comparer, left.item2, right.item2);
return EmbeddedData.ReadInt32(49091) != 0;
}
}
}
/// <summary>
/// Same case-by-case shape as CustomBuilderEqualsWithComparer. It uses F#'s equivalence-relation
/// generic equality instead of a caller-supplied comparer, and it likewise expects other to be the
/// same case as builder.
/// </summary>
internal static bool CustomBuilderEquals(Alea.CustomBuilder builder, Alea.CustomBuilder other, Microsoft.FSharp.Core.Unit unused) {
switch (builder.Tag) {
case 0:
default: {
Alea.CustomBuilder.CustomTypeBuilder left = (Alea.CustomBuilder.CustomTypeBuilder)builder;
Alea.CustomBuilder.CustomTypeBuilder right = (Alea.CustomBuilder.CustomTypeBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Type>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomTypeBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49095) != 0;
}
case 1: {
Alea.CustomBuilder.CustomConstantBuilder left = (Alea.CustomBuilder.CustomConstantBuilder)builder;
Alea.CustomBuilder.CustomConstantBuilder right = (Alea.CustomBuilder.CustomConstantBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Type>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomConstantBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49099) != 0;
}
case 2: {
Alea.CustomBuilder.CustomCallBuilder left = (Alea.CustomBuilder.CustomCallBuilder)builder;
Alea.CustomBuilder.CustomCallBuilder right = (Alea.CustomBuilder.CustomCallBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<MethodInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomCallBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49103) != 0;
}
case 3: {
Alea.CustomBuilder.CustomFieldGetBuilder left = (Alea.CustomBuilder.CustomFieldGetBuilder)builder;
Alea.CustomBuilder.CustomFieldGetBuilder right = (Alea.CustomBuilder.CustomFieldGetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FieldInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomFieldGetBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49107) != 0;
}
case 4: {
Alea.CustomBuilder.CustomFieldSetBuilder left = (Alea.CustomBuilder.CustomFieldSetBuilder)builder;
Alea.CustomBuilder.CustomFieldSetBuilder right = (Alea.CustomBuilder.CustomFieldSetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FieldInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomFieldSetBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49111) != 0;
}
case 5: {
Alea.CustomBuilder.CustomPropertyGetBuilder left = (Alea.CustomBuilder.CustomPropertyGetBuilder)builder;
Alea.CustomBuilder.CustomPropertyGetBuilder right = (Alea.CustomBuilder.CustomPropertyGetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<PropertyInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomPropertyGetBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49115) != 0;
}
case 6: {
Alea.CustomBuilder.CustomPropertySetBuilder left = (Alea.CustomBuilder.CustomPropertySetBuilder)builder;
Alea.CustomBuilder.CustomPropertySetBuilder right = (Alea.CustomBuilder.CustomPropertySetBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<PropertyInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomPropertySetBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49119) != 0;
}
case 7: {
Alea.CustomBuilder.CustomNewObjectBuilder left = (Alea.CustomBuilder.CustomNewObjectBuilder)builder;
Alea.CustomBuilder.CustomNewObjectBuilder right = (Alea.CustomBuilder.CustomNewObjectBuilder)other;
if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ConstructorInfo>(left.item1, right.item1)) return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Builders.ICustomNewObjectBuilder>(left.item2, right.item2);
return EmbeddedData.ReadInt32(49123) != 0;
}
}
}
/// <summary>
/// The pooled format takes two curried arguments, the location and then the warning.
/// WrapCompileWarningLocation wraps each partial application, and InvokeFast supplies both
/// arguments in one call. The formatted text is appended as one line; the returned builder is
/// discarded because AppendLine mutates target in place.
/// </summary>
internal static void AppendWarning(StringBuilder builder, SourceLocation location, CompileWarning warning) {
StringBuilder target = builder;
StringBuilder appended;
FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>>>(new PassThroughName(), new PrintfFormat<FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<SourceLocation, CompileWarning>>(StringPool.ReadString(45575)));
appended = target.AppendLine(FSharpFunc<SourceLocation, CompileWarning>.InvokeFast<string>(new WrapCompileWarningLocation(format), location, warning));
}
/// <summary>
/// Runs the template against the context and packages the result as an IRModule. It does not catch
/// errors, so CompileTemplateWithFallback is the entry point that turns exceptions into failures.
/// The Unit argument is not read.
/// </summary>
internal static CompileResult<T> CompileTemplate<T>(Alea.Template<T> template, FSharpOption<byte[]> bitcodeOverride, Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.Unit unused) {
Alea.TargetGPU[] targets;
if (bitcodeOverride == null) {
  targets = context.CompileOptions.TargetGPUsValue;
}
Alea.CompileOptions options = context.CompileOptions;
// This must run before Bitcode, ModuleInfo and CompileWarnings are read below, because running the
// template's build function is what fills them in.
T result = template.BuildFunction.Invoke(context);
byte[] bitcode = context.Bitcode;
// Stops with FailStaticInit if the type initializer has not yet recorded its Compiler stages,
// rather than reading a bitCodeTransform or defaultOptions that has not been set.
if (Volatile.Read(ref Compiler.initState) < EmbeddedData.ReadInt32(49127)) {
  LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
}

byte[] transformed;
FSharpOption<object> transformOption = Compiler.bitCodeTransform;
FSharpOption<object> someTransform;
object transform;
FSharpFunc<byte[], byte[]> fsharpTransform;
FSharpFunc<byte[], byte[]> fsharpTransformValue;
Func<byte[], byte[]> funcTransform;
Func<byte[], byte[]> funcTransformValue;
byte[] output;
// The transform is held as an untyped option. A null option leaves the bitcode unchanged. An F#
// function or a Func<byte[], byte[]> is applied to it. Any other object stored there also leaves
// the bytes unchanged rather than raising an error.
if (transformOption != null) {
    someTransform = transformOption;
    transform = someTransform.Value;
    fsharpTransform = transform as FSharpFunc<byte[], byte[]>;
    if (fsharpTransform != null) {
      fsharpTransformValue = fsharpTransform;
      output = fsharpTransformValue.Invoke(bitcode);
    }
    else {
      funcTransform = transform as Func<byte[], byte[]>;
      if (funcTransform != null) {
        funcTransformValue = funcTransform;
        output = funcTransformValue.Invoke(bitcode);
      }
      else {
        output = bitcode;
      }

    }

} else {
    output = bitcode;
}
transformed = output;
// Read again after the build, so the module records the compile options as they stand once the
// template has run.
options = context.CompileOptions;
// ToArray takes a snapshot, so warnings the context gathers later do not change this result.
Tuple<SourceLocation, CompileWarning>[] warnings = context.CompileWarnings.ToArray();
Events events = Events.Instance;
// Handlers receive the transformed bytes, the same array that the module stores and that SaveIR
// writes.
events.irCodeEvent.Trigger(transformed);
ModuleInfo moduleInfo = context.ModuleInfo;
IRModule<T> module = new IRModule<T>(moduleInfo, options, transformed, result);
if (Settings.Instance.Diagnostics.DumpIR) {
  module.Dump();
}
// The file name comes from the string pool and does not vary per call, so each compile with SaveIR
// on overwrites the previous file.
if (Settings.Instance.Diagnostics.SaveIR) {
  File.WriteAllBytes(StringPool.ReadString(45608), transformed);
}
// The success result carries the warnings array even when it is empty.
return CompileResult<T>.NewSuccess(module, warnings);
}
/// <summary>
/// Runs the message through a pooled one-argument format and appends the result as a line. The
/// trace lines of a failure go through here so that they share one layout.
/// </summary>
internal static void AppendMessageLine(StringBuilder builder, string message) {
StringBuilder appended = builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new IdentityFormatPath(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(45627))).Invoke(message));
}
/// <summary>
/// Wraps CompileTemplate so that any exception becomes a Failure result instead of propagating. The
/// failure's message is rebuilt from the non-empty lines of the original message, followed by the
/// context's source-location trail.
/// </summary>
internal static CompileResult<T> CompileTemplateWithFallback<T>(Alea.Template<T> template, FSharpOption<byte[]> bitcodeOverride, Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.Unit unused) {
CompileResult<T> result;
try {
result = CompileTemplate<T>(template, bitcodeOverride, context, null);
} catch (Exception ex) {
// Objects thrown that are not Exception arrive wrapped in RuntimeWrappedException and are
// unwrapped here. The cast on the next line throws InvalidCastException if the wrapped object is
// not an Exception.
object wrapped = ex is RuntimeWrappedException ? ((RuntimeWrappedException)ex).WrappedException : ex;
Exception cause = (Exception)wrapped;
// Captured before the location stack below is drained, so the failure records the location as it
// stood when the exception escaped.
SourceLocation location = context.CurrentSourceLocation;
Exception failure;
// The message is split with a pooled pattern, and only the pieces LineIsNonEmpty accepts (longer
// than its stored threshold) are kept.
string[] lines = ArrayModule.Filter(new LineIsNonEmpty(), Regex.Split(cause.Message, StringPool.ReadString(21602)));
StringBuilder message = new StringBuilder();
int index;
string line;
StringBuilder appended;
// If no line survives, a pooled placeholder line is written, so the message always has a body
// before any trace.
switch (lines.Length) {
case 0:
  appended = message.AppendLine(StringPool.ReadString(45638));
  break;
default:
  index = EmbeddedData.ReadInt32(49131);
  // Both the starting index and the step come from stored values. The loop copies the selected
  // lines in their original order.
  for (; index < lines.Length; index = index + EmbeddedData.ReadInt32(49135)) {
  line = lines[index];
  appended = message.AppendLine(line);
  }
  break;
}
Stack<SourceLocation> locations = context.SourceLocationStack;
SourceLocation popped;
SourceLocation.Description description;
SourceLocation.Quotation quotation;
QuotationSourceLocation quoted;
FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> locationFormat;
PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> dumpFormat;
// With an empty stack, no trace header or trace lines are added.
switch (locations.Count) {
case 0:
  break;
default:
  appended = message.AppendLine(StringPool.ReadString(45683));
  // Stack is last-in first-out, so the most recently pushed location is printed first. Popping
  // also empties the context's stack. Locations that KernelSymbolBuilder or FunctionSymbolBuilder
  // pushed and did not pop because they threw end up in this trace.
  while (locations.Count != 0) {
  popped = locations.Pop();
  SourceLocation current = popped;
  // A Description contributes its text through a pooled one-argument format. A Quotation
  // contributes its file and span. Any other SourceLocation case gets fixed pooled text.
  if (current is SourceLocation.Description) {
    description = (SourceLocation.Description)popped;
    line = description.item;
    AppendMessageLine(message, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new IdentityFormatMessage(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(45749))).Invoke(line));
  }
  else if (current is SourceLocation.Quotation) {
    quotation = (SourceLocation.Quotation)popped;
    quoted = quotation.item;
    StringBuilder target = message;
    // The format takes five curried arguments: file, start line, start column, finish line and
    // finish column. WrapFormatCurried adapts each partial application so that InvokeFast can pass
    // all five at once.
    locationFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>>(new PassThroughFormatPath(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, int, int, int, int>>(StringPool.ReadString(45760)));
    AppendMessageLine(target, FSharpFunc<string, int>.InvokeFast<int, int, int, string>(new WrapFormatCurried(locationFormat), quoted.sourceFile, quoted.startLine, quoted.startColumn, quoted.finishLine, quoted.finishColumn));
  }
  else {
    AppendMessageLine(message, StringPool.ReadString(45728));
  }
  }
  break;
}
line = message.ToString();
Exception created;
// With Diagnostics.InnerException on, the original exception stays reachable as InnerException.
// Otherwise only its text survives, in the rebuilt message.
if (Settings.Instance.Diagnostics.InnerException) {
created = new Exception(line, cause);
}
else {
created = new Exception(line);
}
failure = created;
// With Diagnostics.DumpError on, the rebuilt message is also printed to Console.Out, whatever the
// caller then does with the failure.
if (Settings.Instance.Diagnostics.DumpError) {
dumpFormat = new PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string>(StringPool.ReadString(13494));
PrintfModule.PrintFormatLineToTextWriter(Console.Out, dumpFormat).Invoke(failure.Message);
}
// Pairs the location captured before the trace was drained with the rebuilt exception.
result = CompileResult<T>.NewFailure(location, failure);
}
return result;
}
[Serializable]
internal class ReplyAndLoop<TResult> : FSharpFunc<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>, FSharpAsync<TResult>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder @this;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox;
public int iteration;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder this0;
internal ReplyAndLoop(Alea.PTXModuleBuilder builder, FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox, int iteration, Alea.PTXModuleBuilder owner) {
this.@this = builder;
this.inbox = inbox;
this.iteration = iteration;
this.this0 = owner;
}
public override FSharpAsync<TResult> Invoke(Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>> request) {
FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult> replyChannel = request.Item3;
FSharpList<Alea.IRModule> modules = request.Item1;
Alea.LinkOptions linkOptions = request.Item2;
// The reply goes out before the next Receive is set up, so a caller waiting on the channel is
// released as soon as its result exists. If BuildModule throws, no reply is sent and the exception
// leaves this async body, so no further Receive is issued.
replyChannel.Reply(this0.BuildModule(modules, linkOptions));
// The returned async becomes the rest of this turn, so the loop continues by chaining asyncs. The
// iteration count grows by a stored step each turn.
return ModuleBuilderHelpers.MailboxLoop<TResult>(@this, inbox, iteration + EmbeddedData.ReadInt32(49163));
}

}
/// <summary>
/// First step of each loop turn. It binds the mailbox's next message to a new ReplyAndLoop that
/// carries the same builder, mailbox and iteration.
/// </summary>
[Serializable]
internal class ReceiveThenLoop<TResult> : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<TResult>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder @this;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox;
public int iteration;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder this0;
internal ReceiveThenLoop(Alea.PTXModuleBuilder builder, FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox, int iteration, Alea.PTXModuleBuilder owner) {
this.@this = builder;
this.inbox = inbox;
this.iteration = iteration;
this.this0 = owner;
}
public override FSharpAsync<TResult> Invoke(Microsoft.FSharp.Core.Unit unitVar) {
// Receive with a null option waits without a timeout until a request is posted.
return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>, TResult>(inbox.Receive(null), new ReplyAndLoop<TResult>(@this, inbox, iteration, this0));
}

}
/// <summary>
/// Mailbox body: it starts MailboxLoop with a stored initial iteration for the processor it is
/// given.
/// </summary>
[Serializable]
internal class StartMailboxLoop : FSharpFunc<FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>>, FSharpAsync<Microsoft.FSharp.Core.Unit>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder @this;
internal StartMailboxLoop(Alea.PTXModuleBuilder builder) {
this.@this = builder;
}
public override FSharpAsync<Microsoft.FSharp.Core.Unit> Invoke(FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> inbox) {
return ModuleBuilderHelpers.MailboxLoop<Microsoft.FSharp.Core.Unit>(@this, inbox, EmbeddedData.ReadInt32(49167));
}

}
/// <summary>
/// Creates and starts the processor in one call. No cancellation token is supplied.
/// </summary>
[Serializable]
internal class StartMailboxProcessor : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder @this;
internal StartMailboxProcessor(Alea.PTXModuleBuilder builder) {
this.@this = builder;
}
public override FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> Invoke(Microsoft.FSharp.Core.Unit unitVar) {
FSharpFunc<FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>>, FSharpAsync<Microsoft.FSharp.Core.Unit>> body = new StartMailboxLoop(@this);
return FSharpMailboxProcessor<Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>>.Start(body, null);
}

}
/// <summary>
/// Factory given to the lazy PTXModuleBuilder instance in the type initializer. It creates a new
/// builder on each call; the lazy wrapper ensures it is called at most once.
/// </summary>
[Serializable]
internal class PTXModuleBuilderFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, PTXModuleBuilder> {
internal PTXModuleBuilderFactory() {
}
public override PTXModuleBuilder Invoke(Microsoft.FSharp.Core.Unit unitVar) {
return new PTXModuleBuilder();
}

}
/// <summary>
/// Captures the modules and the link options. When given a reply channel, it builds the request in
/// the slot order ReplyAndLoop reads: modules in Item1, options in Item2, channel in Item3.
/// </summary>
[Serializable]
internal class MakeRequestTuple : FSharpFunc<FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>, Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>> {
public FSharpList<Alea.IRModule> irms;
public Alea.LinkOptions options;
internal MakeRequestTuple(FSharpList<Alea.IRModule> irms, Alea.LinkOptions options) {
this.irms = irms;
this.options = options;
}
public override Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>> Invoke(FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult> replyChannel) {
return new Tuple<FSharpList<Alea.IRModule>, Alea.LinkOptions, FSharpAsyncReplyChannel<Alea.PTXModuleBuildingResult>>(irms, options, replyChannel);
}

}
/// <summary>
/// Predicate that keeps only the modules whose moduleInfo.gps flag is set. SelectGpsModules below
/// does the same test.
/// </summary>
[Serializable]
internal class FilterGpsModules : FSharpFunc<Alea.IRModule, bool> {
internal FilterGpsModules() {
}
public override bool Invoke(Alea.IRModule irm) {
return irm.moduleInfo.gps;
}

}
/// <summary>
/// Per-module action: it passes the module's bitcode together with the captured program handle to
/// the builder's c2cf8986711a4f66cbc9ffe2a50f303c4 method. It returns a null Unit so it can be used
/// with an F# iterate.
/// </summary>
[Serializable]
internal class LoadBitcodeIntoProgram : FSharpFunc<Alea.IRModule, Microsoft.FSharp.Core.Unit> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.PTXModuleBuilder @this;
public nint program;
internal LoadBitcodeIntoProgram(Alea.PTXModuleBuilder builder, nint program) {
this.@this = builder;
this.program = program;
}
public override Microsoft.FSharp.Core.Unit Invoke(Alea.IRModule irm) {
this.@this.c2cf8986711a4f66cbc9ffe2a50f303c4(this.program, irm.bitcode, null);
return null;
}

}
/// <summary>
/// Path.GetTempFileName creates a zero-byte file with a unique name, and the module's bitcode is
/// then written over it. The returned path belongs to the caller, and DeleteFileSafe is the
/// matching cleanup. GetTempFileName throws IOException when the temp directory has no unique names
/// left.
/// </summary>
[Serializable]
internal class WriteBitcodeToTempFile : FSharpFunc<Alea.IRModule, string> {
internal WriteBitcodeToTempFile() {
}
public override string Invoke(Alea.IRModule irm) {
string path = Path.GetTempFileName();
File.WriteAllBytes(path, irm.bitcode);
return path;
}

}
[Serializable]
internal class SelectGpsModules : FSharpFunc<Alea.IRModule, bool> {
internal SelectGpsModules() {
}
public override bool Invoke(Alea.IRModule irm) {
return irm.moduleInfo.gps;
}

}
/// <summary>
/// Printf continuation: it returns the formatted string unchanged. Each format call site uses its
/// own class of this kind (OutPathFormatter, IrCountFormatter and the others below), and each
/// behaves the same way.
/// </summary>
[Serializable]
internal class DlPathFormatter : FSharpFunc<string, string> {
internal DlPathFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class OutPathFormatter : FSharpFunc<string, string> {
internal OutPathFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class IrCountFormatter : FSharpFunc<string, string> {
internal IrCountFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class IrNameFormatter : FSharpFunc<string, string> {
internal IrNameFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class OptionCountFormatter : FSharpFunc<string, string> {
internal OptionCountFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class OptionFormatter : FSharpFunc<string, string> {
internal OptionFormatter() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
/// <summary>
/// Lazy sequence of lines describing a link job: the dl path, the output path, the count of IR file
/// names followed by each name, and the count of option strings followed by each option. Each line
/// is built with a pooled format. The first four fields are the inputs; the rest hold progress
/// between calls.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[SpecialName][CompilationMapping(SourceConstructFlags.Closure)]
internal sealed class OptionStringSequence : GeneratedSequenceBase<string> {
public Alea.LinkOptions options;
public string dlpath;
public string outpath;
/// <summary>
/// irname and option hold the element being yielded. options0 holds options.OptionStrings from the
/// end of the name loop until the option loop finishes.
/// </summary>
public string[] irnames;
public string irname;
public string[] options0;
public string option;
/// <summary>
/// Both enumerators belong to this sequence. Each is disposed when its loop ends, or by Close if
/// enumeration stops early.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public IEnumerator<string> @enum;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public IEnumerator<string> enum0;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public int state;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public string current;
public OptionStringSequence(Alea.LinkOptions options, string dlpath, string outpath, string[] irnames, string irname, string[] options0, string option, IEnumerator<string> irnameEnumerator, IEnumerator<string> optionEnumerator, int state, string current) {
this.options = options;
this.dlpath = dlpath;
this.outpath = outpath;
this.irnames = irnames;
this.irname = irname;
this.options0 = options0;
this.option = option;
this.@enum = irnameEnumerator;
this.enum0 = optionEnumerator;
this.state = state;
this.current = current;
}
/// <summary>
/// The switch works on state minus a stored base. Each branch that yields sets state so that the
/// next call resumes at the following step, sets current, and returns a stored code. FinishSequence
/// clears current and returns a different stored code.
/// </summary>
public override int GenerateNext(ref IEnumerable<string> next) {
switch (this.state - EmbeddedData.ReadInt32(49171)) {
case 0:
  this.state = EmbeddedData.ReadInt32(49183);
  this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new OutPathFormatter(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(13489))).Invoke(this.outpath);
  return EmbeddedData.ReadInt32(49187);
case 1:
  this.state = EmbeddedData.ReadInt32(49191);
  this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IrCountFormatter(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(1456))).Invoke(this.irnames.Length);
  return EmbeddedData.ReadInt32(49195);
case 2:
  // The name enumerator is created only when enumeration reaches this step. Later calls resume the
  // loop through YieldNextIrName.
  this.@enum = ((IEnumerable<string>)this.irnames).GetEnumerator();
  this.state = EmbeddedData.ReadInt32(49199);
  return this.YieldNextIrName();
case 3:
  return this.FinishIrNames();
case 4:
  // The previous name is cleared before advancing, so irname never refers to a name already
  // yielded.
  this.irname = null;
  return this.YieldNextIrName();
case 5:
  this.enum0 = ((IEnumerable<string>)this.options0).GetEnumerator();
  this.state = EmbeddedData.ReadInt32(49223);
  return this.YieldNextOption();
case 6:
  return this.FinishOptions();
case 7:
  this.option = null;
  return this.YieldNextOption();
case 8:
  return this.FinishSequence();
default:
  // The default branch formats the dl path with the same pooled one-argument format used for the
  // other path and name lines.
  this.state = EmbeddedData.ReadInt32(49175);
  this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new DlPathFormatter(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(13489))).Invoke(this.dlpath);
  return EmbeddedData.ReadInt32(49179);
}
}
/// <summary>
/// When the names run out, FinishIrNames runs in the same call, so the option count follows the
/// last name. An empty irnames goes straight to the option count.
/// </summary>
private int YieldNextIrName() {
if (!this.@enum.MoveNext()) return this.FinishIrNames();
this.irname = this.@enum.Current;
this.state = EmbeddedData.ReadInt32(49203);
this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new IrNameFormatter(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(13489))).Invoke(this.irname);
return EmbeddedData.ReadInt32(49207);
}
/// <summary>
/// Disposes the name enumerator and clears it before the option step starts. options.OptionStrings
/// is read here, once all names have been yielded, and not when the sequence is created.
/// </summary>
private int FinishIrNames() {
this.state = EmbeddedData.ReadInt32(49211);
LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<string>>(this.@enum);
this.@enum = null;
this.options0 = this.options.OptionStrings;
this.state = EmbeddedData.ReadInt32(49215);
// Yields the option count with the same pooled integer format used for the name count, so the two
// count lines share one layout.
this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new OptionCountFormatter(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(1456))).Invoke(this.options0.Length);
return EmbeddedData.ReadInt32(49219);
}
/// <summary>
/// Mirrors YieldNextIrName for options. When the options run out it moves on to FinishOptions in
/// the same call, so an empty option array ends the sequence right after its count.
/// </summary>
private int YieldNextOption() {
if (!this.enum0.MoveNext()) return this.FinishOptions();
this.option = this.enum0.Current;
this.state = EmbeddedData.ReadInt32(49227);
this.current = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new OptionFormatter(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(13489))).Invoke(this.option);
return EmbeddedData.ReadInt32(49231);
}
/// <summary>
/// Disposes and clears the option enumerator and releases options0 before ending the sequence.
/// </summary>
private int FinishOptions() {
this.state = EmbeddedData.ReadInt32(49235);
LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<string>>(this.enum0);
this.enum0 = null;
this.options0 = null;
this.state = EmbeddedData.ReadInt32(49239);
return this.FinishSequence();
}
private int FinishSequence() {
this.current = null;
return EmbeddedData.ReadInt32(49243);
}
/// <summary>
/// Called when enumeration stops early. It loops until state reaches a stored final value and
/// disposes the enumerator that the current state has open. An exception from a dispose is recorded
/// instead of stopping the cleanup, and only the last one recorded is rethrown once the loop ends.
/// </summary>
public override void Close() {
Exception error = null;
while (this.state - EmbeddedData.ReadInt32(49247) != 0) {
try {
switch (this.state) {
case 4:
case 5:
  this.state = EmbeddedData.ReadInt32(49255);
  LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<string>>(this.@enum);
  break;
case 0:
case 1:
case 2:
case 3:
case 6:
case 9:
  break;
default:
  this.state = EmbeddedData.ReadInt32(49251);
  LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<string>>(this.enum0);
  break;
}
this.state = EmbeddedData.ReadInt32(49259);
this.current = null;
} catch (Exception ex) {
object wrapped = ex is RuntimeWrappedException ? ((RuntimeWrappedException)ex).WrappedException : ex;
error = (Exception)wrapped;
}
}
if (error != null) throw error;
}
/// <summary>
/// Tells GeneratedSequenceBase, per state, whether Close has work to do. Each state maps to its own
/// stored flag.
/// </summary>
public override bool CheckClose {
get {
switch (this.state) {
case 0:
case 9:
 return EmbeddedData.ReadInt32(49295) != 0;
case 1:
 return EmbeddedData.ReadInt32(49291) != 0;
case 2:
 return EmbeddedData.ReadInt32(49287) != 0;
case 3:
 return EmbeddedData.ReadInt32(49283) != 0;
case 4:
 return EmbeddedData.ReadInt32(49279) != 0;
case 5:
 return EmbeddedData.ReadInt32(49275) != 0;
case 6:
 return EmbeddedData.ReadInt32(49271) != 0;
case 7:
 return EmbeddedData.ReadInt32(49267) != 0;
default:
 return EmbeddedData.ReadInt32(49263) != 0;
}
}
}
public override string LastGenerated {
[DebuggerNonUserCode] get {
return this.current;
}
}
/// <summary>
/// Returns a new instance with the same inputs, null per-iteration fields and a stored start state.
/// Each enumeration of the sequence therefore runs independently of the others.
/// </summary>
[DebuggerNonUserCode] public override IEnumerator<string> GetFreshEnumerator() {
return new OptionStringSequence(this.options, this.dlpath, this.outpath, this.irnames, null, null, null, null, null, EmbeddedData.ReadInt32(49299), null);
}

}
/// <summary>
/// Error callback that returns nothing useful: its PTXModuleBuildingResult return type only lets it
/// fit where a result is expected. It throws a plain Exception carrying the message.
/// </summary>
[Serializable]
internal class ThrowingErrorHandler : FSharpFunc<string, Alea.PTXModuleBuildingResult> {
internal ThrowingErrorHandler() {
}
public override Alea.PTXModuleBuildingResult Invoke(string message) {
throw new Exception(message);
}

}
/// <summary>
/// Deletes one file and swallows any exception from the delete, so cleanup of temporary IR files
/// cannot replace the outcome of the build with an I/O error. File.Delete does not throw when the
/// file is already gone.
/// </summary>
[Serializable]
internal class DeleteFileSafe : FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
internal DeleteFileSafe() {
}
public override Microsoft.FSharp.Core.Unit Invoke(string irname) {
Microsoft.FSharp.Core.Unit result;
try {
File.Delete(irname);
result = null;
}
catch (Exception ex) {
  object wrapped = ex is RuntimeWrappedException ? ((RuntimeWrappedException)ex).WrappedException : ex;
Exception error = (Exception)wrapped;
result = null;
}
return result;
}

}
/// <summary>
/// Maps a template: it runs the source template's build function on the context and passes the
/// value to selector. Both run in the same Invoke.
/// </summary>
[Serializable]
internal class SelectTemplateResult<R, T> : FSharpFunc<Alea.IRModuleBuildingContext, R> {
public Alea.Template<T> @this;
public Func<T, R> selector;
internal SelectTemplateResult(Alea.Template<T> template, Func<T, R> selector) {
this.@this = template;
this.selector = selector;
}
public override R Invoke(Alea.IRModuleBuildingContext ctx) {
return this.selector.Invoke(this.@this.BuildFunction.Invoke(ctx));
}

}
/// <summary>
/// Runs the outer template, uses its value to choose an inner template, runs that on the same
/// context, and combines the outer and inner values. The outer template runs before the inner one,
/// so the inner one sees whatever the outer one wrote into the context.
/// </summary>
[Serializable]
internal class SelectManyTemplate<R, T, V> : FSharpFunc<Alea.IRModuleBuildingContext, R> {
public Alea.Template<T> @this;
public Func<T, Alea.Template<V>> valueSelector;
public Func<T, V, R> resultSelector;
internal SelectManyTemplate(Alea.Template<T> template, Func<T, Alea.Template<V>> valueSelector, Func<T, V, R> resultSelector) {
this.@this = template;
this.valueSelector = valueSelector;
this.resultSelector = resultSelector;
}
public override R Invoke(Alea.IRModuleBuildingContext ctx) {
T value = this.@this.BuildFunction.Invoke(ctx);
Func<T, V, R> selector = this.resultSelector;
T selected = value;
Alea.Template<V> inner = this.valueSelector.Invoke(value);
return selector.Invoke(selected, inner.BuildFunction.Invoke(ctx));
}

}
/// <summary>
/// Bind for templates. The first template runs on the context, and its value picks the template
/// whose result is returned. Both use the same context, so their effects happen in that order.
/// </summary>
[Serializable]
internal class BindTemplate<B, A> : FSharpFunc<Alea.IRModuleBuildingContext, B> {
public Alea.Template<A> first;
public FSharpFunc<A, Alea.Template<B>> res;
internal BindTemplate(Alea.Template<A> first, FSharpFunc<A, Alea.Template<B>> res) {
this.first = first;
this.res = res;
}
public override B Invoke(Alea.IRModuleBuildingContext context) {
A value = this.first.BuildFunction.Invoke(context);
Alea.Template<B> next = this.res.Invoke(value);
return next.BuildFunction.Invoke(context);
}

}
[Serializable]
internal class ReturnTemplate<A> : FSharpFunc<Alea.IRModuleBuildingContext, A> {
public A x;
internal ReturnTemplate(A x) {
this.x = x;
}
/// <summary>
/// Monadic return: the value as it is, whatever the context.
/// </summary>
public override A Invoke(Alea.IRModuleBuildingContext context) {
return this.x;
}

}
/// <summary>
/// Empty template: it produces Unit and leaves the context unchanged.
/// </summary>
[Serializable]
internal class ZeroTemplate : FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.Unit> {
internal ZeroTemplate() {
}
public override Microsoft.FSharp.Core.Unit Invoke(Alea.IRModuleBuildingContext context) {
return null;
}

}
/// <summary>
/// Loop body for ForEachTemplate. Each element picks a Unit template, which then runs on the
/// captured context.
/// </summary>
[Serializable]
internal class ForEachBody<A> : FSharpFunc<A, Microsoft.FSharp.Core.Unit> {
public FSharpFunc<A, Alea.Template<Microsoft.FSharp.Core.Unit>> forBody;
public Alea.IRModuleBuildingContext context;
internal ForEachBody(FSharpFunc<A, Alea.Template<Microsoft.FSharp.Core.Unit>> forBody, Alea.IRModuleBuildingContext context) {
this.forBody = forBody;
this.context = context;
}
public override Microsoft.FSharp.Core.Unit Invoke(A element) {
Alea.Template<Microsoft.FSharp.Core.Unit> body = forBody.Invoke(element);
return body.BuildFunction.Invoke(this.context);
}

}
/// <summary>
/// Iterates elements again on every Invoke, so a lazy sequence is enumerated once per run. Each
/// element's template finishes before the next element's starts.
/// </summary>
[Serializable]
internal class ForEachTemplate<A> : FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.Unit> {
public IEnumerable<A> elements;
public FSharpFunc<A, Alea.Template<Microsoft.FSharp.Core.Unit>> forBody;
internal ForEachTemplate(IEnumerable<A> elements, FSharpFunc<A, Alea.Template<Microsoft.FSharp.Core.Unit>> forBody) {
this.elements = elements;
this.forBody = forBody;
}
public override Microsoft.FSharp.Core.Unit Invoke(Alea.IRModuleBuildingContext context) {
SeqModule.Iterate(new ForEachBody<A>(forBody, context), elements);
return null;
}

}
/// <summary>
/// Runs partOne only for its effects on the context, then returns partTwo's value. Swapping the two
/// calls changes what partTwo sees in the context.
/// </summary>
[Serializable]
internal class SequenceTemplate<A> : FSharpFunc<Alea.IRModuleBuildingContext, A> {
public Alea.Template<Microsoft.FSharp.Core.Unit> partOne;
public Alea.Template<A> partTwo;
internal SequenceTemplate(Alea.Template<Microsoft.FSharp.Core.Unit> partOne, Alea.Template<A> partTwo) {
this.partOne = partOne;
this.partTwo = partTwo;
}
public override A Invoke(Alea.IRModuleBuildingContext context) {
this.partOne.BuildFunction.Invoke(context);
return this.partTwo.BuildFunction.Invoke(context);
}

}
/// <summary>
/// restOfComputation is called on every Invoke, so the template it returns is built at run time and
/// afresh for each run, not when the template is defined.
/// </summary>
[Serializable]
internal class DelayTemplate<A> : FSharpFunc<Alea.IRModuleBuildingContext, A> {
public FSharpFunc<Microsoft.FSharp.Core.Unit, Alea.Template<A>> restOfComputation;
internal DelayTemplate(FSharpFunc<Microsoft.FSharp.Core.Unit, Alea.Template<A>> restOfComputation) {
this.restOfComputation = restOfComputation;
}
public override A Invoke(Alea.IRModuleBuildingContext context) {
Alea.Template<A> delayed = restOfComputation.Invoke(null);
return delayed.BuildFunction.Invoke(context);
}

}
/// <summary>
/// The resource is captured when the template is built. The body template gets it, runs on the
/// context, and the finally disposes it afterwards, even when the body throws. Each Invoke disposes
/// the same captured object.
/// </summary>
[Serializable]
internal class UsingTemplate<B, A> : FSharpFunc<Alea.IRModuleBuildingContext, B>
 where A: IDisposable {
public A resource;
public FSharpFunc<A, Alea.Template<B>> res;
internal UsingTemplate(A resource, FSharpFunc<A, Alea.Template<B>> res) {
this.resource = resource;
this.res = res;
}
public override B Invoke(Alea.IRModuleBuildingContext context) {
B result;
try {
Alea.Template<B> body = this.res.Invoke(this.resource);
result = body.BuildFunction.Invoke(context);
} finally {
  A disposable = this.resource;
disposable.Dispose();
}
return result;
}

}
/// <summary>
/// Factory given to the lazy BuilderRegistry instance in the type initializer.
/// </summary>
[Serializable]
internal class BuilderRegistryFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, BuilderRegistry> {
internal BuilderRegistryFactory() {
}
public override BuilderRegistry Invoke(Microsoft.FSharp.Core.Unit unitVar) {
return new BuilderRegistry();
}

}
/// <summary>
/// Adapter for iterating (type, builder) pairs. It registers each pair into the registry passed to
/// its constructor, not the shared Instance that RegisterCustomBuilder uses.
/// </summary>
[Serializable]
internal class RegisterTypeBuilder : FSharpFunc<Tuple<Type, Alea.Builders.ICustomTypeBuilder>, Microsoft.FSharp.Core.Unit> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.Builders.IRTypeBuilder objectArg;
internal RegisterTypeBuilder(Alea.Builders.IRTypeBuilder objectArg) {
this.objectArg = objectArg;
}
public override Microsoft.FSharp.Core.Unit Invoke(Tuple<Type, Alea.Builders.ICustomTypeBuilder> tupledArg) {
Type type = tupledArg.Item1;
Alea.Builders.ICustomTypeBuilder builder = tupledArg.Item2;
this.objectArg.Register(type, builder);
return null;
}

}
/// <summary>
/// Same adapter shape as RegisterTypeBuilder, for constant builders keyed by type.
/// </summary>
[Serializable]
internal class RegisterConstantBuilder : FSharpFunc<Tuple<Type, Alea.Builders.ICustomConstantBuilder>, Microsoft.FSharp.Core.Unit> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.Builders.IRConstantBuilder objectArg;
internal RegisterConstantBuilder(Alea.Builders.IRConstantBuilder objectArg) {
this.objectArg = objectArg;
}
public override Microsoft.FSharp.Core.Unit Invoke(Tuple<Type, Alea.Builders.ICustomConstantBuilder> tupledArg) {
Type type = tupledArg.Item1;
Alea.Builders.ICustomConstantBuilder builder = tupledArg.Item2;
this.objectArg.Register(type, builder);
return null;
}

}
/// <summary>
/// Same adapter shape, for call builders keyed by MethodInfo.
/// </summary>
[Serializable]
internal class RegisterCallBuilder : FSharpFunc<Tuple<MethodInfo, Alea.Builders.ICustomCallBuilder>, Microsoft.FSharp.Core.Unit> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.Builders.IRCallBuilder objectArg;
internal RegisterCallBuilder(Alea.Builders.IRCallBuilder objectArg) {
this.objectArg = objectArg;
}
public override Microsoft.FSharp.Core.Unit Invoke(Tuple<MethodInfo, Alea.Builders.ICustomCallBuilder> tupledArg) {
MethodInfo method = tupledArg.Item1;
Alea.Builders.ICustomCallBuilder builder = tupledArg.Item2;
this.objectArg.Register(method, builder);
return null;
}

}
/// <summary>
/// Same adapter shape, for property-get builders keyed by PropertyInfo.
/// </summary>
[Serializable]
internal class RegisterPropertyGetBuilder : FSharpFunc<Tuple<PropertyInfo, Alea.Builders.ICustomPropertyGetBuilder>, Microsoft.FSharp.Core.Unit> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public Alea.Builders.IRPropertyGetBuilder objectArg;
internal RegisterPropertyGetBuilder(Alea.Builders.IRPropertyGetBuilder objectArg) {
this.objectArg = objectArg;
}
public override Microsoft.FSharp.Core.Unit Invoke(Tuple<PropertyInfo, Alea.Builders.ICustomPropertyGetBuilder> tupledArg) {
PropertyInfo property = tupledArg.Item1;
Alea.Builders.ICustomPropertyGetBuilder builder = tupledArg.Item2;
this.objectArg.Register(property, builder);
return null;
}

}
/// <summary>
/// Sends each CustomBuilder case to the shared Instance registry of its kind, keyed by the
/// reflected type or member in item1. An unrecognised tag shares case 0 and fails the cast unless
/// it is a CustomTypeBuilder.
/// </summary>
[Serializable]
internal class RegisterCustomBuilder : FSharpFunc<Alea.CustomBuilder, Microsoft.FSharp.Core.Unit> {
internal RegisterCustomBuilder() {
}
public override Microsoft.FSharp.Core.Unit Invoke(Alea.CustomBuilder builder) {
switch (builder.Tag) {
case 0:
default: {
Alea.CustomBuilder.CustomTypeBuilder typeCase = (Alea.CustomBuilder.CustomTypeBuilder)builder;
Type type = typeCase.item1;
Alea.Builders.ICustomTypeBuilder typeBuilder = typeCase.item2;
Alea.Builders.IRTypeBuilder.Instance.Register(type, typeBuilder);
return null;
}
case 1: {
Alea.CustomBuilder.CustomConstantBuilder constantCase = (Alea.CustomBuilder.CustomConstantBuilder)builder;
Type type = constantCase.item1;
Alea.Builders.ICustomConstantBuilder constantBuilder = constantCase.item2;
Alea.Builders.IRConstantBuilder.Instance.Register(type, constantBuilder);
return null;
}
case 2: {
Alea.CustomBuilder.CustomCallBuilder callCase = (Alea.CustomBuilder.CustomCallBuilder)builder;
MethodInfo method = callCase.item1;
Alea.Builders.ICustomCallBuilder callBuilder = callCase.item2;
Alea.Builders.IRCallBuilder.Instance.Register(method, callBuilder);
return null;
}
case 3: {
Alea.CustomBuilder.CustomFieldGetBuilder fieldGetCase = (Alea.CustomBuilder.CustomFieldGetBuilder)builder;
FieldInfo field = fieldGetCase.item1;
Alea.Builders.ICustomFieldGetBuilder fieldGetBuilder = fieldGetCase.item2;
Alea.Builders.IRFieldGetBuilder.Instance.Register(field, fieldGetBuilder);
return null;
}
case 4: {
Alea.CustomBuilder.CustomFieldSetBuilder fieldSetCase = (Alea.CustomBuilder.CustomFieldSetBuilder)builder;
FieldInfo field = fieldSetCase.item1;
Alea.Builders.ICustomFieldSetBuilder fieldSetBuilder = fieldSetCase.item2;
Alea.Builders.IRFieldSetBuilder.Instance.Register(field, fieldSetBuilder);
return null;
}
case 5: {
Alea.CustomBuilder.CustomPropertyGetBuilder propertyGetCase = (Alea.CustomBuilder.CustomPropertyGetBuilder)builder;
PropertyInfo property = propertyGetCase.item1;
Alea.Builders.ICustomPropertyGetBuilder propertyGetBuilder = propertyGetCase.item2;
Alea.Builders.IRPropertyGetBuilder.Instance.Register(property, propertyGetBuilder);
return null;
}
case 6: {
Alea.CustomBuilder.CustomPropertySetBuilder propertySetCase = (Alea.CustomBuilder.CustomPropertySetBuilder)builder;
PropertyInfo property = propertySetCase.item1;
Alea.Builders.ICustomPropertySetBuilder propertySetBuilder = propertySetCase.item2;
Alea.Builders.IRPropertySetBuilder.Instance.Register(property, propertySetBuilder);
return null;
}
case 7: {
Alea.CustomBuilder.CustomNewObjectBuilder newObjectCase = (Alea.CustomBuilder.CustomNewObjectBuilder)builder;
ConstructorInfo constructor = newObjectCase.item1;
Alea.Builders.ICustomNewObjectBuilder newObjectBuilder = newObjectCase.item2;
Alea.Builders.IRNewObjectBuilder.Instance.Register(constructor, newObjectBuilder);
return null;
}
}
}

}
[Serializable]
internal class PassThroughString : FSharpFunc<string, string> {
internal PassThroughString() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapExceptionMessage : FSharpFunc<Exception, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<Exception, string> inner;
internal WrapExceptionMessage(FSharpFunc<Exception, string> inner) {
this.inner = inner;
}
public override string Invoke(Exception value) {
return this.inner.Invoke(value);
}

}
/// <summary>
/// Curried adapter for a two-argument format over a SourceLocation and an Exception. It wraps the
/// partial application so that the second argument also goes through a wrapper class.
/// </summary>
[Serializable]
internal class WrapSourceLocation : FSharpFunc<SourceLocation, FSharpFunc<Exception, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<SourceLocation, FSharpFunc<Exception, string>> inner;
internal WrapSourceLocation(FSharpFunc<SourceLocation, FSharpFunc<Exception, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<Exception, string> Invoke(SourceLocation value) {
FSharpFunc<Exception, string> next = this.inner.Invoke(value);
return new WrapExceptionMessage(next);
}

}
[Serializable]
internal class PassThroughMessage : FSharpFunc<string, string> {
internal PassThroughMessage() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class PassThroughName : FSharpFunc<string, string> {
internal PassThroughName() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapCompileWarning : FSharpFunc<CompileWarning, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<CompileWarning, string> inner;
internal WrapCompileWarning(FSharpFunc<CompileWarning, string> inner) {
this.inner = inner;
}
public override string Invoke(CompileWarning value) {
return this.inner.Invoke(value);
}

}
/// <summary>
/// Same two-step adapter as WrapSourceLocation, used by AppendWarning for the location and warning
/// arguments.
/// </summary>
[Serializable]
internal class WrapCompileWarningLocation : FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> inner;
internal WrapCompileWarningLocation(FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<CompileWarning, string> Invoke(SourceLocation value) {
FSharpFunc<CompileWarning, string> next = this.inner.Invoke(value);
return new WrapCompileWarning(next);
}

}
[Serializable]
internal class IdentityString : FSharpFunc<string, string> {
internal IdentityString() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class IdentityMessage : FSharpFunc<string, string> {
internal IdentityMessage() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class IdentityName : FSharpFunc<string, string> {
internal IdentityName() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class PassThroughPath : FSharpFunc<string, string> {
internal PassThroughPath() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapStringSecond : FSharpFunc<string, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> inner;
internal WrapStringSecond(FSharpFunc<string, string> inner) {
this.inner = inner;
}
public override string Invoke(string value) {
return this.inner.Invoke(value);
}

}
[Serializable]
internal class WrapStringCurried : FSharpFunc<string, FSharpFunc<string, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> inner;
internal WrapStringCurried(FSharpFunc<string, FSharpFunc<string, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, string> Invoke(string value) {
FSharpFunc<string, string> next = this.inner.Invoke(value);
return new WrapStringSecond(next);
}

}
/// <summary>
/// Failure continuation: Operators.FailWith raises an Exception with the formatted message. The
/// PTXModule&lt;T&gt; return type only lets it stand where a module is expected.
/// </summary>
[Serializable]
internal class FailWithPtxModule<T> : FSharpFunc<string, PTXModule<T>> {
internal FailWithPtxModule() {
}
public override PTXModule<T> Invoke(string message) {
return Operators.FailWith<PTXModule<T>>(message);
}

}
/// <summary>
/// Same purpose as FailWithPtxModule, but it throws the Exception directly.
/// </summary>
[Serializable]
internal class ThrowPtxModule<T> : FSharpFunc<string, PTXModule<T>> {
internal ThrowPtxModule() {
}
public override PTXModule<T> Invoke(string message) {
throw new Exception(message);
}

}
[Serializable]
internal class WrapPtxModuleFailure<T> : FSharpFunc<string, PTXModule<T>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, PTXModule<T>> inner;
internal WrapPtxModuleFailure(FSharpFunc<string, PTXModule<T>> inner) {
this.inner = inner;
}
public override PTXModule<T> Invoke(string value) {
return this.inner.Invoke(value);
}

}
/// <summary>
/// Curried adapter for a two-string format that ends in a PTXModule&lt;T&gt; continuation. Each
/// partial application is wrapped in WrapPtxModuleFailure.
/// </summary>
[Serializable]
internal class WrapPtxModuleCurried<T> : FSharpFunc<string, FSharpFunc<string, PTXModule<T>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, PTXModule<T>>> inner;
internal WrapPtxModuleCurried(FSharpFunc<string, FSharpFunc<string, PTXModule<T>>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, PTXModule<T>> Invoke(string value) {
FSharpFunc<string, PTXModule<T>> next = this.inner.Invoke(value);
return new WrapPtxModuleFailure<T>(next);
}

}
[Serializable]
internal class IdentityPath : FSharpFunc<string, string> {
internal IdentityPath() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
/// <summary>
/// Call builder stored in Compiler.compileSettings by the type initializer. It adds nothing of its
/// own.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[SpecialName][CompilationMapping(SourceConstructFlags.Closure)]
internal sealed class CustomCallBuilderImpl : Alea.Builders.ICustomCallBuilder {
 FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext context, FSharpOption<Alea.Constructs.IRValue> instance, MethodInfo method, FSharpList<Alea.Constructs.IRValue> arguments) {
// Forwards the optional receiver, the method and the argument values unchanged, together with a
// stored flag, to CIRCallInstructionBuilder.BuildCall, and returns that call's result.
return Alea.ILBuilders.CIRCallInstructionBuilder.BuildCall(EmbeddedData.ReadInt32(49303) != 0, context, instance, method, arguments);
}

}
/// <summary>
/// Throws a plain Exception with the message. Its Unit return type lets it fit a format
/// continuation that would otherwise return nothing.
/// </summary>
[Serializable]
internal class ThrowUnitMessage : FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
internal ThrowUnitMessage() {
}
public override Microsoft.FSharp.Core.Unit Invoke(string message) {
throw new Exception(message);
}

}
[Serializable]
internal class ThrowUnitMessageAlt : FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
internal ThrowUnitMessageAlt() {
}
public override Microsoft.FSharp.Core.Unit Invoke(string message) {
throw new Exception(message);
}

}
/// <summary>
/// Defines a global array of T with the captured length in the constant address space of the module
/// being built. The symbol takes the name that Define produced, so its name and layout match the
/// definition.
/// </summary>
[Serializable]
internal class GlobalArraySymbolFactory<T> : FSharpFunc<Alea.IRModuleBuildingContext, GlobalArraySymbol<T>> {
public int length;
internal GlobalArraySymbolFactory(int length) {
this.length = length;
}
public override GlobalArraySymbol<T> Invoke(Alea.IRModuleBuildingContext ctx) {
Type elementType = typeof(T);
Alea.AddressSpace addressSpace = Alea.AddressSpace.Constant;
string name = Alea.GlobalArraySymbol.Define(ctx, addressSpace, elementType, this.length);
return new GlobalArraySymbol<T>(name, addressSpace, this.length);
}

}
/// <summary>
/// Defines a global of T in the constant address space with no initial value (a null option).
/// </summary>
[Serializable]
internal class GlobalVariableSymbolFactory<T> : FSharpFunc<Alea.IRModuleBuildingContext, GlobalVariableSymbol<T>> {
internal GlobalVariableSymbolFactory() {
}
public override GlobalVariableSymbol<T> Invoke(Alea.IRModuleBuildingContext ctx) {
Type valueType = typeof(T);
Alea.AddressSpace addressSpace = Alea.AddressSpace.Constant;
string name = Alea.GlobalVariableSymbol.Define(ctx, addressSpace, valueType, null);
return new GlobalVariableSymbol<T>(name, addressSpace);
}

}
/// <summary>
/// Like GlobalVariableSymbolFactory, but the captured value is boxed into Some and passed as the
/// initial value.
/// </summary>
[Serializable]
internal class InitializedGlobalVariableFactory<T> : FSharpFunc<Alea.IRModuleBuildingContext, GlobalVariableSymbol<T>> {
public T initValue;
internal InitializedGlobalVariableFactory(T initValue) {
this.initValue = initValue;
}
public override GlobalVariableSymbol<T> Invoke(Alea.IRModuleBuildingContext ctx) {
Type valueType = typeof(T);
Alea.AddressSpace addressSpace = Alea.AddressSpace.Constant;
string name = Alea.GlobalVariableSymbol.Define(ctx, addressSpace, valueType, FSharpOption<object>.Some(this.initValue));
return new GlobalVariableSymbol<T>(name, addressSpace);
}

}
/// <summary>
/// Filter used on error-message lines: it keeps a line only when its length is greater than a
/// stored threshold.
/// </summary>
[Serializable]
internal class LineIsNonEmpty : FSharpFunc<string, bool> {
internal LineIsNonEmpty() {
}
public override bool Invoke(string line) {
return line.Length > EmbeddedData.ReadInt32(49307);
}

}
[Serializable]
internal class IdentityFormatPath : FSharpFunc<string, string> {
internal IdentityFormatPath() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class IdentityFormatMessage : FSharpFunc<string, string> {
internal IdentityFormatMessage() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class PassThroughFormatPath : FSharpFunc<string, string> {
internal PassThroughFormatPath() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapIntFormat : FSharpFunc<int, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, string> inner;
internal WrapIntFormat(FSharpFunc<int, string> inner) {
this.inner = inner;
}
public override string Invoke(int value) {
return this.inner.Invoke(value);
}

}
[Serializable]
internal class WrapIntFormatCurried : FSharpFunc<int, FSharpFunc<int, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, string>> inner;
internal WrapIntFormatCurried(FSharpFunc<int, FSharpFunc<int, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<int, string> Invoke(int value) {
FSharpFunc<int, string> next = this.inner.Invoke(value);
return new WrapIntFormat(next);
}

}
[Serializable]
internal class WrapIntFormatCurried3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner;
internal WrapIntFormatCurried3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner) {
this.inner = inner;
}
public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value) {
FSharpFunc<int, FSharpFunc<int, string>> next = this.inner.Invoke(value);
return new WrapIntFormatCurried(next);
}

}
/// <summary>
/// One link in the chain that WrapFormatCurried builds. Each level wraps the next partial
/// application, until WrapIntFormat returns the finished string after the fourth integer.
/// </summary>
[Serializable]
internal class WrapIntFormatCurried4 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> inner;
internal WrapIntFormatCurried4(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> inner) {
this.inner = inner;
}
public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Invoke(int value) {
FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> next = this.inner.Invoke(value);
return new WrapIntFormatCurried3(next);
}

}
/// <summary>
/// Head of the five-argument adapter chain used for quotation locations. The string (the source
/// file) is applied first, and the four integers then pass through WrapIntFormatCurried4,
/// WrapIntFormatCurried3, WrapIntFormatCurried and WrapIntFormat in turn.
/// </summary>
[Serializable]
internal class WrapFormatCurried : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> inner;
internal WrapFormatCurried(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> inner) {
this.inner = inner;
}
public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> Invoke(string value) {
FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> next = this.inner.Invoke(value);
return new WrapIntFormatCurried4(next);
}

}
[Serializable]
internal class IdentityFormatName : FSharpFunc<string, string> {
internal IdentityFormatName() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
[Serializable]
internal class PassThroughFormatName : FSharpFunc<string, string> {
internal PassThroughFormatName() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapStringThird : FSharpFunc<string, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> inner;
internal WrapStringThird(FSharpFunc<string, string> inner) {
this.inner = inner;
}
public override string Invoke(string value) {
return this.inner.Invoke(value);
}

}
[Serializable]
internal class WrapStringSecondArg : FSharpFunc<string, FSharpFunc<string, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> inner;
internal WrapStringSecondArg(FSharpFunc<string, FSharpFunc<string, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, string> Invoke(string value) {
FSharpFunc<string, string> next = this.inner.Invoke(value);
return new WrapStringThird(next);
}

}
/// <summary>
/// Adapter chain for a three-string format. Each partial application is wrapped, through
/// WrapStringSecondArg and then WrapStringThird.
/// </summary>
[Serializable]
internal class WrapStringCurriedThird : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner;
internal WrapStringCurriedThird(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
FSharpFunc<string, FSharpFunc<string, string>> next = this.inner.Invoke(value);
return new WrapStringSecondArg(next);
}

}
[Serializable]
internal class PassThroughFormatMessage : FSharpFunc<string, string> {
internal PassThroughFormatMessage() {
}
public override string Invoke(string x) {
return x;
}

}
[Serializable]
internal class WrapStringThirdArg : FSharpFunc<string, string> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> inner;
internal WrapStringThirdArg(FSharpFunc<string, string> inner) {
this.inner = inner;
}
public override string Invoke(string value) {
return this.inner.Invoke(value);
}

}
[Serializable]
internal class WrapStringSecondFormat : FSharpFunc<string, FSharpFunc<string, string>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> inner;
internal WrapStringSecondFormat(FSharpFunc<string, FSharpFunc<string, string>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, string> Invoke(string value) {
FSharpFunc<string, string> next = this.inner.Invoke(value);
return new WrapStringThirdArg(next);
}

}
/// <summary>
/// Another three-string adapter chain, through WrapStringSecondFormat and then WrapStringThirdArg.
/// </summary>
[Serializable]
internal class WrapStringCurriedFormat : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
[DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner;
internal WrapStringCurriedFormat(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
this.inner = inner;
}
public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
FSharpFunc<string, FSharpFunc<string, string>> next = this.inner.Invoke(value);
return new WrapStringSecondFormat(next);
}

}
[Serializable]
internal class KernelSymbolFactory : FSharpFunc<Alea.IRModuleBuildingContext, KernelSymbol> {
public MethodInfo kernelMethodInfo;
public FSharpOption<object> instanceOpt;
public FSharpList<object> arguments;
internal KernelSymbolFactory(MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments) {
this.kernelMethodInfo = kernelMethodInfo;
this.instanceOpt = instanceOpt;
this.arguments = arguments;
}
/// <summary>
/// Builds a kernel from a .NET method: the IL function builder declares and defines it as a kernel
/// (the instance, if any, as its closure parameter and the arguments as its parameters), and the
/// symbol takes the attributes its function context collected. Names follow the same schema as
/// KernelSymbolBuilder.
/// </summary>
public override KernelSymbol Invoke(Alea.IRModuleBuildingContext ctx) {
string name = ctx.IRKernelFunctionNameBuilder.Build(Alea.NameSchema.Auto);
// Item1 is the declared function value and Item2 the function-building context whose Attributes
// the symbol takes.
Tuple<Alea.Constructs.IRValue, Alea.IRFunctionBuildingContext> built = Alea.ILBuilders.CIRFunctionBuilder.BuildFunction(ctx, this.kernelMethodInfo, name, true, null, this.instanceOpt, this.arguments);
KernelSymbol symbol = new KernelSymbol(name, built.Item2.Attributes);
// The function value's type is a pointer, and its pointee is the function type whose parameters
// the symbol records.
symbol.SetParamTypes(built.Item1.Type.Pointer.PointeeType);
return symbol;
}

}
[Serializable]
internal class IdentityKernelName : FSharpFunc<string, string> {
internal IdentityKernelName() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
/// <summary>
/// Builds a kernel from a quoted function. It pushes a function-building context and a source
/// location, builds the IR type of T, requires that type to be a lambda, derives the kernel
/// function type, then declares and defines the function from the quotation. The pops at the end
/// run only on success. If any step throws, the pushed location stays on the context's stack, and
/// CompileTemplateWithFallback reports it in its trace.
/// </summary>
[Serializable]
internal class KernelSymbolBuilder<T> : FSharpFunc<Alea.IRModuleBuildingContext, KernelSymbol<T>> {
public FSharpExpr<T> functionExpr;
internal KernelSymbolBuilder(FSharpExpr<T> functionExpr) {
this.functionExpr = functionExpr;
}
public override KernelSymbol<T> Invoke(Alea.IRModuleBuildingContext ctx) {
Type functionType = typeof(T);
string name;
Alea.NameSchema nameSchema = Alea.NameSchema.Auto;
// Names come from the context's kernel name builder with the Auto schema, so each kernel in a
// module gets a name from that builder rather than from the quotation.
name = ctx.IRKernelFunctionNameBuilder.Build(nameSchema);
Alea.IRFunctionBuildingContext functionContext = new Alea.IRFunctionBuildingContext(ctx, name);
ctx.PushIRResourceBuildingContext(functionContext);
Alea.SourceLocation location;
FSharpOption<Alea.QuotationSourceLocation> quotationLocation = Alea.QuotationSourceLocation.TryGet(this.functionExpr);
FSharpOption<Alea.QuotationSourceLocation> someLocation;
Alea.SourceLocation selected;
// Without source information in the quotation, the location is a description formatted from a
// pooled string and the kernel name. Otherwise the quotation's own file and span are used.
if (quotationLocation == null) {
  selected = Alea.SourceLocation.NewDescription(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new IdentityKernelName(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(45889))).Invoke(name));
}
else {
someLocation = quotationLocation;
selected = Alea.SourceLocation.NewQuotation(someLocation.Value);
}
location = selected;
ctx.PushSourceLocation(location);
Alea.Constructs.IRType lambdaType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, functionType);
// T must map to an IR lambda type. Any other function type fails here with a pooled message,
// before anything is declared.
if (lambdaType.TryLambda == null) {
  throw new Exception(StringPool.ReadString(45928));
}
Alea.Constructs.IRType kernelType = Alea.Builders.IRTypeBuilder.Instance.BuildKernelFunctionTypeFromLambdaType(ctx, lambdaType);
Alea.Constructs.IRValue function = Alea.Builders.IRFunctionBuilder.Instance.Declare(ctx, name, kernelType);
Alea.Builders.IRFunctionBuilder functionBuilder = Alea.Builders.IRFunctionBuilder.Instance;
FSharpExpr body = this.functionExpr;
// Defined with a stored flag and no inline option. FunctionSymbolBuilder passes its inlineFlag in
// this slot.
functionBuilder.Define(ctx, function, body, EmbeddedData.ReadInt32(49319) != 0, null);
Alea.SourceLocation poppedLocation = ctx.PopSourceLocation();
// Attributes are read after Define, so the symbol carries whatever the function context holds once
// the body has been built.
KernelSymbol<T> symbol = new KernelSymbol<T>(name, this.functionExpr, functionContext.Attributes);
symbol.SetParamTypes(kernelType);
// Pops the resource context last, the reverse of the push order, so that the contexts stay nested
// correctly.
Alea.IRResourceBuildingContext poppedContext = ctx.PopIRResourceBuildingContext();
return symbol;
}

}
[Serializable]
internal class IdentityFunctionName : FSharpFunc<string, string> {
internal IdentityFunctionName() {
}
public override string Invoke(string x) {
return Operators.Identity(x);
}

}
/// <summary>
/// Device-function counterpart of KernelSymbolBuilder, with the same push, build and pop order. It
/// differs in using the device name builder and the device function type, and in passing the
/// optional inline flag to Define. The symbol it returns holds only the name.
/// </summary>
[Serializable]
internal class FunctionSymbolBuilder<T> : FSharpFunc<Alea.IRModuleBuildingContext, FunctionSymbol<T>> {
public FSharpExpr<T> functionExpr;
public FSharpOption<bool> inlineFlag;
internal FunctionSymbolBuilder(FSharpExpr<T> functionExpr, FSharpOption<bool> inlineFlag) {
this.functionExpr = functionExpr;
this.inlineFlag = inlineFlag;
}
public override FunctionSymbol<T> Invoke(Alea.IRModuleBuildingContext ctx) {
Type functionType = typeof(T);
string name;
Alea.NameSchema nameSchema = Alea.NameSchema.Auto;
// Device functions take their names from a separate name builder, so their names do not interfere
// with kernel names in the same module.
name = ctx.IRDeviceFunctionNameBuilder.Build(nameSchema);
Alea.IRFunctionBuildingContext functionContext = new Alea.IRFunctionBuildingContext(ctx, name);
ctx.PushIRResourceBuildingContext(functionContext);
Alea.SourceLocation location;
FSharpOption<Alea.QuotationSourceLocation> quotationLocation = Alea.QuotationSourceLocation.TryGet(this.functionExpr);
FSharpOption<Alea.QuotationSourceLocation> someLocation;
Alea.SourceLocation selected;
if (quotationLocation == null) {
  selected = Alea.SourceLocation.NewDescription(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new IdentityFunctionName(), new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(46017))).Invoke(name));
}
else {
someLocation = quotationLocation;
selected = Alea.SourceLocation.NewQuotation(someLocation.Value);
}
location = selected;
ctx.PushSourceLocation(location);
Alea.Constructs.IRType lambdaType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, functionType);
// Like the kernel path, a non-lambda T fails before declaration, with its own pooled message.
if (lambdaType.TryLambda == null) {
  throw new Exception(StringPool.ReadString(46060));
}
Alea.Constructs.IRType deviceType = Alea.Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(ctx, lambdaType);
Alea.Constructs.IRValue function = Alea.Builders.IRFunctionBuilder.Instance.Declare(ctx, name, deviceType);
Alea.Builders.IRFunctionBuilder functionBuilder = Alea.Builders.IRFunctionBuilder.Instance;
FSharpExpr body = this.functionExpr;
// inlineFlag is passed to Define as given; a null option passes no inline preference.
functionBuilder.Define(ctx, function, body, EmbeddedData.ReadInt32(49323) != 0, this.inlineFlag);
Alea.SourceLocation poppedLocation = ctx.PopSourceLocation();
FunctionSymbol<T> symbol = new FunctionSymbol<T>(name);
// Popped after the symbol is created. Unlike the kernel symbol, this symbol takes no attributes or
// parameter types from the function context.
Alea.IRResourceBuildingContext poppedContext = ctx.PopIRResourceBuildingContext();
return symbol;
}

}
}}
