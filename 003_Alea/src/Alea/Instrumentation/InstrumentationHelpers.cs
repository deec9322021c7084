/*
 * Works out, for each method, a pair of flags saying whether it reads (Item1) and whether it
 * writes (Item2). It then uses those pairs to splice barrier calls into Mono.Cecil method bodies.
 * GetMethodAccess and ComputeNodeAccess recurse through an ILAst tree and into resolved callees,
 * caching results by full method name in ModuleContext.methodAccessDynamic. CreateBarrierAction
 * turns one recorded barrier into a deferred action; when run, it hands a lazily generated
 * instruction sequence to MethodBuildingContext.ReplaceInstruction. The barrier, flag and reset
 * sequences keep the replaced instruction as their last element. The nested FSharpFunc subclasses
 * are the predicates, printf continuations, curry adapters and body rewriters that these steps
 * pass to F# library functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Collections.Generic;
using ICSharpCode.Decompiler;
using ICSharpCode.Decompiler.ILAst;

namespace Alea.Instrumentation
{
    internal static partial class InstrumentationHelpers
    {
        /// <summary>
        /// Builds a function that ignores its argument and looks name up in container each time it
        /// is invoked. Entries added to container after this call are therefore still found. A
        /// missing name gives None, which is null at runtime.
        /// </summary>
        internal static FSharpFunc<T, FSharpOption<Tuple<bool, bool>>> CreateAccessLookup<T>(Dictionary<string, Tuple<bool, bool>> container, string name)
        {
            return new AccessLookup<T>(container, name);
        }
        
        /// <summary>
        /// Yields Some(()) when the method is abstract or virtual and None (null) otherwise. The
        /// unit payload carries nothing, so only the presence of the option matters to a caller.
        /// </summary>
        internal static FSharpOption<Unit> TryGetVirtualOrAbstract(MethodDefinition methodDefinition)
        {
            if (methodDefinition.IsAbstract || methodDefinition.IsVirtual) {
                return FSharpOption<Unit>.Some(null);
            }
            return null;
        }
        
        /// <summary>
        /// Matches constructors whose declaring type derives directly from
        /// System.MulticastDelegate, compared by full name. Only the immediate base type is
        /// checked, not the whole chain. A method that is not a constructor gives None without
        /// looking at its type.
        /// </summary>
        internal static FSharpOption<Unit> TryGetDelegateConstructor(MethodDefinition methodDefinition)
        {
            if (methodDefinition.IsConstructor) {
                TypeDefinition declaringType = methodDefinition.DeclaringType;
                // BaseType is null for System.Object and for interfaces, so the null test must
                // come first to avoid dereferencing it.
                bool isDelegate = declaringType.BaseType != null && string.Equals(declaringType.BaseType.FullName, "System.MulticastDelegate");
                if (isDelegate) {
                    return FSharpOption<Unit>.Some(null);
                }
                return null;
            }
            return null;
        }
        
        /// <summary>
        /// Merges two access pairs by OR-ing each component, so if either side reads or writes, the
        /// result does too. For example, (true,false) with (false,true) gives (true,true).
        /// (false,false) leaves the other pair unchanged, which is why every fold over access pairs
        /// starts from it.
        /// </summary>
        internal static Tuple<bool, bool> CombineAccess(Tuple<bool, bool> firstAccess, Tuple<bool, bool> secondAccess)
        {
            bool read = firstAccess.Item1 || secondAccess.Item1;
            bool write = firstAccess.Item2 || secondAccess.Item2;
            return new Tuple<bool, bool>(read, write);
        }
        
        /// <summary>
        /// Computes the access pair of one ILAst node by folding the pairs of its children and
        /// combining them with the node's own contribution. Children go through NodeAccessMapper,
        /// which calls back into this method at the same depth, so the whole tree of one method
        /// body is walked recursively. Only calls into other methods go through GetMethodAccess,
        /// and those use depth + 1.
        /// </summary>
        internal static Tuple<bool, bool> ComputeNodeAccess(ModuleContext @this, int depth, MethodDefinition methodDefinition, FSharpFunc<Tuple<bool, bool>, FSharpFunc<Tuple<bool, bool>, Tuple<bool, bool>>> tupleOr, ILNode node)
        {
            FSharpFunc<ILNode, Tuple<bool, bool>> mapper = new NodeAccessMapper(@this, depth, methodDefinition, tupleOr);
            // Null children are dropped before mapping so this method never receives null. The
            // fold starts from (false,false), so a leaf node contributes nothing from below.
            // Filter and Map are lazy, but Fold forces the whole child sequence here.
            Tuple<bool, bool> childrenAccess = SeqModule.Fold<Tuple<bool, bool>, Tuple<bool, bool>>(tupleOr, new Tuple<bool, bool>(false, false), SeqModule.Map<ILNode, Tuple<bool, bool>>(mapper, SeqModule.Filter<ILNode>(new NonNullNodeFilter(), node.GetChildren())));
            Tuple<bool, bool> nodeAccess;
            // Only ILExpression nodes add access of their own. Blocks and other node kinds
            // contribute just what their children fold to.
            ILExpression expression = node as ILExpression;
            if (expression != null) {
                // A value from ILAstUtil.lv counts as read only, (true,false). lv is tested before
                // lx, so an expression for which both yield a value is treated as read only.
                if (ILAstUtil.lv(expression) != null) {
                    nodeAccess = new Tuple<bool, bool>(true, false);
                }
                else if (ILAstUtil.lx(expression) != null) {
                    nodeAccess = new Tuple<bool, bool>(true, true);
                }
                else {
                    // Any other expression is checked for a method call. If it is one, the
                    // callee's access becomes this node's own access, and the arguments are
                    // covered by the children fold above.
                    FSharpOption<Tuple<MethodReference, List<ILExpression>>> callOpt = ILAstUtil.TryGetMethodCall(expression);
                    if (callOpt != null) {
                        MethodDefinition callee = Common.resolveMethod(callOpt.Value.Item1);
                        // A callee that cannot be resolved to a definition is assumed to both read
                        // and write, the most conservative pair.
                        if (callee == null) {
                            nodeAccess = new Tuple<bool, bool>(true, true);
                        }
                        else if (string.Equals(callee.FullName, methodDefinition.FullName)) {
                            nodeAccess = new Tuple<bool, bool>(false, false);
                        }
                        else {
                            // Every other callee is analysed one level deeper. That call may be
                            // answered from the cache, by the callee's own settings, or cut off by
                            // the depth limit.
                            nodeAccess = GetMethodAccess(@this, depth + 1, callee);
                        }
                    }
                    else {
                        nodeAccess = new Tuple<bool, bool>(false, false);
                    }
                }
            }
            else {
                nodeAccess = new Tuple<bool, bool>(false, false);
            }
            // CombineAccess is symmetric, so putting the node's own pair first does not change the
            // result.
            return CombineAccess(nodeAccess, childrenAccess);
        }
        
        /// <summary>
        /// Returns the cached or freshly computed access pair of a method. Precedence, first match
        /// wins: null gives (true,true); a constructor of a type whose name has '&lt;' or '&gt;'
        /// gives (false,false); then a cache hit; then the method's hostAccessOpt; then
        /// ModuleContext.TryFindMethodAccess. After that, reaching the depth limit gives
        /// (true,true), a body is walked by ComputeNodeAccess, and no body gives (true,true). Every
        /// result from the last five sources is stored under the method's full name before
        /// returning.
        /// </summary>
        internal static Tuple<bool, bool> GetMethodAccess(ModuleContext @this, int depth, MethodDefinition methodDefinition)
        {
            if (methodDefinition == null) {
                return new Tuple<bool, bool>(true, true);
            }
            // For example, a constructor declared on a type named '<>c__DisplayClass1' is treated
            // as having no access at all. This check runs before the cache lookup, so such
            // constructors are never cached or logged.
            bool isGeneratedTypeConstructor = methodDefinition.IsConstructor && (methodDefinition.DeclaringType.Name.Contains("<") || methodDefinition.DeclaringType.Name.Contains(">"));
            if (isGeneratedTypeConstructor) {
                return new Tuple<bool, bool>(false, false);
            }
            Tuple<bool, bool> cachedAccess = null;
            // The cache is filled only at the end of this method, so a cycle of distinct methods
            // (A calls B, which calls A) is not cut by the cache. It recurses until the depth
            // limit makes the innermost call return (true,true), and that pair then spreads up
            // through the OR. A pair forced by the depth limit is cached like any other and is
            // later returned to callers at any depth.
            if (@this.methodAccessDynamic.TryGetValue(methodDefinition.FullName, out cachedAccess)) {
                return cachedAccess;
            }
            // Builds a curried printf formatter taking the depth and then the name, whose
            // continuation returns the text unchanged. IntStringCurried wraps it so InvokeFast can
            // apply both arguments in one step.
            FSharpFunc<int, FSharpFunc<string, string>> gettingFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<string, string>>>(new GettingMethodAccessText(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>("Getting Method Access (%d): %s"));
            @this.context.LogDebug(FSharpFunc<int, string>.InvokeFast<string>(new IntStringCurried(gettingFormat), depth, methodDefinition.FullName));
            // Per-method settings are read only after the cache check, so a cached pair takes
            // priority over them.
            Common.MethodParam methodParam = Common.MethodParam.Get(methodDefinition);
            FSharpOption<Tuple<bool, bool>> hostAccessOpt = methodParam.hostAccessOpt;
            Tuple<bool, bool> access;
            // An explicit hostAccessOpt is used as is, without consulting TryFindMethodAccess or
            // walking the body.
            if (hostAccessOpt != null) {
                access = hostAccessOpt.Value;
            }
            else {
                // Access already known to the module context is used next; only when it has
                // nothing does the depth limit or body analysis apply.
                FSharpOption<Tuple<bool, bool>> knownAccessOpt = @this.TryFindMethodAccess(methodDefinition);
                if (knownAccessOpt != null) {
                    access = knownAccessOpt.Value;
                }
                else if (depth >= Common.Param.Get(@this.context.Module.Assembly).depthLimit) {
                    access = new Tuple<bool, bool>(true, true);
                }
                else if (methodDefinition.HasBody) {
                    access = ComputeNodeAccess(@this, depth, methodDefinition, new AccessCombinerFactory(), ILAstUtil.create(methodDefinition));
                }
                else {
                    // A method without a body, such as an abstract or extern one, cannot be
                    // inspected, so it is assumed to read and write.
                    access = new Tuple<bool, bool>(true, true);
                }
            }
            // Logs the outcome in five debug lines: title, depth, declaring type, assembly, and
            // the pair formatted with %A. Cache hits and the two early returns skip all of this
            // logging.
            @this.context.LogDebug(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new MethodAccessTitleText(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("Method Access for %s:")).Invoke(methodDefinition.FullName));
            @this.context.LogDebug(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new MethodAccessDepthText(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("  Depth: %d")).Invoke(depth));
            @this.context.LogDebug(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new MethodAccessDeclaringTypeText(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("  Declare Type: %s")).Invoke(methodDefinition.DeclaringType.FullName));
            @this.context.LogDebug(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new MethodAccessAssemblyText(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("  Assembly : %s")).Invoke(methodDefinition.Module.Assembly.FullName));
            FSharpFunc<Tuple<bool, bool>, string> accessFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Tuple<bool, bool>, string>>(new MethodAccessResultText(), new PrintfFormat<FSharpFunc<Tuple<bool, bool>, string>, Unit, string, string, Tuple<bool, bool>>("  => %A"));
            @this.context.LogDebug(accessFormat.Invoke(new Tuple<bool, bool>(access.Item1, access.Item2)));
            // Storing by full name lets later queries for the same method be answered at the cache
            // lookup above. The indexer overwrites any entry written meanwhile by a deeper call on
            // the same method.
            @this.methodAccessDynamic[methodDefinition.FullName] = access;
            return access;
        }
        
        /// <summary>
        /// Reads every assembly-level custom attribute of the given type and records an access pair
        /// per name. Constructor argument 0 is the key, and arguments 1 and 2 become the read and
        /// write flags.
        /// </summary>
        internal static void LoadAttributeAccess(ModuleContext @this, string attributeTypeFullName, Dictionary<string, Tuple<bool, bool>> container)
        {
            CustomAttribute[] attributes = Common.getAssemblyCustomAttributes(attributeTypeFullName, @this.moduleDefinition.Assembly);
            foreach (CustomAttribute attribute in attributes) {
                // The name is requested with no default (None). The two flags below are requested
                // with Some(true) as their default.
                string name = Common.getCustomAttributeConstructorArgument<string>(attribute, 0, null);
                bool read = Common.getCustomAttributeConstructorArgument<bool>(attribute, 1, FSharpOption<bool>.Some(true));
                bool write = Common.getCustomAttributeConstructorArgument<bool>(attribute, 2, FSharpOption<bool>.Some(true));
                // The indexer overwrites, so when several attributes share a name, the one
                // enumerated last wins and no exception is raised.
                container[name] = new Tuple<bool, bool>(read, write);
            }
        }
        
        /// <summary>
        /// Copies an attribute found on a property down to its getter and setter. An accessor the
        /// property lacks is skipped, and so is any accessor that already carries an attribute of
        /// that name. A property without the attribute is left untouched.
        /// </summary>
        internal static void PropagatePropertyAttribute(PropertyDefinition propertyDefinition, string attributeName)
        {
            FSharpOption<CustomAttribute> attributeOpt = Common.FindPropertyAttribute(attributeName, propertyDefinition);
            if (attributeOpt != null) {
                CustomAttribute attribute = attributeOpt.Value;
                // The null test on GetMethod comes first, so a set-only property never has its
                // missing getter queried.
                if (propertyDefinition.GetMethod != null && Common.FindMethodAttribute(attributeName, propertyDefinition.GetMethod) == null) {
                    propertyDefinition.GetMethod.CustomAttributes.Add(attribute);
                }
                if (propertyDefinition.SetMethod != null && Common.FindMethodAttribute(attributeName, propertyDefinition.SetMethod) == null) {
                    propertyDefinition.SetMethod.CustomAttributes.Add(attribute);
                }
            }
        }
        
        /// <summary>
        /// Pushes a type-level attribute onto every method of the type and onto both accessors of
        /// every property, in each case only where an attribute of that name is missing. A type
        /// without the attribute is left untouched.
        /// </summary>
        internal static void PropagateTypeAttribute(TypeDefinition typeDefinition, string attributeName)
        {
            FSharpOption<CustomAttribute> attributeOpt = Common.FindTypeAttribute(attributeName, typeDefinition);
            if (attributeOpt != null) {
                CustomAttribute attribute = attributeOpt.Value;
                // Methods are processed before properties. Property accessors are also members of
                // Methods, so the per-accessor check in PropertyAttributeApplier then finds the
                // attribute already there and adds no second one.
                SeqModule.Iterate<MethodDefinition>(new MethodAttributeApplier(attributeName, attribute), typeDefinition.Methods);
                SeqModule.Iterate<PropertyDefinition>(new PropertyAttributeApplier(attributeName, attribute), typeDefinition.Properties);
            }
        }
        
        /// <summary>
        /// Runs one build action and swallows any exception after logging it with the given
        /// sequence point. A failure in one action therefore does not stop the caller from running
        /// the rest. SequencePointAction, by contrast, logs and then aborts.
        /// </summary>
        internal static void RunWithErrorLogging(MethodBuildingContext @this, FSharpOption<SequencePoint> currentSequencePointOpt, FSharpFunc<MethodBuildingContext, Unit> action)
        {
            try {
                action.Invoke(@this);
            }
            catch (Exception exn) {
                @this.context.LogError(currentSequencePointOpt, exn);
            }
        }
        
        /// <summary>
        /// Maps an ILAst expression to a Cecil instruction. An expression with no IL ranges has
        /// nothing to map and gives None. Otherwise the instruction at the largest range end is
        /// returned. For example, ranges with To values 3 and 9 give the instruction at offset 9.
        /// </summary>
        internal static FSharpOption<Instruction> GetExpressionInstruction(MethodBuildingContext ctx, ILExpression expr)
        {
            if (expr.ILRanges.Count == 0) {
                return null;
            }
            // The fold is seeded with -1 so that any real To value wins; OffsetMaxAccumulator
            // keeps the larger value at each step.
            int lastOffset = SeqModule.Fold<ILRange, int>(new OffsetMaxAccumulator(), -1, expr.ILRanges);
            return FSharpOption<Instruction>.Some(ctx.GetInstruction(lastOffset));
        }
        
        /// <summary>
        /// Always throws. It formats the expression, its runtime .NET type and its ILCode with %A,
        /// and FailWithFunc raises the message. The generic result type lets it stand in any branch
        /// that must yield a value, and the Unit argument is not read.
        /// </summary>
        internal static TResult FailArrayExpression<TResult>(ILExpression arrayExpr, Unit unit)
        {
            FSharpFunc<ILExpression, FSharpFunc<Type, FSharpFunc<ILCode, TResult>>> format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<ILExpression, FSharpFunc<Type, FSharpFunc<ILCode, TResult>>>>(new FailWithFunc<TResult>(), new PrintfFormat<FSharpFunc<ILExpression, FSharpFunc<Type, FSharpFunc<ILCode, TResult>>>, Unit, string, TResult, Tuple<ILExpression, Type, ILCode>>("Fail1 to handle array expression: %A : %A (%A)."));
            return FSharpFunc<ILExpression, Type>.InvokeFast<ILCode, TResult>(new ExpressionCurried<TResult>(format), arrayExpr, arrayExpr.GetType(), arrayExpr.Code);
        }
        
        /// <summary>
        /// Builds the action that guards one array access with a single-array barrier. It picks the
        /// barrier method from the HostBarrierOne access, then decides how the array reference can
        /// be reloaded at the access point. It returns a BarrierInvokeAction, so nothing in the
        /// method body changes until that action runs. Barrier kinds other than HostBarrierOne
        /// raise an error, and an access of (false,false) gives a no-op.
        /// </summary>
        internal static FSharpFunc<T, Unit> CreateArrayBarrier<T>(MethodContext @this, MethodBuildingContext ctx, Barrier barrier, Common.SymbolTable<ILExpression> symbols, Instruction instruction, ILExpression arrayExpr)
        {
            FSharpOption<MethodReference> barrierMethodOpt;
            Barrier.HostBarrierOne hostBarrierOne = barrier as Barrier.HostBarrierOne;
            if (hostBarrierOne != null) {
                Tuple<bool, bool> access = hostBarrierOne._access;
                // The pair maps to a method as follows: read and write gives
                // ReadWriteBarrierMethod, read only gives ReadBarrierMethod, write only gives
                // WriteBarrierMethod, and neither gives no barrier at all.
                if (access.Item1) {
                    if (access.Item2) {
                        barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.ReadWriteBarrierMethod);
                    }
                    else {
                        barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.ReadBarrierMethod);
                    }
                }
                else if (access.Item2) {
                    barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.WriteBarrierMethod);
                }
                else {
                    barrierMethodOpt = null;
                }
            }
            else {
                // FailWithOptionFunc throws, so this assignment never completes and the method is
                // left by exception.
                barrierMethodOpt = PrintfModule.PrintFormatToStringThen<FSharpOption<MethodReference>, FSharpFunc<Barrier, FSharpOption<MethodReference>>>(new FailWithOptionFunc(), new PrintfFormat<FSharpFunc<Barrier, FSharpOption<MethodReference>>, Unit, string, FSharpOption<MethodReference>, Barrier>("Barrier %A is not for one barrier.")).Invoke(barrier);
            }
            // Returning before any local is acquired means a (false,false) access adds no
            // variables to the method.
            if (barrierMethodOpt == null) {
                return new NoOpFunc<T>();
            }
            MethodReference barrierMethod = barrierMethodOpt.Value;
            Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>> arrayAccess;
            // First strategy: if the array expression maps to an instruction, the array reference
            // is captured into a new local just before that instruction runs (dup, then stloc). It
            // is later reloaded with ldloc.
            FSharpOption<Instruction> instructionAfterArrayOpt = GetExpressionInstruction(ctx, arrayExpr);
            if (instructionAfterArrayOpt != null) {
                // The local is typed object, so an array of any element type can be stored in it.
                VariableDefinition arrayVar = ctx.acquireVariable(ctx.moduleContext.importTypeReference(typeof(object)));
                arrayAccess = new Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>>(new ArrayStoreActionB(ctx, instructionAfterArrayOpt.Value, arrayVar), new LoadArrayVarFuncB(arrayVar));
            }
            else {
                // Otherwise the array expression must be a plain ldloc with no IL ranges. Any
                // other form leaves variable null and ends in FailArrayExpression.
                ILVariable variable = null;
                if (arrayExpr.ILRanges.Count == 0 && arrayExpr.Code == ILCode.Ldloc) {
                    variable = arrayExpr.Operand as ILVariable;
                }
                // A parameter needs no capture. It is reloaded with ldarg of the original Cecil
                // parameter, and the store step does nothing.
                if (variable != null && variable.IsParameter && variable.OriginalParameter != null) {
                    arrayAccess = new Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>>(new NoOpUnitFunc(), new LoadArgInstructionFunc(variable));
                }
                else if (variable != null && variable.IsGenerated && variable.OriginalVariable == null) {
                    FSharpOption<ILExpression> symbolOpt = symbols.TryGetSymbol(variable.Name);
                    // A missing symbol and a symbol expression without IL ranges both end up as
                    // None here and so reach the failure branch.
                    FSharpOption<Instruction> instructionAfterSymbolOpt = symbolOpt != null ? GetExpressionInstruction(ctx, symbolOpt.Value) : null;
                    if (instructionAfterSymbolOpt != null) {
                        VariableDefinition arrayVar = ctx.acquireVariable(ctx.moduleContext.importTypeReference(typeof(object)));
                        arrayAccess = new Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>>(new ArrayStoreAction(ctx, instructionAfterSymbolOpt.Value, arrayVar), new LoadArrayVarFunc(arrayVar));
                    }
                    else {
                        // The variable cannot be reloaded at the access point, so building this
                        // barrier fails with the expression's details.
                        arrayAccess = FailArrayExpression<Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>>>(arrayExpr, null);
                    }
                }
                else {
                    // Any other ldloc target, or an expression that is not a range-less ldloc,
                    // also cannot be reloaded.
                    arrayAccess = FailArrayExpression<Tuple<FSharpFunc<Unit, Unit>, FSharpFunc<Unit, Instruction>>>(arrayExpr, null);
                }
            }
            // Each barrier gets its own cache local. BarrierCallSequence compares the array
            // against it to skip the barrier call when the same array was seen last.
            VariableDefinition cacheVar = ctx.CreateLocalObjectCacheVar();
            return new BarrierInvokeAction<T>(ctx, instruction, barrierMethod, arrayAccess.Item1, arrayAccess.Item2, cacheVar);
        }
        
        /// <summary>
        /// Turns one recorded barrier (offset, expression, symbols) into a deferred edit of the
        /// instruction at that offset. The expression is tried against lv, lx, ls and lt in that
        /// order, and the first that yields a value decides the kind of edit. If none does, a no-op
        /// is returned.
        /// </summary>
        internal static FSharpFunc<Unit, Unit> CreateBarrierAction(MethodContext @this, MethodBuildingContext ctx, Barrier barrier)
        {
            int offset = barrier.Offset;
            ILExpression expression = barrier.Expression;
            Common.SymbolTable<ILExpression> symbols = barrier.Symbols;
            Instruction instruction = ctx.GetInstruction(offset);
            FSharpOption<Tuple<int, ILExpression, ILExpression[]>> loadElementOpt = ILAstUtil.lv(expression);
            if (loadElementOpt != null) {
                // The second item of lv's tuple is the array expression passed on.
                // CreateArrayBarrier is instantiated at Unit so the result fits this method's
                // return type.
                return CreateArrayBarrier<Unit>(@this, ctx, barrier, symbols, instruction, loadElementOpt.Value.Item2);
            }
            FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>> storeElementOpt = ILAstUtil.lx(expression);
            if (storeElementOpt != null) {
                // Same as the lv case, using the second item of lx's tuple.
                return CreateArrayBarrier<Unit>(@this, ctx, barrier, symbols, instruction, storeElementOpt.Value.Item2);
            }
            FSharpOption<Tuple<MethodReference, List<ILExpression>>> callOpt = ILAstUtil.ls(expression);
            if (callOpt != null) {
                // For the ls case, the callee reference is resolved and its access pair is fetched
                // from the module context. The pair chooses both the flag local and the
                // barrier-all method.
                Tuple<bool, bool> access = @this.moduleContext.getMethodAccess(Common.resolveMethod(callOpt.Value.Item1));
                FSharpOption<VariableDefinition> flagVarOpt;
                // The flag local and the barrier method are both set exactly when the access is
                // not (false,false). Whenever doBuild is true, FlagSetAction therefore finds a
                // value in both options.
                if (access.Item1 || access.Item2) {
                    // Asks the build context for the flag local that matches this read/write pair.
                    flagVarOpt = FSharpOption<VariableDefinition>.Some(ctx.GetLocalHostFlagVar(access.Item1, access.Item2));
                }
                else {
                    flagVarOpt = null;
                }
                FSharpOption<MethodReference> barrierMethodOpt;
                if (access.Item1) {
                    if (access.Item2) {
                        // Read and write gives ReadWriteBarrierAllMethod, read only gives
                        // ReadBarrierAllMethod, and write only gives WriteBarrierAllMethod,
                        // mirroring the single-array choice in CreateArrayBarrier.
                        barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.ReadWriteBarrierAllMethod);
                    }
                    else {
                        barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.ReadBarrierAllMethod);
                    }
                }
                else if (access.Item2) {
                    barrierMethodOpt = FSharpOption<MethodReference>.Some(@this.moduleContext.WriteBarrierAllMethod);
                }
                else {
                    barrierMethodOpt = null;
                }
                // The call instruction is created once, here, and inserted later by
                // FlagCheckSequence. OptionModule.Map keeps None as None.
                FSharpOption<Instruction> instructionBarrierMethodOpt = OptionModule.Map<MethodReference, Instruction>(new CallInstructionFunc(), barrierMethodOpt);
                return new FlagSetAction(ctx, instruction, flagVarOpt, instructionBarrierMethodOpt, flagVarOpt != null);
            }
            FSharpOption<Tuple<MethodReference, List<ILExpression>>> resetCallOpt = ILAstUtil.lt(expression);
            // For the lt case, the instruction is preceded by the context's reset instructions and
            // a call to SetInManagedFlagMethod.
            if (resetCallOpt != null) {
                return new ResetCacheAction(ctx, @this, instruction);
            }
            return new NoOpUnitFuncB();
        }
        
        /// <summary>
        /// Records the method on the shared Context while a new MethodContext instruments it, then
        /// resets the field to None (null).
        /// </summary>
        internal static void InstrumentMethod(Context context, ModuleContext moduleContext, MethodDefinition methodDefinition)
        {
            context.MethodDefinitionOpt = FSharpOption<MethodDefinition>.Some(methodDefinition);
            MethodContext methodContext = new MethodContext(moduleContext, methodDefinition);
            methodContext.instrument();
            context.MethodDefinitionOpt = null;
        }
        
        /// <summary>
        /// Wraps a .NET Action&lt;string&gt; as an F# string → unit function. It returns null,
        /// which is the runtime value of unit.
        /// </summary>
        [Serializable]
        internal class ActionStringAdapter : FSharpFunc<string , Unit>
        {
            public Action<string> objectArg;
            
            internal ActionStringAdapter(Action<string> objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.Invoke(value);
                return null;
            }
        }
        
        /// <summary>
        /// Printf continuation that returns the formatted text unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunc : FSharpFunc<string , string>
        {
            internal IdentityStringFunc() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Forwards each string to innerFunc and returns its result unchanged.
        /// </summary>
        [Serializable]
        internal class ComposedStringFunc : FSharpFunc<string , string>
        {
            public FSharpFunc<string , string> innerFunc;
            
            internal ComposedStringFunc(FSharpFunc<string , string> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override string Invoke(string value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// Same adapter as ActionStringAdapter, from Action&lt;string&gt; to an F# function
        /// returning unit.
        /// </summary>
        [Serializable]
        internal class ActionStringAdapterB : FSharpFunc<string , Unit>
        {
            public Action<string> objectArg;
            
            internal ActionStringAdapterB(Action<string> objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.Invoke(value);
                return null;
            }
        }
        
        /// <summary>
        /// Turns a formatted message into a thrown Exception. Its AssemblyNameReference result type
        /// only lets it close a printf format where such a value is expected; it never returns.
        /// </summary>
        [Serializable]
        internal class ThrowingAssemblyFunc : FSharpFunc<string , AssemblyNameReference>
        {
            internal ThrowingAssemblyFunc() : base()
            {
            }
            
            public override AssemblyNameReference Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        
        /// <summary>
        /// Forwards a Version to the wrapped function and returns its AssemblyNameReference.
        /// </summary>
        [Serializable]
        internal class VersionAssemblyFunc : FSharpFunc<Version , AssemblyNameReference>
        {
            public FSharpFunc<Version , AssemblyNameReference> innerFunc;
            
            internal VersionAssemblyFunc(FSharpFunc<Version , AssemblyNameReference> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override AssemblyNameReference Invoke(Version value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// Curried adapter: applying an int returns the inner function's partial result wrapped in
        /// VersionAssemblyFunc, so a two-argument formatter can be applied one argument at a time.
        /// </summary>
        [Serializable]
        internal class IntVersionAssemblyFunc : FSharpFunc<int , FSharpFunc<Version , AssemblyNameReference>>
        {
            public FSharpFunc<int , FSharpFunc<Version , AssemblyNameReference>> innerFunc;
            
            internal IntVersionAssemblyFunc(FSharpFunc<int , FSharpFunc<Version , AssemblyNameReference>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<Version , AssemblyNameReference> Invoke(int value)
            {
                return new VersionAssemblyFunc(this.innerFunc.Invoke(value));
            }
        }
        
        /// <summary>
        /// Same throwing continuation as ThrowingAssemblyFunc.
        /// </summary>
        [Serializable]
        internal class ThrowingAssemblyFuncB : FSharpFunc<string , AssemblyNameReference>
        {
            internal ThrowingAssemblyFuncB() : base()
            {
            }
            
            public override AssemblyNameReference Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        
        /// <summary>
        /// Identity continuation through Operators.Identity; the result equals x.
        /// </summary>
        [Serializable]
        internal class IdentityStringFuncB : FSharpFunc<string , string>
        {
            internal IdentityStringFuncB() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        [Serializable]
        internal class IdentityStringFuncC : FSharpFunc<string , string>
        {
            internal IdentityStringFuncC() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Predicate that selects a method by the exact name HostReadBarrier. string.Equals(string,
        /// string) compares ordinally and is case-sensitive.
        /// </summary>
        [Serializable]
        internal class HostReadBarrierMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostReadBarrierMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostReadBarrier");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for HostWriteBarrier.
        /// </summary>
        [Serializable]
        internal class HostWriteBarrierMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostWriteBarrierMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostWriteBarrier");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for HostReadWriteBarrier.
        /// </summary>
        [Serializable]
        internal class HostReadWriteBarrierMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostReadWriteBarrierMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostReadWriteBarrier");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for HostReadBarrierAll, the read-only variant used for whole calls
        /// rather than single arrays.
        /// </summary>
        [Serializable]
        internal class HostReadBarrierAllMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostReadBarrierAllMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostReadBarrierAll");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for HostWriteBarrierAll.
        /// </summary>
        [Serializable]
        internal class HostWriteBarrierAllMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostWriteBarrierAllMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostWriteBarrierAll");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for HostReadWriteBarrierAll.
        /// </summary>
        [Serializable]
        internal class HostReadWriteBarrierAllMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal HostReadWriteBarrierAllMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "HostReadWriteBarrierAll");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for GetInManagedFlag.
        /// </summary>
        [Serializable]
        internal class GetInManagedFlagMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal GetInManagedFlagMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "GetInManagedFlag");
            }
        }
        
        /// <summary>
        /// Exact-name predicate for SetInManagedFlag. ResetCacheSequence emits a call to the
        /// module's SetInManagedFlagMethod.
        /// </summary>
        [Serializable]
        internal class SetInManagedFlagMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal SetInManagedFlagMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition m)
            {
                return string.Equals(m.Name, "SetInManagedFlag");
            }
        }
        
        /// <summary>
        /// Identity printf continuation; the formatted string passes through unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityStringFuncD : FSharpFunc<string , string>
        {
            internal IdentityStringFuncD() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Pass-through continuation returning x as is.
        /// </summary>
        [Serializable]
        internal class StringPassThroughFunc : FSharpFunc<string , string>
        {
            internal StringPassThroughFunc() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class IdentityStringFuncE : FSharpFunc<string , string>
        {
            internal IdentityStringFuncE() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncB : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncB() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class AssemblyNameLogText : FSharpFunc<string , string>
        {
            internal AssemblyNameLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Logs one assembly reference at info level using %O, which prints the object's ToString
        /// text.
        /// </summary>
        [Serializable]
        internal class AssemblyNameLogger : FSharpFunc<AssemblyNameReference , Unit>
        {
            public ModuleContext @this;
            
            internal AssemblyNameLogger(ModuleContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(AssemblyNameReference assembly)
            {
                // The format is built on every call. AssemblyNameLogText returns the formatted
                // text unchanged for LogInfo.
                this.@this.context.LogInfo(PrintfModule.PrintFormatToStringThen<string , FSharpFunc<AssemblyNameReference , string>>(new AssemblyNameLogText(), new PrintfFormat<FSharpFunc<AssemblyNameReference , string> , Unit , string , string , AssemblyNameReference>("%O")).Invoke(assembly));
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncC : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncC() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class TypeReferenceLogText : FSharpFunc<string , string>
        {
            internal TypeReferenceLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Logs a type reference at info level by its FullName.
        /// </summary>
        [Serializable]
        internal class TypeReferenceLogger : FSharpFunc<TypeReference , Unit>
        {
            public ModuleContext @this;
            
            internal TypeReferenceLogger(ModuleContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(TypeReference ty)
            {
                this.@this.context.LogInfo(PrintfModule.PrintFormatToStringThen<string , FSharpFunc<string , string>>(new TypeReferenceLogText(), new PrintfFormat<FSharpFunc<string , string> , Unit , string , string , string>("%s")).Invoke(ty.FullName));
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncD : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncD() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class TypeDefinitionLogText : FSharpFunc<string , string>
        {
            internal TypeDefinitionLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Logs a type definition at info level by its FullName, formatted with %s.
        /// </summary>
        [Serializable]
        internal class TypeDefinitionLogger : FSharpFunc<TypeDefinition , Unit>
        {
            public ModuleContext @this;
            
            internal TypeDefinitionLogger(ModuleContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(TypeDefinition ty)
            {
                this.@this.context.LogInfo(PrintfModule.PrintFormatToStringThen<string , FSharpFunc<string , string>>(new TypeDefinitionLogText(), new PrintfFormat<FSharpFunc<string , string> , Unit , string , string , string>("%s")).Invoke(ty.FullName));
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncE : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncE() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Closure returned by CreateAccessLookup. It keeps a reference to the dictionary, so each
        /// lookup sees the contents at call time.
        /// </summary>
        [Serializable]
        internal class AccessLookup<T> : FSharpFunc<T , FSharpOption<Tuple<bool , bool>>>
        {
            public Dictionary<string , Tuple<bool , bool>> container;
            
            public string name;
            
            internal AccessLookup(Dictionary<string , Tuple<bool , bool>> container, string name) : base()
            {
                this.container = container;
                this.name = name;
            }
            
            /// <summary>
            /// The argument exists only to satisfy the function type and is ignored.
            /// </summary>
            public override FSharpOption<Tuple<bool , bool>> Invoke(T ignored)
            {
                Tuple<bool , bool> access = null;
                // TryGetValue leaves access null on a miss, but that value is never returned
                // because the miss path returns None.
                bool found = container.TryGetValue(name, out access);
                if (found) {
                    return FSharpOption<Tuple<bool , bool>>.Some(access);
                }
                return null;
            }
        }
        
        /// <summary>
        /// Continuation for the 'Getting Method Access' debug line.
        /// </summary>
        [Serializable]
        internal class GettingMethodAccessText : FSharpFunc<string , string>
        {
            internal GettingMethodAccessText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Holds the name stage of the depth/name formatter after IntStringCurried has applied the
        /// depth.
        /// </summary>
        [Serializable]
        internal class ComposedStringFuncB : FSharpFunc<string , string>
        {
            public FSharpFunc<string , string> innerFunc;
            
            internal ComposedStringFuncB(FSharpFunc<string , string> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override string Invoke(string value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// Applies the depth first and wraps the remaining name stage. InvokeFast in
        /// GetMethodAccess drives both steps.
        /// </summary>
        [Serializable]
        internal class IntStringCurried : FSharpFunc<int , FSharpFunc<string , string>>
        {
            public FSharpFunc<int , FSharpFunc<string , string>> innerFunc;
            
            internal IntStringCurried(FSharpFunc<int , FSharpFunc<string , string>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<string , string> Invoke(int value)
            {
                return new ComposedStringFuncB(this.innerFunc.Invoke(value));
            }
        }
        
        /// <summary>
        /// Second stage of the curried OR. It holds the first pair's two flags and combines them
        /// with the pair it receives through CombineAccess.
        /// </summary>
        [Serializable]
        internal class AccessCombiner : FSharpFunc<Tuple<bool , bool> , Tuple<bool , bool>>
        {
            public bool firstAccess;
            
            public bool secondAccess;
            
            internal AccessCombiner(bool firstAccess, bool secondAccess) : base()
            {
                this.firstAccess = firstAccess;
                this.secondAccess = secondAccess;
            }
            
            public override Tuple<bool , bool> Invoke(Tuple<bool , bool> tupledArg)
            {
                return InstrumentationHelpers.CombineAccess(new Tuple<bool , bool>(this.firstAccess, this.secondAccess), new Tuple<bool , bool>(tupledArg.Item1, tupledArg.Item2));
            }
        }
        
        /// <summary>
        /// First stage of the curried OR that is handed to ComputeNodeAccess as tupleOr. Fold
        /// applies it as accumulator, then item, giving the combined pair.
        /// </summary>
        [Serializable]
        internal class AccessCombinerFactory : FSharpFunc<Tuple<bool , bool> , FSharpFunc<Tuple<bool , bool> , Tuple<bool , bool>>>
        {
            internal AccessCombinerFactory() : base()
            {
            }
            
            public override FSharpFunc<Tuple<bool , bool> , Tuple<bool , bool>> Invoke(Tuple<bool , bool> tupledArg)
            {
                return new AccessCombiner(tupledArg.Item1, tupledArg.Item2);
            }
        }
        
        [Serializable]
        internal partial class NodeAccessMapper : FSharpFunc<ILNode , Tuple<bool , bool>>
        {
            /// <summary>
            /// Captures the walk's module context, depth, root method and combiner so that each
            /// child node is analysed with the same settings. depth is not incremented here because
            /// children belong to the same method body.
            /// </summary>
            public ModuleContext @this;
            
            public int depth;
            
            /// <summary>
            /// The root method is kept so ComputeNodeAccess can still recognise self-calls deep
            /// inside the tree.
            /// </summary>
            public MethodDefinition methodDefinition;
            
            public FSharpFunc<Tuple<bool , bool> , FSharpFunc<Tuple<bool , bool> , Tuple<bool , bool>>> tupleOr;
            
            internal NodeAccessMapper(ModuleContext @this, int depth, MethodDefinition methodDefinition, FSharpFunc<Tuple<bool , bool> , FSharpFunc<Tuple<bool , bool> , Tuple<bool , bool>>> tupleOr) : base()
            {
                this.@this = @this;
                this.depth = depth;
                this.methodDefinition = methodDefinition;
                this.tupleOr = tupleOr;
            }

            public override Tuple<bool , bool> Invoke(ILNode node)
            {
                // Calls back into ComputeNodeAccess, which makes the tree walk mutually recursive
                // between the two.
                return InstrumentationHelpers.ComputeNodeAccess(this.@this, depth, methodDefinition, tupleOr, node);
            }
        }
        
        /// <summary>
        /// Keeps only non-null child nodes, comparing each with null using F# generic equality.
        /// </summary>
        [Serializable]
        internal class NonNullNodeFilter : FSharpFunc<ILNode , bool>
        {
            internal NonNullNodeFilter() : base()
            {
            }
            
            public override bool Invoke(ILNode node)
            {
                return !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<ILNode>(node, null);
            }
        }
        
        /// <summary>
        /// Continuation for the title line of the method access log.
        /// </summary>
        [Serializable]
        internal class MethodAccessTitleText : FSharpFunc<string , string>
        {
            internal MethodAccessTitleText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Continuation for the depth line of the method access log.
        /// </summary>
        [Serializable]
        internal class MethodAccessDepthText : FSharpFunc<string , string>
        {
            internal MethodAccessDepthText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Continuation for the declaring type line.
        /// </summary>
        [Serializable]
        internal class MethodAccessDeclaringTypeText : FSharpFunc<string , string>
        {
            internal MethodAccessDeclaringTypeText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Continuation for the assembly line.
        /// </summary>
        [Serializable]
        internal class MethodAccessAssemblyText : FSharpFunc<string , string>
        {
            internal MethodAccessAssemblyText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Continuation for the final %A line showing the computed pair.
        /// </summary>
        [Serializable]
        internal class MethodAccessResultText : FSharpFunc<string , string>
        {
            internal MethodAccessResultText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Currently we only support default constructors.
        /// </summary>
        [Serializable]
        internal class CtorWithoutParamsMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal CtorWithoutParamsMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition ctor)
            {
                // HasParameters is false only when the parameter list is empty.
                return ctor.HasParameters == false;
            }
        }
        
        /// <summary>
        /// Matches constructors with exactly three parameters. When there are no parameters, the
        /// count is not consulted and the result is false.
        /// </summary>
        [Serializable]
        internal class CtorThreeParamsMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal CtorThreeParamsMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition ctor)
            {
                if (ctor.HasParameters == true) {
                    return ctor.Parameters.Count == 3;
                }
                else {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Propagates both the GpuManagedAttribute and GpuManagedDiagnosticAttribute names from a
        /// property to its accessors. Each name is handled independently, so a property may pass on
        /// one, both or neither.
        /// </summary>
        [Serializable]
        internal class GpuManagedPropertyApplier : FSharpFunc<PropertyDefinition , Unit>
        {
            internal GpuManagedPropertyApplier() : base()
            {
            }
            
            public override Unit Invoke(PropertyDefinition propertyDefinition)
            {
                InstrumentationHelpers.PropagatePropertyAttribute(propertyDefinition, "Alea.GpuManagedAttribute");
                InstrumentationHelpers.PropagatePropertyAttribute(propertyDefinition, "Alea.GpuManagedDiagnosticAttribute");
                return null;
            }
        }
        
        /// <summary>
        /// Runs GpuManagedPropertyApplier over every property of one type.
        /// </summary>
        [Serializable]
        internal class PropertyListApplier : FSharpFunc<TypeDefinition , Unit>
        {
            internal PropertyListApplier() : base()
            {
            }
            
            public override Unit Invoke(TypeDefinition typeDefinition)
            {
                SeqModule.Iterate<PropertyDefinition>(new GpuManagedPropertyApplier(), typeDefinition.Properties);
                return null;
            }
        }
        
        /// <summary>
        /// Adds the captured attribute to a method unless one with the same name is already
        /// present. PropagateTypeAttribute runs it for every method of the type.
        /// </summary>
        [Serializable]
        internal class MethodAttributeApplier : FSharpFunc<MethodDefinition , Unit>
        {
            public string attributeName;
            
            public CustomAttribute attribute;
            
            internal MethodAttributeApplier(string attributeName, CustomAttribute attribute) : base()
            {
                this.attributeName = attributeName;
                this.attribute = attribute;
            }
            
            public override Unit Invoke(MethodDefinition methodDefinition)
            {
                // The check is by attribute name, so an existing attribute with different
                // constructor arguments still blocks the copy.
                FSharpOption<CustomAttribute> existingAttribute = Common.FindMethodAttribute(attributeName, methodDefinition);
                if (existingAttribute == null) {
                    methodDefinition.CustomAttributes.Add(attribute);
                }
                return null;
            }
        }
        
        /// <summary>
        /// Applies the same rule to a property's getter and setter. An accessor that is absent is
        /// skipped.
        /// </summary>
        [Serializable]
        internal class PropertyAttributeApplier : FSharpFunc<PropertyDefinition , Unit>
        {
            public string attributeName;
            
            public CustomAttribute attribute;
            
            internal PropertyAttributeApplier(string attributeName, CustomAttribute attribute) : base()
            {
                this.attributeName = attributeName;
                this.attribute = attribute;
            }
            
            public override Unit Invoke(PropertyDefinition propertyDefinition)
            {
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<MethodDefinition>(propertyDefinition.GetMethod, null)) {
                    FSharpOption<CustomAttribute> getAttribute = Common.FindMethodAttribute(attributeName, propertyDefinition.GetMethod);
                    if (getAttribute == null) {
                        propertyDefinition.GetMethod.CustomAttributes.Add(attribute);
                    }
                }
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<MethodDefinition>(propertyDefinition.SetMethod, null)) {
                    FSharpOption<CustomAttribute> setAttribute = Common.FindMethodAttribute(attributeName, propertyDefinition.SetMethod);
                    if (setAttribute == null) {
                        propertyDefinition.SetMethod.CustomAttributes.Add(attribute);
                    }
                    return null;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Propagates both attribute names from a type to its members. Each name is a separate
        /// pass, so a type carrying only one of them passes on just that one.
        /// </summary>
        [Serializable]
        internal class GpuManagedTypeApplier : FSharpFunc<TypeDefinition , Unit>
        {
            internal GpuManagedTypeApplier() : base()
            {
            }
            
            public override Unit Invoke(TypeDefinition typeDefinition)
            {
                InstrumentationHelpers.PropagateTypeAttribute(typeDefinition, "Alea.GpuManagedAttribute");
                InstrumentationHelpers.PropagateTypeAttribute(typeDefinition, "Alea.GpuManagedDiagnosticAttribute");
                return null;
            }
        }
        
        /// <summary>
        /// Selects a method when its settings request a dump of the original body, request a dump
        /// of the instrumented body, or mark it gpuManaged. Any one of the three flags is enough.
        /// </summary>
        [Serializable]
        internal class MethodParamAccessMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal MethodParamAccessMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition methodDefinition)
            {
                Common.MethodParam methodParam = Common.MethodParam.Get(methodDefinition);
                bool isDumped;
                if (methodParam.dumpOriginalFlag) {
                    isDumped = true;
                }
                else {
                    isDumped = methodParam.dumpInstrumentedFlag;
                }
                if (isDumped) {
                    return true;
                }
                else {
                    return methodParam.gpuManaged;
                }
            }
        }
        
        /// <summary>
        /// Filters one type's methods with MethodParamAccessMatcher. SeqModule.Filter is lazy, so
        /// the settings are read only when the result is enumerated.
        /// </summary>
        [Serializable]
        internal class MethodsWithParamFilter : FSharpFunc<TypeDefinition , IEnumerable<MethodDefinition>>
        {
            internal MethodsWithParamFilter() : base()
            {
            }
            
            public override IEnumerable<MethodDefinition> Invoke(TypeDefinition typeDefinition)
            {
                return SeqModule.Filter<MethodDefinition>(new MethodParamAccessMatcher(), typeDefinition.Methods);
            }
        }
        
        /// <summary>
        /// Selects methods whose MethodParam carries the exclusive flag.
        /// </summary>
        [Serializable]
        internal class ExclusiveMethodMatcher : FSharpFunc<MethodDefinition , bool>
        {
            internal ExclusiveMethodMatcher() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition methodDefinition)
            {
                return Common.MethodParam.Get(methodDefinition).exclusive;
            }
        }
        
        /// <summary>
        /// Same test on MethodParam.exclusive as ExclusiveMethodMatcher.
        /// </summary>
        [Serializable]
        internal class ExclusiveMethodFilter : FSharpFunc<MethodDefinition , bool>
        {
            internal ExclusiveMethodFilter() : base()
            {
            }
            
            public override bool Invoke(MethodDefinition methodDefinition)
            {
                return Common.MethodParam.Get(methodDefinition).exclusive;
            }
        }
        
        /// <summary>
        /// Pairs an instruction with the Offset value it holds at the moment the function is
        /// called.
        /// </summary>
        [Serializable]
        internal class InstructionOffsetPair : FSharpFunc<Instruction , Tuple<int , Instruction>>
        {
            internal InstructionOffsetPair() : base()
            {
            }
            
            public override Tuple<int , Instruction> Invoke(Instruction instruction)
            {
                return new Tuple<int , Instruction>(instruction.Offset, instruction);
            }
        }
        
        /// <summary>
        /// Each call adds a new bool local to the method being built through addVariable, so
        /// calling it twice gives two distinct locals.
        /// </summary>
        [Serializable]
        internal class BoolVariableFactory : FSharpFunc<Unit , VariableDefinition>
        {
            public MethodBuildingContext @this;
            
            internal BoolVariableFactory(MethodBuildingContext @this) : base()
            {
                this.@this = @this;
            }

            public override VariableDefinition Invoke(Unit unitVar)
            {
                return this.@this.addVariable(this.@this.moduleContext.moduleDefinition.TypeSystem.Boolean);
            }
        }
        
        /// <summary>
        /// Same bool-local factory as BoolVariableFactory; each invocation adds another local.
        /// </summary>
        [Serializable]
        internal class BoolVariableFactoryB : FSharpFunc<Unit , VariableDefinition>
        {
            public MethodBuildingContext @this;
            
            internal BoolVariableFactoryB(MethodBuildingContext @this) : base()
            {
                this.@this = @this;
            }

            public override VariableDefinition Invoke(Unit unitVar)
            {
                return this.@this.addVariable(this.@this.moduleContext.moduleDefinition.TypeSystem.Boolean);
            }
        }
        
        [Serializable]
        internal class BoolVariableFactoryC : FSharpFunc<Unit , VariableDefinition>
        {
            public MethodBuildingContext @this;
            
            internal BoolVariableFactoryC(MethodBuildingContext @this) : base()
            {
                this.@this = @this;
            }

            public override VariableDefinition Invoke(Unit unitVar)
            {
                return this.@this.addVariable(this.@this.moduleContext.moduleDefinition.TypeSystem.Boolean);
            }
        }
        
        [Serializable]
        internal class BoolVariableFactoryD : FSharpFunc<Unit , VariableDefinition>
        {
            public MethodBuildingContext @this;
            
            internal BoolVariableFactoryD(MethodBuildingContext @this) : base()
            {
                this.@this = @this;
            }

            public override VariableDefinition Invoke(Unit unitVar)
            {
                return this.@this.addVariable(this.@this.moduleContext.moduleDefinition.TypeSystem.Boolean);
            }
        }
        
        /// <summary>
        /// Throws with the given message through FailWith. The Instruction result type only lets it
        /// close a printf format in an instruction-returning position.
        /// </summary>
        [Serializable]
        internal class FailingInstructionFunc : FSharpFunc<string , Instruction>
        {
            internal FailingInstructionFunc() : base()
            {
            }
            
            public override Instruction Invoke(string message)
            {
                return Operators.FailWith<Instruction>(message);
            }
        }
        
        /// <summary>
        /// Pairs a build action with the sequence point held in the shared ref cell at the moment
        /// Invoke runs. SequencePointAction calls it immediately through OptionModule.Map, so the
        /// pair records the point in force for the instruction just visited.
        /// </summary>
        [Serializable]
        internal class SequencePointTracker : FSharpFunc<FSharpFunc<MethodBuildingContext , Unit> , Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>>
        {
            public FSharpRef<FSharpOption<SequencePoint>> currentSequencePointOpt;
            
            internal SequencePointTracker(FSharpRef<FSharpOption<SequencePoint>> currentSequencePointOpt) : base()
            {
                this.currentSequencePointOpt = currentSequencePointOpt;
            }
            
            public override Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>> Invoke(FSharpFunc<MethodBuildingContext , Unit> action)
            {
                return new Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>(currentSequencePointOpt.contents, action);
            }
        }
        
        /// <summary>
        /// Visits instructions one at a time and remembers the most recent sequence point in a ref
        /// cell shared across calls. For each instruction it asks tryGenAction for an optional
        /// build action. An instruction without its own sequence point inherits the last one seen,
        /// so instructions must be visited in order for error locations to be right.
        /// </summary>
        [Serializable]
        internal class SequencePointAction : FSharpFunc<Instruction , FSharpOption<Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>>>
        {
            public MethodBuildingContext @this;
            
            public FSharpFunc<Instruction , FSharpOption<FSharpFunc<MethodBuildingContext , Unit>>> tryGenAction;
            
            public FSharpRef<FSharpOption<SequencePoint>> currentSequencePointOpt;
            
            internal SequencePointAction(MethodBuildingContext @this, FSharpFunc<Instruction , FSharpOption<FSharpFunc<MethodBuildingContext , Unit>>> tryGenAction, FSharpRef<FSharpOption<SequencePoint>> currentSequencePointOpt) : base()
            {
                this.@this = @this;
                this.tryGenAction = tryGenAction;
                this.currentSequencePointOpt = currentSequencePointOpt;
            }

            public override FSharpOption<Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>> Invoke(Instruction instruction)
            {
                // Only a non-null sequence point overwrites the cell, so the previous point stays
                // in force across instructions that have none.
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<SequencePoint>(instruction.SequencePoint, null)) {
                    currentSequencePointOpt.contents = FSharpOption<SequencePoint>.Some(instruction.SequencePoint);
                }
                FSharpOption<Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>> result;
                try {
                    // When tryGenAction returns None, no tracker runs and the result is None.
                    result = OptionModule.Map<FSharpFunc<MethodBuildingContext , Unit> , Tuple<FSharpOption<SequencePoint> , FSharpFunc<MethodBuildingContext , Unit>>>(new SequencePointTracker(currentSequencePointOpt), this.tryGenAction.Invoke(instruction));
                }
                catch (Exception exn) {
                    // The error is logged against the current point and then replaced by a plain
                    // 'STOP' exception, so generation ends here instead of continuing with the
                    // next instruction as RunWithErrorLogging would.
                    this.@this.context.LogError(currentSequencePointOpt.contents, exn);
                    throw new Exception("STOP");
                }
                return result;
            }
        }
        
        [Serializable]
        internal sealed partial class ResetFlagsSequence : GeneratedSequenceBase<Instruction>
        {
            /// <summary>
            /// Lazily emits instructions that clear the method's per-barrier state. For every
            /// object cache local it emits ldnull then stloc. Then, for each of the four host flag
            /// locals (read, read-write, write, none) that has already been created, it emits
            /// ldc.i4.0 then stloc. A flag whose Lazy was never forced is skipped, so resetting
            /// does not create unused locals.
            /// </summary>
            public MethodBuildingContext @this;
            
            public VariableDefinition @var;
            
            public IEnumerator<VariableDefinition> @enum;
            
            /// <summary>
            /// Resume point: 0 start; 1 enumerator open; 2 after ldnull, awaiting stloc; 3 after a
            /// cache stloc; 4, 6, 8 and 10 after a flag's ldc.i4.0; 5, 7, 9 and 11 after that
            /// flag's stloc; 12 finished.
            /// </summary>
            public int state;
            
            public Instruction current;
            
            internal ResetFlagsSequence(MethodBuildingContext @this, VariableDefinition @var, IEnumerator<VariableDefinition> @enum, int state, Instruction current) : base()
            {
                this.@this = @this;
                this.@var = @var;
                this.@enum = @enum;
                this.state = state;
                this.current = current;
            }

            /// <summary>
            /// Returns 1 after placing the next instruction in current, and 0 when exhausted. Each
            /// case advances state before returning, so the next call resumes after the instruction
            /// just produced.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        // The cache locals are read when enumeration starts, not when the sequence
                        // object was built, so locals added in between are included.
                        this.@enum = this.@this.localObjectCacheVars.GetEnumerator();
                        this.state = 1;
                        return this.NextCacheVar();
                    case 1:
                        return this.EndCacheVars();
                    case 2:
                        this.state = 3;
                        // Stores the null pushed by the preceding ldnull into the cache local, so
                        // the next comparison in BarrierCallSequence no longer matches the
                        // previously cached array.
                        this.current = Instruction.Create(OpCodes.Stloc, @var);
                        return 1;
                    case 3:
                        // Drops the reference to the finished local before fetching the next one.
                        @var = null;
                        return this.NextCacheVar();
                    case 4:
                        this.state = 5;
                        // Pops the 0 pushed by NextFlag into the read flag. FlagCheckSequence then
                        // sees false and calls its barrier again.
                        this.current = Instruction.Create(OpCodes.Stloc, this.@this.localHostReadFlagVar.Value);
                        return 1;
                    case 5:
                        return this.NextFlag(1);
                    case 6:
                        this.state = 7;
                        this.current = Instruction.Create(OpCodes.Stloc, this.@this.localHostReadWriteFlagVar.Value);
                        return 1;
                    case 7:
                        return this.NextFlag(2);
                    case 8:
                        this.state = 9;
                        this.current = Instruction.Create(OpCodes.Stloc, this.@this.localHostWriteFlagVar.Value);
                        return 1;
                    case 9:
                        return this.NextFlag(3);
                    case 10:
                        this.state = 11;
                        this.current = Instruction.Create(OpCodes.Stloc, this.@this.localHostNoneFlagVar.Value);
                        return 1;
                    case 11:
                        return this.NextFlag(4);
                    default:
                        this.current = null;
                        return 0;
                }
            }
            
            /// <summary>
            /// Advances over the cache locals; when none remain, it closes the enumerator and moves
            /// on to the flags.
            /// </summary>
            private int NextCacheVar()
            {
                if (this.@enum.MoveNext()) {
                    this.@var = this.@enum.Current;
                    this.state = 2;
                    this.current = Instruction.Create(OpCodes.Ldnull);
                    return 1;
                }
                return this.EndCacheVars();
            }
            
            /// <summary>
            /// Sets the finished state before disposing, so a later Close does not dispose the
            /// enumerator again. Then the flag scan starts from index 0.
            /// </summary>
            private int EndCacheVars()
            {
                this.state = 12;
                LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<VariableDefinition>>(this.@enum);
                this.@enum = null;
                return this.NextFlag(0);
            }
            
            /// <summary>
            /// Emits ldc.i4.0 for the first created flag whose index is at least firstFlag (0 read,
            /// 1 read-write, 2 write, 3 none) and records which stloc must follow. For example, if
            /// only the write flag exists, NextFlag(0) skips 0 and 1 and moves to state 8. After
            /// its stloc, NextFlag(3) finds nothing and ends the sequence.
            /// </summary>
            private int NextFlag(int firstFlag)
            {
                if (firstFlag <= 0 && this.@this.localHostReadFlagVar.IsValueCreated) {
                    this.state = 4;
                    this.current = Instruction.Create(OpCodes.Ldc_I4_0);
                    return 1;
                }
                if (firstFlag <= 1 && this.@this.localHostReadWriteFlagVar.IsValueCreated) {
                    this.state = 6;
                    this.current = Instruction.Create(OpCodes.Ldc_I4_0);
                    return 1;
                }
                if (firstFlag <= 2 && this.@this.localHostWriteFlagVar.IsValueCreated) {
                    this.state = 8;
                    this.current = Instruction.Create(OpCodes.Ldc_I4_0);
                    return 1;
                }
                if (firstFlag <= 3 && this.@this.localHostNoneFlagVar.IsValueCreated) {
                    this.state = 10;
                    this.current = Instruction.Create(OpCodes.Ldc_I4_0);
                    return 1;
                }
                this.state = 12;
                this.current = null;
                return 0;
            }
            
            /// <summary>
            /// Disposes the cache-local enumerator only in states 1 to 3, where it is open. Every
            /// other state holds no enumerator, so they only move to the finished state.
            /// </summary>
            public override void Close()
            {
                if (this.state == 12) {
                    return;
                }
                if (this.state == 1 || this.state == 2 || this.state == 3) {
                    this.state = 12;
                    LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<VariableDefinition>>(this.@enum);
                }
                this.state = 12;
                this.current = null;
            }
            
            /// <summary>
            /// True exactly while the enumerator is live, which tells the caller that Close has
            /// something to dispose.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    return this.state == 1 || this.state == 2 || this.state == 3;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            /// <summary>
            /// A fresh enumeration starts at state 0 with no enumerator, so each pass re-reads the
            /// context's cache locals and flag Lazies.
            /// </summary>
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new ResetFlagsSequence(this.@this, null, null, 0, null);
            }
        }
        
        /// <summary>
        /// Identity function on instructions, for places that take an instruction mapping but need
        /// no change.
        /// </summary>
        [Serializable]
        internal class IdentityInstructionFunc : FSharpFunc<Instruction , Instruction>
        {
            internal IdentityInstructionFunc() : base()
            {
            }
            
            public override Instruction Invoke(Instruction x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class IdentityStringFuncM : FSharpFunc<string , string>
        {
            internal IdentityStringFuncM() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class IdentityStringFuncN : FSharpFunc<string , string>
        {
            internal IdentityStringFuncN() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncH : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncH() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Extracts the boxed Value of each constructor argument so the values can be printed.
        /// </summary>
        [Serializable]
        internal class ArgumentValueSelector : FSharpFunc<CustomAttributeArgument , object>
        {
            internal ArgumentValueSelector() : base()
            {
            }
            
            public override object Invoke(CustomAttributeArgument arg)
            {
                return arg.Value;
            }
        }
        
        [Serializable]
        internal class AttributeWithArgumentsLogText : FSharpFunc<string , string>
        {
            internal AttributeWithArgumentsLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Forwards the list stage of the 'name : args' formatter.
        /// </summary>
        [Serializable]
        internal class FormatArgsCurried : FSharpFunc<FSharpList<object> , string>
        {
            public FSharpFunc<FSharpList<object> , string> innerFunc;
            
            internal FormatArgsCurried(FSharpFunc<FSharpList<object> , string> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override string Invoke(FSharpList<object> value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// Applies the attribute name first and wraps the remaining list stage, so InvokeFast can
        /// supply both arguments.
        /// </summary>
        [Serializable]
        internal class FormatArgsCurriedOuter : FSharpFunc<string , FSharpFunc<FSharpList<object> , string>>
        {
            public FSharpFunc<string , FSharpFunc<FSharpList<object> , string>> innerFunc;
            
            internal FormatArgsCurriedOuter(FSharpFunc<string , FSharpFunc<FSharpList<object> , string>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<FSharpList<object> , string> Invoke(string value)
            {
                return new FormatArgsCurried(this.innerFunc.Invoke(value));
            }
        }
        
        [Serializable]
        internal class AttributeWithoutArgumentsLogText : FSharpFunc<string , string>
        {
            internal AttributeWithoutArgumentsLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Logs one custom attribute at info level as 'Name : args'. With constructor arguments,
        /// the values print as an F# list via %A. Without any, the text ends in ' : []', so both
        /// forms look alike in the log.
        /// </summary>
        [Serializable]
        internal class AttributeLogger : FSharpFunc<CustomAttribute , Unit>
        {
            public MethodContext @this;
            
            internal AttributeLogger(MethodContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(CustomAttribute attribute)
            {
                if (attribute.HasConstructorArguments) {
                    FSharpList<object> arguments;
                    // ToList forces the lazy map, so %A prints the actual values rather than a
                    // sequence placeholder.
                    arguments = SeqModule.ToList<object>(SeqModule.Map<CustomAttributeArgument , object>(new ArgumentValueSelector(), attribute.ConstructorArguments));
                    FSharpFunc<string , FSharpFunc<FSharpList<object> , string>> format = PrintfModule.PrintFormatToStringThen<string , FSharpFunc<string , FSharpFunc<FSharpList<object> , string>>>(new AttributeWithArgumentsLogText(), new PrintfFormat<FSharpFunc<string , FSharpFunc<FSharpList<object> , string>> , Unit , string , string , Tuple<string , FSharpList<object>>>("%s : %A"));
                    this.@this.context.LogInfo(FSharpFunc<string , FSharpList<object>>.InvokeFast<string>(new FormatArgsCurriedOuter(format), attribute.AttributeType.Name, arguments));
                    return null;
                }
                else {
                    this.@this.context.LogInfo(PrintfModule.PrintFormatToStringThen<string , FSharpFunc<string , string>>(new AttributeWithoutArgumentsLogText(), new PrintfFormat<FSharpFunc<string , string> , Unit , string , string , string>("%s : []")).Invoke(attribute.AttributeType.Name));
                    return null;
                }
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncJ : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncJ() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class VariableLogText : FSharpFunc<string , string>
        {
            internal VariableLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class TypeRefFormatFunc : FSharpFunc<TypeReference , string>
        {
            public FSharpFunc<TypeReference , string> innerFunc;
            
            internal TypeRefFormatFunc(FSharpFunc<TypeReference , string> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override string Invoke(TypeReference value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        [Serializable]
        internal class TypeRefFormatCurried : FSharpFunc<string , FSharpFunc<TypeReference , string>>
        {
            public FSharpFunc<string , FSharpFunc<TypeReference , string>> innerFunc;
            
            internal TypeRefFormatCurried(FSharpFunc<string , FSharpFunc<TypeReference , string>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<TypeReference , string> Invoke(string value)
            {
                return new TypeRefFormatFunc(this.innerFunc.Invoke(value));
            }
        }
        
        /// <summary>
        /// Logs a local variable at info level as its name followed by %O of its type.
        /// </summary>
        [Serializable]
        internal class VariableLogger : FSharpFunc<VariableDefinition , Unit>
        {
            public MethodContext @this;
            
            internal VariableLogger(MethodContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(VariableDefinition variableDefinition)
            {
                FSharpFunc<string , FSharpFunc<TypeReference , string>> format = PrintfModule.PrintFormatToStringThen<string , FSharpFunc<string , FSharpFunc<TypeReference , string>>>(new VariableLogText(), new PrintfFormat<FSharpFunc<string , FSharpFunc<TypeReference , string>> , Unit , string , string , Tuple<string , TypeReference>>("%s : %O"));
                this.@this.context.LogInfo(FSharpFunc<string , TypeReference>.InvokeFast<string>(new TypeRefFormatCurried(format), variableDefinition.Name, variableDefinition.VariableType));
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncL : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncL() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        [Serializable]
        internal class InstructionLogText : FSharpFunc<string , string>
        {
            internal InstructionLogText() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Logs one instruction at info level through %O, which uses the instruction's ToString
        /// text.
        /// </summary>
        [Serializable]
        internal class InstructionLogger : FSharpFunc<Instruction , Unit>
        {
            public MethodContext @this;
            
            internal InstructionLogger(MethodContext @this) : base()
            {
                this.@this = @this;
            }

            public override Unit Invoke(Instruction instruction)
            {
                this.@this.context.LogInfo(PrintfModule.PrintFormatToStringThen<string , FSharpFunc<Instruction , string>>(new InstructionLogText(), new PrintfFormat<FSharpFunc<Instruction , string> , Unit , string , string , Instruction>("%O")).Invoke(instruction));
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncM : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncM() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Adapts Context.LogDebug to an F# string → unit function.
        /// </summary>
        [Serializable]
        internal class DebugLogFunc : FSharpFunc<string , Unit>
        {
            public Context objectArg;
            
            internal DebugLogFunc(Context objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.LogDebug(value);
                return null;
            }
        }
        
        [Serializable]
        internal class StringPassThroughFuncN : FSharpFunc<string , string>
        {
            internal StringPassThroughFuncN() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return x;
            }
        }
        
        /// <summary>
        /// Resolves a method reference to its definition before asking the module context for its
        /// access pair, since access is tracked on resolved definitions.
        /// </summary>
        [Serializable]
        internal class MethodAccessGetter : FSharpFunc<MethodReference , Tuple<bool , bool>>
        {
            public MethodContext @this;
            
            internal MethodAccessGetter(MethodContext @this) : base()
            {
                this.@this = @this;
            }

            public override Tuple<bool , bool> Invoke(MethodReference methodReference)
            {
                return this.@this.moduleContext.getMethodAccess(Common.resolveMethod(methodReference));
            }
        }
        
        /// <summary>
        /// Returns the build context's instruction for an IL offset through GetInstruction.
        /// </summary>
        [Serializable]
        internal class InstructionFetcher : FSharpFunc<int , Instruction>
        {
            public MethodBuildingContext ctx;
            
            internal InstructionFetcher(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Instruction Invoke(int offset)
            {
                return ctx.GetInstruction(offset);
            }
        }
        
        /// <summary>
        /// Same LogDebug adapter as DebugLogFunc.
        /// </summary>
        [Serializable]
        internal class DebugLogFuncB : FSharpFunc<string , Unit>
        {
            public Context objectArg;
            
            internal DebugLogFuncB(Context objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.LogDebug(value);
                return null;
            }
        }
        
        /// <summary>
        /// Same offset-to-instruction lookup as InstructionFetcher.
        /// </summary>
        [Serializable]
        internal class InstructionFetcherB : FSharpFunc<int , Instruction>
        {
            public MethodBuildingContext ctx;
            
            internal InstructionFetcherB(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Instruction Invoke(int offset)
            {
                return ctx.GetInstruction(offset);
            }
        }
        
        [Serializable]
        internal class DebugLogFuncC : FSharpFunc<string , Unit>
        {
            public Context objectArg;
            
            internal DebugLogFuncC(Context objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.LogDebug(value);
                return null;
            }
        }
        
        [Serializable]
        internal class InstructionFetcherC : FSharpFunc<int , Instruction>
        {
            public MethodBuildingContext ctx;
            
            internal InstructionFetcherC(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Instruction Invoke(int offset)
            {
                return ctx.GetInstruction(offset);
            }
        }
        
        [Serializable]
        internal class DebugLogFuncD : FSharpFunc<string , Unit>
        {
            public Context objectArg;
            
            internal DebugLogFuncD(Context objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(string value)
            {
                this.objectArg.LogDebug(value);
                return null;
            }
        }
        
        [Serializable]
        internal class InstructionFetcherD : FSharpFunc<int , Instruction>
        {
            public MethodBuildingContext ctx;
            
            internal InstructionFetcherD(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Instruction Invoke(int offset)
            {
                return ctx.GetInstruction(offset);
            }
        }
        
        /// <summary>
        /// Fold step that keeps the larger of the running offset and the range's To. For example, a
        /// running 3 and To 9 give 9, and a running 9 and To 5 give 9.
        /// </summary>
        [Serializable]
        internal class OffsetMaxAccumulator : OptimizedClosures.FSharpFunc<int , ILRange , int>
        {
            internal OffsetMaxAccumulator() : base()
            {
            }
            
            public override int Invoke(int offset, ILRange range)
            {
                int rangeEnd = range.To;
                if (offset < rangeEnd) {
                    return rangeEnd;
                }
                return offset;
            }
        }
        
        /// <summary>
        /// Throws with the formatted message. The option result type only lets it close the format
        /// used in CreateArrayBarrier.
        /// </summary>
        [Serializable]
        internal class FailWithOptionFunc : FSharpFunc<string , FSharpOption<MethodReference>>
        {
            internal FailWithOptionFunc() : base()
            {
            }
            
            public override FSharpOption<MethodReference> Invoke(string message)
            {
                return Operators.FailWith<FSharpOption<MethodReference>>(message);
            }
        }
        
        /// <summary>
        /// Returned by CreateArrayBarrier when the access needs no barrier; invoking it changes
        /// nothing.
        /// </summary>
        [Serializable]
        internal class NoOpFunc<T> : FSharpFunc<T , Unit>
        {
            internal NoOpFunc() : base()
            {
            }
            
            public override Unit Invoke(T ignored)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Throws a plain Exception carrying the message and never returns a TResult.
        /// </summary>
        [Serializable]
        internal class FailWithFunc<TResult> : FSharpFunc<string , TResult>
        {
            internal FailWithFunc() : base()
            {
            }
            
            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        
        /// <summary>
        /// Last stage of the three-argument curry chain used by FailArrayExpression; it applies the
        /// ILCode.
        /// </summary>
        [Serializable]
        internal class IlCodeCurried<TResult> : FSharpFunc<ILCode , TResult>
        {
            public FSharpFunc<ILCode , TResult> innerFunc;
            
            internal IlCodeCurried(FSharpFunc<ILCode , TResult> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override TResult Invoke(ILCode value)
            {
                return this.innerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// Middle stage: applies the Type and wraps what remains in IlCodeCurried.
        /// </summary>
        [Serializable]
        internal class TypeCurried<TResult> : FSharpFunc<Type , FSharpFunc<ILCode , TResult>>
        {
            public FSharpFunc<Type , FSharpFunc<ILCode , TResult>> innerFunc;
            
            internal TypeCurried(FSharpFunc<Type , FSharpFunc<ILCode , TResult>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<ILCode , TResult> Invoke(Type value)
            {
                return new IlCodeCurried<TResult>(this.innerFunc.Invoke(value));
            }
        }
        
        /// <summary>
        /// First stage: applies the expression and wraps what remains in TypeCurried, so InvokeFast
        /// can drive all three arguments at once.
        /// </summary>
        [Serializable]
        internal class ExpressionCurried<TResult> : FSharpFunc<ILExpression , FSharpFunc<Type , FSharpFunc<ILCode , TResult>>>
        {
            public FSharpFunc<ILExpression , FSharpFunc<Type , FSharpFunc<ILCode , TResult>>> innerFunc;
            
            internal ExpressionCurried(FSharpFunc<ILExpression , FSharpFunc<Type , FSharpFunc<ILCode , TResult>>> innerFunc) : base()
            {
                this.innerFunc = innerFunc;
            }
            
            public override FSharpFunc<Type , FSharpFunc<ILCode , TResult>> Invoke(ILExpression value)
            {
                return new TypeCurried<TResult>(this.innerFunc.Invoke(value));
            }
        }
        
        /// <summary>
        /// Store step for parameters. Nothing needs capturing because ldarg can reload the array at
        /// any point in the method.
        /// </summary>
        [Serializable]
        internal class NoOpUnitFunc : FSharpFunc<Unit , Unit>
        {
            internal NoOpUnitFunc() : base()
            {
            }
            
            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Creates a new ldarg instruction for the variable's original parameter on every call.
        /// BarrierCallSequence calls it three times because each position in the body needs its own
        /// Instruction object.
        /// </summary>
        [Serializable]
        internal class LoadArgInstructionFunc : FSharpFunc<Unit , Instruction>
        {
            public ILVariable @var;
            
            internal LoadArgInstructionFunc(ILVariable @var) : base()
            {
                this.@var = @var;
            }
            
            public override Instruction Invoke(Unit unit)
            {
                return Instruction.Create(OpCodes.Ldarg, @var.OriginalParameter);
            }
        }
        
        /// <summary>
        /// Yields dup, then stloc arrayVar, then the original instruction. Placed where
        /// instructionAfterArray stood, it saves a copy of the value on top of the stack just
        /// before that instruction runs and leaves the stack as it was.
        /// </summary>
        [Serializable]
        internal sealed class ArrayDupSequence : GeneratedSequenceBase<Instruction>
        {
            public Instruction instructionAfterArray;
            
            public VariableDefinition arrayVar;
            
            public int state;
            
            public Instruction current;
            
            public ArrayDupSequence(Instruction instructionAfterArray, VariableDefinition arrayVar, int state, Instruction current) : base()
            {
                this.instructionAfterArray = instructionAfterArray;
                this.arrayVar = arrayVar;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        this.state = 1;
                        this.current = Instruction.Create(OpCodes.Dup);
                        return 1;
                    case 1:
                        this.state = 2;
                        this.current = Instruction.Create(OpCodes.Stloc, arrayVar);
                        return 1;
                    case 2:
                        this.state = 3;
                        this.current = instructionAfterArray;
                        return 1;
                    default:
                        this.state = 4;
                        this.current = null;
                        return 0;
                }
            }
            
            /// <summary>
            /// There is nothing to dispose, so closing only jumps to the final state; CheckClose is
            /// false for the same reason.
            /// </summary>
            public override void Close()
            {
                this.state = 4;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            /// <summary>
            /// A fresh enumeration builds new dup and stloc instructions but yields the same
            /// instructionAfterArray object.
            /// </summary>
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new ArrayDupSequence(instructionAfterArray, arrayVar, 0, null);
            }
        }
        
        /// <summary>
        /// Store step for a captured symbol. It replaces instructionAfterArray with a dup/stloc
        /// sequence that still ends in that instruction.
        /// </summary>
        [Serializable]
        internal class ArrayStoreAction : FSharpFunc<Unit , Unit>
        {
            public MethodBuildingContext ctx;
            
            public Instruction instructionAfterArray;
            
            public VariableDefinition arrayVar;
            
            internal ArrayStoreAction(MethodBuildingContext ctx, Instruction instructionAfterArray, VariableDefinition arrayVar) : base()
            {
                this.ctx = ctx;
                this.instructionAfterArray = instructionAfterArray;
                this.arrayVar = arrayVar;
            }
            
            public override Unit Invoke(Unit unit)
            {
                ctx.ReplaceInstruction(instructionAfterArray, new ArrayDupSequence(instructionAfterArray, arrayVar, 0, null));
                return null;
            }
        }
        
        /// <summary>
        /// Reload step: each call makes a new ldloc of the captured local.
        /// </summary>
        [Serializable]
        internal class LoadArrayVarFunc : FSharpFunc<Unit , Instruction>
        {
            public VariableDefinition arrayVar;
            
            internal LoadArrayVarFunc(VariableDefinition arrayVar) : base()
            {
                this.arrayVar = arrayVar;
            }
            
            public override Instruction Invoke(Unit unit)
            {
                return Instruction.Create(OpCodes.Ldloc, arrayVar);
            }
        }
        
        /// <summary>
        /// Same instructions as ArrayDupSequence. It is paired with ArrayStoreActionB and
        /// LoadArrayVarFuncB in CreateArrayBarrier's first capture strategy.
        /// </summary>
        [Serializable]
        internal sealed class ArrayDupSequenceB : GeneratedSequenceBase<Instruction>
        {
            public Instruction instructionAfterArray;
            
            public VariableDefinition arrayVar;
            
            public int state;
            
            public Instruction current;
            
            public ArrayDupSequenceB(Instruction instructionAfterArray, VariableDefinition arrayVar, int state, Instruction current) : base()
            {
                this.instructionAfterArray = instructionAfterArray;
                this.arrayVar = arrayVar;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        this.state = 1;
                        this.current = Instruction.Create(OpCodes.Dup);
                        return 1;
                    case 1:
                        this.state = 2;
                        this.current = Instruction.Create(OpCodes.Stloc, arrayVar);
                        return 1;
                    case 2:
                        this.state = 3;
                        this.current = instructionAfterArray;
                        return 1;
                    default:
                        this.state = 4;
                        this.current = null;
                        return 0;
                }
            }
            
            public override void Close()
            {
                this.state = 4;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new ArrayDupSequenceB(instructionAfterArray, arrayVar, 0, null);
            }
        }
        
        /// <summary>
        /// Store step for an array expression that maps directly to an instruction. It inserts
        /// ArrayDupSequenceB in place of that instruction.
        /// </summary>
        [Serializable]
        internal class ArrayStoreActionB : FSharpFunc<Unit , Unit>
        {
            public MethodBuildingContext ctx;
            
            public Instruction instructionAfterArray;
            
            public VariableDefinition arrayVar;
            
            internal ArrayStoreActionB(MethodBuildingContext ctx, Instruction instructionAfterArray, VariableDefinition arrayVar) : base()
            {
                this.ctx = ctx;
                this.instructionAfterArray = instructionAfterArray;
                this.arrayVar = arrayVar;
            }
            
            public override Unit Invoke(Unit unit)
            {
                ctx.ReplaceInstruction(instructionAfterArray, new ArrayDupSequenceB(instructionAfterArray, arrayVar, 0, null));
                return null;
            }
        }
        
        /// <summary>
        /// Reload step for ArrayStoreActionB's local; each call makes a new ldloc.
        /// </summary>
        [Serializable]
        internal class LoadArrayVarFuncB : FSharpFunc<Unit , Instruction>
        {
            public VariableDefinition arrayVar;
            
            internal LoadArrayVarFuncB(VariableDefinition arrayVar) : base()
            {
                this.arrayVar = arrayVar;
            }
            
            public override Instruction Invoke(Unit unit)
            {
                return Instruction.Create(OpCodes.Ldloc, arrayVar);
            }
        }
        
        /// <summary>
        /// Yields ldloc cache, load array, beq instruction, load array, call barrier, load array,
        /// stloc cache, then instruction. If the array equals the one cached by the last barrier at
        /// this site, beq jumps straight to the original instruction. Otherwise the barrier runs
        /// and the array becomes the cached value. For example, a loop reading the same array on
        /// every pass calls the barrier only on the first pass, until a reset stores null in the
        /// cache.
        /// </summary>
        [Serializable]
        internal sealed class BarrierCallSequence : GeneratedSequenceBase<Instruction>
        {
            public Instruction instruction;
            
            public MethodReference barrierMethod;
            
            public FSharpFunc<Unit , Instruction> createLoadArrayInstruction;
            
            public VariableDefinition cacheVar;
            
            public int state;
            
            public Instruction current;
            
            public BarrierCallSequence(Instruction instruction, MethodReference barrierMethod, FSharpFunc<Unit , Instruction> createLoadArrayInstruction, VariableDefinition cacheVar, int state, Instruction current) : base()
            {
                this.instruction = instruction;
                this.barrierMethod = barrierMethod;
                this.createLoadArrayInstruction = createLoadArrayInstruction;
                this.cacheVar = cacheVar;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        this.state = 1;
                        this.current = Instruction.Create(OpCodes.Ldloc, cacheVar);
                        return 1;
                    case 1:
                        this.state = 2;
                        // Each load step asks for a new instruction, so the three array loads are
                        // distinct objects.
                        this.current = this.createLoadArrayInstruction.Invoke(null);
                        return 1;
                    case 2:
                        this.state = 3;
                        // The branch target is the original instruction, which this sequence ends
                        // with, so the skip lands just past the barrier code.
                        this.current = Instruction.Create(OpCodes.Beq, instruction);
                        return 1;
                    case 3:
                        this.state = 4;
                        this.current = this.createLoadArrayInstruction.Invoke(null);
                        return 1;
                    case 4:
                        this.state = 5;
                        // The barrier receives the array loaded just before it. The next load then
                        // feeds the stloc that updates the cache.
                        this.current = Instruction.Create(OpCodes.Call, barrierMethod);
                        return 1;
                    case 5:
                        this.state = 6;
                        this.current = this.createLoadArrayInstruction.Invoke(null);
                        return 1;
                    case 6:
                        this.state = 7;
                        this.current = Instruction.Create(OpCodes.Stloc, cacheVar);
                        return 1;
                    case 7:
                        this.state = 8;
                        this.current = instruction;
                        return 1;
                    default:
                        this.state = 9;
                        this.current = null;
                        return 0;
                }
            }
            
            public override void Close()
            {
                this.state = 9;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new BarrierCallSequence(instruction, barrierMethod, createLoadArrayInstruction, cacheVar, 0, null);
            }
        }
        
        /// <summary>
        /// Deferred edit returned by CreateArrayBarrier. It first runs the store step, which may
        /// insert the dup/stloc capture at another instruction, then replaces the access
        /// instruction with BarrierCallSequence. Its argument is ignored.
        /// </summary>
        [Serializable]
        internal class BarrierInvokeAction<T> : FSharpFunc<T , Unit>
        {
            public MethodBuildingContext ctx;
            
            public Instruction instruction;
            
            public MethodReference barrierMethod;
            
            public FSharpFunc<Unit , Unit> storeArray;
            
            public FSharpFunc<Unit , Instruction> createLoadArrayInstruction;
            
            public VariableDefinition cacheVar;
            
            internal BarrierInvokeAction(MethodBuildingContext ctx, Instruction instruction, MethodReference barrierMethod, FSharpFunc<Unit , Unit> storeArray, FSharpFunc<Unit , Instruction> createLoadArrayInstruction, VariableDefinition cacheVar) : base()
            {
                this.ctx = ctx;
                this.instruction = instruction;
                this.barrierMethod = barrierMethod;
                this.storeArray = storeArray;
                this.createLoadArrayInstruction = createLoadArrayInstruction;
                this.cacheVar = cacheVar;
            }
            
            public override Unit Invoke(T ignored)
            {
                this.storeArray.Invoke(null);
                ctx.ReplaceInstruction(instruction, new BarrierCallSequence(instruction, barrierMethod, createLoadArrayInstruction, cacheVar, 0, null));
                return null;
            }
        }
        
        /// <summary>
        /// Makes a call instruction to the chosen barrier-all method.
        /// </summary>
        [Serializable]
        internal class CallInstructionFunc : FSharpFunc<MethodReference , Instruction>
        {
            internal CallInstructionFunc() : base()
            {
            }
            
            public override Instruction Invoke(MethodReference barrierMethod)
            {
                return Instruction.Create(OpCodes.Call, barrierMethod);
            }
        }
        
        /// <summary>
        /// Yields ldloc flag, brtrue instruction, the barrier call, ldc.i4.1, stloc flag, then
        /// instruction. The barrier runs only while the flag is false and then sets it, so later
        /// calls sharing that flag skip the barrier until a reset stores 0 in it again.
        /// </summary>
        [Serializable]
        internal sealed class FlagCheckSequence : GeneratedSequenceBase<Instruction>
        {
            public Instruction instruction;
            
            public VariableDefinition flagVar;
            
            public Instruction instructionBarrierMethod;
            
            public int state;
            
            public Instruction current;
            
            public FlagCheckSequence(Instruction instruction, VariableDefinition flagVar, Instruction instructionBarrierMethod, int state, Instruction current) : base()
            {
                this.instruction = instruction;
                this.flagVar = flagVar;
                this.instructionBarrierMethod = instructionBarrierMethod;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        this.state = 1;
                        this.current = Instruction.Create(OpCodes.Ldloc, flagVar);
                        return 1;
                    case 1:
                        this.state = 2;
                        // The branch target is the original instruction at the end of this
                        // sequence, so a set flag jumps past the barrier and the flag update.
                        this.current = Instruction.Create(OpCodes.Brtrue, instruction);
                        return 1;
                    case 2:
                        this.state = 3;
                        this.current = instructionBarrierMethod;
                        return 1;
                    case 3:
                        this.state = 4;
                        this.current = Instruction.Create(OpCodes.Ldc_I4_1);
                        return 1;
                    case 4:
                        this.state = 5;
                        this.current = Instruction.Create(OpCodes.Stloc, flagVar);
                        return 1;
                    case 5:
                        this.state = 6;
                        this.current = instruction;
                        return 1;
                    default:
                        this.state = 7;
                        this.current = null;
                        return 0;
                }
            }
            
            public override void Close()
            {
                this.state = 7;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new FlagCheckSequence(instruction, flagVar, instructionBarrierMethod, 0, null);
            }
        }
        
        /// <summary>
        /// Applies FlagCheckSequence at the call instruction when doBuild is set.
        /// CreateBarrierAction sets doBuild only when both options hold values, so both .Value
        /// reads find one.
        /// </summary>
        [Serializable]
        internal class FlagSetAction : FSharpFunc<Unit , Unit>
        {
            public MethodBuildingContext ctx;
            
            public Instruction instruction;
            
            public FSharpOption<VariableDefinition> flagVarOpt;
            
            public FSharpOption<Instruction> instructionBarrierMethodOpt;
            
            public bool doBuild;
            
            internal FlagSetAction(MethodBuildingContext ctx, Instruction instruction, FSharpOption<VariableDefinition> flagVarOpt, FSharpOption<Instruction> instructionBarrierMethodOpt, bool doBuild) : base()
            {
                this.ctx = ctx;
                this.instruction = instruction;
                this.flagVarOpt = flagVarOpt;
                this.instructionBarrierMethodOpt = instructionBarrierMethodOpt;
                this.doBuild = doBuild;
            }
            
            public override Unit Invoke(Unit unit)
            {
                if (doBuild) {
                    ctx.ReplaceInstruction(instruction, new FlagCheckSequence(instruction, flagVarOpt.Value, instructionBarrierMethodOpt.Value, 0, null));
                    return null;
                }
                else {
                    return null;
                }
            }
        }
        
        [Serializable]
        internal sealed partial class ResetCacheSequence : GeneratedSequenceBase<Instruction>
        {
            /// <summary>
            /// Yields the context's reset instructions, then a call to SetInManagedFlagMethod, then
            /// the original instruction. The reset instructions come from
            /// ResetLocalCacheAndFlagVars and are fetched when enumeration starts.
            /// </summary>
            public MethodBuildingContext ctx;
            
            public MethodContext @this;
            
            public Instruction instruction;
            
            public Instruction currentInstruction;
            
            public IEnumerator<Instruction> @enum;
            
            /// <summary>
            /// Resume point: 0 start; 1 enumerator open; 2 after yielding a reset instruction; 3
            /// after the SetInManaged call; 4 after the original instruction; 5 finished.
            /// </summary>
            public int state;
            
            public Instruction current;
            
            internal ResetCacheSequence(MethodBuildingContext ctx, MethodContext @this, Instruction instruction, Instruction currentInstruction, IEnumerator<Instruction> @enum, int state, Instruction current) : base()
            {
                this.ctx = ctx;
                this.@this = @this;
                this.instruction = instruction;
                this.currentInstruction = currentInstruction;
                this.@enum = @enum;
                this.state = state;
                this.current = current;
            }

            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        // The reset list is requested here rather than in the constructor, so it
                        // reflects the context's locals at the time the sequence is enumerated.
                        this.@enum = ctx.ResetLocalCacheAndFlagVars().GetEnumerator();
                        this.state = 1;
                        return this.NextResetInstruction();
                    case 1:
                        return this.EndResetInstructions();
                    case 2:
                        this.currentInstruction = null;
                        return this.NextResetInstruction();
                    case 3:
                        this.state = 4;
                        this.current = instruction;
                        return 1;
                    default:
                        this.state = 5;
                        this.current = null;
                        return 0;
                }
            }
            
            private int NextResetInstruction()
            {
                if (this.@enum.MoveNext()) {
                    this.currentInstruction = this.@enum.Current;
                    this.state = 2;
                    this.current = this.currentInstruction;
                    return 1;
                }
                return this.EndResetInstructions();
            }
            
            /// <summary>
            /// Closes the reset enumerator, then yields the call to SetInManagedFlagMethod. State 3
            /// makes the next step yield the original instruction.
            /// </summary>
            private int EndResetInstructions()
            {
                this.state = 5;
                LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<Instruction>>(this.@enum);
                this.@enum = null;
                this.state = 3;
                this.current = Instruction.Create(OpCodes.Call, this.@this.moduleContext.SetInManagedFlagMethod);
                return 1;
            }
            
            /// <summary>
            /// Disposes the enumerator only in states 1 and 2, where it is open; otherwise it just
            /// moves to the finished state.
            /// </summary>
            public override void Close()
            {
                if (this.state == 5) {
                    return;
                }
                if (this.state == 1 || this.state == 2) {
                    this.state = 5;
                    LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<Instruction>>(this.@enum);
                }
                this.state = 5;
                this.current = null;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return this.state == 1 || this.state == 2;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            /// <summary>
            /// A fresh enumeration starts over at state 0 and fetches the reset instructions again.
            /// </summary>
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new ResetCacheSequence(ctx, this.@this, instruction, null, null, 0, null);
            }
        }
        
        [Serializable]
        internal partial class ResetCacheAction : FSharpFunc<Unit , Unit>
        {
            /// <summary>
            /// Deferred edit for the lt case. It replaces the instruction with ResetCacheSequence,
            /// which keeps the instruction as its last element.
            /// </summary>
            public MethodBuildingContext ctx;
            
            public MethodContext @this;
            
            public Instruction instruction;
            
            internal ResetCacheAction(MethodBuildingContext ctx, MethodContext @this, Instruction instruction) : base()
            {
                this.ctx = ctx;
                this.@this = @this;
                this.instruction = instruction;
            }

            public override Unit Invoke(Unit unit)
            {
                ctx.ReplaceInstruction(instruction, new ResetCacheSequence(ctx, this.@this, instruction, null, null, 0, null));
                return null;
            }
        }
        
        /// <summary>
        /// Returned by CreateBarrierAction when the expression matches none of lv, lx, ls or lt.
        /// </summary>
        [Serializable]
        internal class NoOpUnitFuncB : FSharpFunc<Unit , Unit>
        {
            internal NoOpUnitFuncB() : base()
            {
            }
            
            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Same reset prefix as ResetCacheSequence but without the SetInManagedFlag call: the reset
        /// instructions followed by firstInstruction.
        /// </summary>
        [Serializable]
        internal sealed class ResetFirstSequence : GeneratedSequenceBase<Instruction>
        {
            public MethodBuildingContext ctx;
            
            public Instruction firstInstruction;
            
            public Instruction currentInstruction;
            
            public IEnumerator<Instruction> @enum;
            
            public int state;
            
            public Instruction current;
            
            public ResetFirstSequence(MethodBuildingContext ctx, Instruction firstInstruction, Instruction currentInstruction, IEnumerator<Instruction> @enum, int state, Instruction current) : base()
            {
                this.ctx = ctx;
                this.firstInstruction = firstInstruction;
                this.currentInstruction = currentInstruction;
                this.@enum = @enum;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        // The reset instructions are fetched when enumeration starts, like in
                        // ResetCacheSequence.
                        this.@enum = ctx.ResetLocalCacheAndFlagVars().GetEnumerator();
                        this.state = 1;
                        return this.NextResetInstruction();
                    case 1:
                        return this.EndResetInstructions();
                    case 2:
                        this.currentInstruction = null;
                        return this.NextResetInstruction();
                    default:
                        this.state = 4;
                        this.current = null;
                        return 0;
                }
            }
            
            private int NextResetInstruction()
            {
                if (this.@enum.MoveNext()) {
                    this.currentInstruction = this.@enum.Current;
                    this.state = 2;
                    this.current = this.currentInstruction;
                    return 1;
                }
                return this.EndResetInstructions();
            }
            
            private int EndResetInstructions()
            {
                this.state = 4;
                LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<Instruction>>(this.@enum);
                this.@enum = null;
                // State 3 falls to the default case on the next call, which ends the sequence.
                this.state = 3;
                this.current = firstInstruction;
                return 1;
            }
            
            public override void Close()
            {
                if (this.state == 4) {
                    return;
                }
                if (this.state == 1 || this.state == 2) {
                    this.state = 4;
                    LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<Instruction>>(this.@enum);
                }
                this.state = 4;
                this.current = null;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return this.state == 1 || this.state == 2;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new ResetFirstSequence(ctx, firstInstruction, null, null, 0, null);
            }
        }
        
        /// <summary>
        /// Retargets an instruction operand. If the instruction is not in instructionMapIgnores and
        /// its operand is an Instruction found in instructionDictBegin, the operand becomes the
        /// mapped instruction. Operands of other kinds, such as locals or methods, are left as they
        /// are.
        /// </summary>
        [Serializable]
        internal class ReplaceOperandFunc : FSharpFunc<Instruction , Unit>
        {
            public MethodBuildingContext ctx;
            
            internal ReplaceOperandFunc(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Unit Invoke(Instruction instruction)
            {
                // Instructions listed in instructionMapIgnores keep their operands untouched.
                if (ctx.instructionMapIgnores.Contains(instruction) == false) {
                    if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(instruction.Operand, null)) {
                        Instruction target = instruction.Operand as Instruction;
                        if (target != null) {
                            // A target missing from the map keeps its original operand.
                            if (ctx.instructionDictBegin.ContainsKey(target)) {
                                instruction.Operand = ctx.instructionDictBegin[target];
                                return null;
                            }
                            else {
                                return null;
                            }
                        }
                        else {
                            return null;
                        }
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Moves exception handler bounds to the rewritten code. TryStart and HandlerStart go
        /// through instructionDictBegin, while TryEnd and HandlerEnd go through instructionDictEnd.
        /// Each bound changes only if it is non-null and present in its map.
        /// </summary>
        [Serializable]
        internal class ExceptionHandlerRewriter : FSharpFunc<ExceptionHandler , Unit>
        {
            public MethodBuildingContext ctx;
            
            internal ExceptionHandlerRewriter(MethodBuildingContext ctx) : base()
            {
                this.ctx = ctx;
            }
            
            public override Unit Invoke(ExceptionHandler handler)
            {
                Instruction tryStart = handler.TryStart;
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Instruction>(tryStart, null)) {
                    if (ctx.instructionDictBegin.ContainsKey(handler.TryStart)) {
                        handler.TryStart = ctx.instructionDictBegin[handler.TryStart];
                    }
                }
                // The local tryStart is reused as a scratch slot for each bound in turn; only the
                // null test reads it.
                tryStart = handler.TryEnd;
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Instruction>(tryStart, null)) {
                    if (ctx.instructionDictEnd.ContainsKey(handler.TryEnd)) {
                        handler.TryEnd = ctx.instructionDictEnd[handler.TryEnd];
                    }
                }
                tryStart = handler.HandlerStart;
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Instruction>(tryStart, null)) {
                    if (ctx.instructionDictBegin.ContainsKey(handler.HandlerStart)) {
                        handler.HandlerStart = ctx.instructionDictBegin[handler.HandlerStart];
                    }
                }
                tryStart = handler.HandlerEnd;
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Instruction>(tryStart, null)) {
                    if (ctx.instructionDictEnd.ContainsKey(handler.HandlerEnd)) {
                        handler.HandlerEnd = ctx.instructionDictEnd[handler.HandlerEnd];
                        return null;
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Makes an ldloc of the local that holds the method's return value.
        /// </summary>
        [Serializable]
        internal class LoadReturnValueFunc : FSharpFunc<VariableDefinition , Instruction>
        {
            internal LoadReturnValueFunc() : base()
            {
            }
            
            public override Instruction Invoke(VariableDefinition returnValueVar)
            {
                return Instruction.Create(OpCodes.Ldloc, returnValueVar);
            }
        }
        
        /// <summary>
        /// Deletes one instruction through the IL processor. ReturnRewriteSelector uses it for
        /// tail. prefixes.
        /// </summary>
        [Serializable]
        internal class RemoveInstructionAction : FSharpFunc<MethodBuildingContext , Unit>
        {
            public Instruction instruction;
            
            internal RemoveInstructionAction(Instruction instruction) : base()
            {
                this.instruction = instruction;
            }
            
            public override Unit Invoke(MethodBuildingContext ctx)
            {
                ctx.ilProcessor.Remove(instruction);
                return null;
            }
        }
        
        /// <summary>
        /// Yields the rewritten instruction, now a stloc of the return value, followed by a leave
        /// to instructionOutOfBlock.
        /// </summary>
        [Serializable]
        internal sealed class LeaveSequence : GeneratedSequenceBase<Instruction>
        {
            public Instruction instructionOutOfBlock;
            
            public Instruction instruction;
            
            public int state;
            
            public Instruction current;
            
            public LeaveSequence(Instruction instructionOutOfBlock, Instruction instruction, int state, Instruction current) : base()
            {
                this.instructionOutOfBlock = instructionOutOfBlock;
                this.instruction = instruction;
                this.state = state;
                this.current = current;
            }
            
            public override int GenerateNext(ref IEnumerable<Instruction> next)
            {
                switch (this.state) {
                    case 0:
                        this.state = 1;
                        this.current = instruction;
                        return 1;
                    case 1:
                        this.state = 2;
                        this.current = Instruction.Create(OpCodes.Leave, instructionOutOfBlock);
                        return 1;
                    default:
                        this.state = 3;
                        this.current = null;
                        return 0;
                }
            }
            
            public override void Close()
            {
                this.state = 3;
            }
            
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }
            
            public override Instruction LastGenerated
            {
                get
                {
                    return this.current;
                }
            }
            
            public override IEnumerator<Instruction> GetFreshEnumerator()
            {
                return new LeaveSequence(instructionOutOfBlock, instruction, 0, null);
            }
        }
        
        /// <summary>
        /// Rewrites one ret in place. With a return value, ret becomes stloc of the return local
        /// and a leave is inserted after it. Without one, ret becomes a leave directly. Editing the
        /// existing Instruction object keeps branches and handler bounds that refer to it valid.
        /// </summary>
        [Serializable]
        internal class ReturnRewriteAction : FSharpFunc<MethodBuildingContext , Unit>
        {
            public FSharpOption<VariableDefinition> returnValueVarOpt;
            
            public bool hasReturnValue;
            
            public Instruction instructionOutOfBlock;
            
            public Instruction instruction;
            
            internal ReturnRewriteAction(FSharpOption<VariableDefinition> returnValueVarOpt, bool hasReturnValue, Instruction instructionOutOfBlock, Instruction instruction) : base()
            {
                this.returnValueVarOpt = returnValueVarOpt;
                this.hasReturnValue = hasReturnValue;
                this.instructionOutOfBlock = instructionOutOfBlock;
                this.instruction = instruction;
            }
            
            public override Unit Invoke(MethodBuildingContext ctx)
            {
                if (hasReturnValue) {
                    // OpCode and Operand are changed before ReplaceInstruction, so LeaveSequence
                    // yields the already converted stloc.
                    instruction.OpCode = OpCodes.Stloc;
                    instruction.Operand = returnValueVarOpt.Value;
                    ctx.ReplaceInstruction(instruction, new LeaveSequence(instructionOutOfBlock, instruction, 0, null));
                    return null;
                }
                else {
                    // leave, unlike ret, is allowed to exit a protected block, and it empties the
                    // evaluation stack on the way out.
                    instruction.OpCode = OpCodes.Leave;
                    instruction.Operand = instructionOutOfBlock;
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Chooses a build action per instruction: tail. prefixes are removed, ret is rewritten,
        /// and everything else gets None. The tail. prefix must go because CIL requires a
        /// tail-prefixed call to be followed directly by ret, which no longer holds once ret
        /// becomes stloc or leave.
        /// </summary>
        [Serializable]
        internal class ReturnRewriteSelector : FSharpFunc<Instruction , FSharpOption<FSharpFunc<MethodBuildingContext , Unit>>>
        {
            public FSharpOption<VariableDefinition> returnValueVarOpt;
            
            public bool hasReturnValue;
            
            public Instruction instructionOutOfBlock;
            
            internal ReturnRewriteSelector(FSharpOption<VariableDefinition> returnValueVarOpt, bool hasReturnValue, Instruction instructionOutOfBlock) : base()
            {
                this.returnValueVarOpt = returnValueVarOpt;
                this.hasReturnValue = hasReturnValue;
                this.instructionOutOfBlock = instructionOutOfBlock;
            }
            
            public override FSharpOption<FSharpFunc<MethodBuildingContext , Unit>> Invoke(Instruction instruction)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<OpCode>(instruction.OpCode, OpCodes.Tail)) {
                    return FSharpOption<FSharpFunc<MethodBuildingContext , Unit>>.Some(new RemoveInstructionAction(instruction));
                }
                else {
                    if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<OpCode>(instruction.OpCode, OpCodes.Ret)) {
                        return FSharpOption<FSharpFunc<MethodBuildingContext , Unit>>.Some(new ReturnRewriteAction(returnValueVarOpt, hasReturnValue, instructionOutOfBlock, instruction));
                    }
                    else {
                        return null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Appends each instruction to a Cecil collection, in the order given.
        /// </summary>
        [Serializable]
        internal class InstructionListAdder : FSharpFunc<Instruction , Unit>
        {
            public Collection<Instruction> objectArg;
            
            internal InstructionListAdder(Collection<Instruction> objectArg) : base()
            {
                this.objectArg = objectArg;
            }
            
            public override Unit Invoke(Instruction value)
            {
                this.objectArg.Add(value);
                return null;
            }
        }
        
        [Serializable]
        internal class IdentityStringFuncQ : FSharpFunc<string , string>
        {
            internal IdentityStringFuncQ() : base()
            {
            }
            
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        
        /// <summary>
        /// Adapts Context.LogInfo to an F# string → unit function.
        /// </summary>
        [Serializable]
        internal class ContextInfoLogger : FSharpFunc<string , Unit>
        {
            public Context context;
            
            internal ContextInfoLogger(Context context) : base()
            {
                this.context = context;
            }
            
            public override Unit Invoke(string value)
            {
                context.LogInfo(value);
                return null;
            }
        }
        
        /// <summary>
        /// Adapts Context.LogDebug to an F# string → unit function.
        /// </summary>
        [Serializable]
        internal class ContextDebugLogger : FSharpFunc<string , Unit>
        {
            public Context context;
            
            internal ContextDebugLogger(Context context) : base()
            {
                this.context = context;
            }
            
            public override Unit Invoke(string value)
            {
                context.LogDebug(value);
                return null;
            }
        }
        
        /// <summary>
        /// Discards the message; a logger slot that prints nothing.
        /// </summary>
        [Serializable]
        internal class NoOpStringAction : FSharpFunc<string , Unit>
        {
            internal NoOpStringAction() : base()
            {
            }
            
            public override Unit Invoke(string ignored)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Same discarding logger as NoOpStringAction.
        /// </summary>
        [Serializable]
        internal class NoOpStringActionB : FSharpFunc<string , Unit>
        {
            internal NoOpStringActionB() : base()
            {
            }
            
            public override Unit Invoke(string ignored)
            {
                return null;
            }
        }
    }
}
