/*
 * Lowers .NET IL instructions into IR values for the device function being built, in three groups:
 * stack and object instructions, calls, and loads. The group methods TryBuildMisc, TryBuildCall
 * and TryBuildLoad return None for an opcode outside their group and Some(()) once they have
 * handled one. All three work through the function context's StackValue, which models the IL
 * evaluation stack at compile time. Calls are first redirected by ResolveCall when the receiver's
 * object is known; the callee's IL is compiled into a device function through BuildCallCore, which
 * caches by method, receiver and argument shape. The helpers at the end map IL argument and local
 * slots to variables in the current function's table, take addresses, and store into variables.
 */
namespace Alea {
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using static Alea.Constructs;
  using IL;
  using OpCodes = System.Reflection.Emit.OpCodes;
  using PhaseFunc = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>;

  public static partial class ILBuilders {

    internal partial class CIRStack {
      /// <summary>
      /// Takes the top entry off the raw stack, applies the coercion attached to it (if any), then
      /// converts the result to irType when one is given. Returns the final value.
      /// </summary>
      internal IRValue PopAndConvert(FSharpOption<IRType> irType) {
        var irValue = stack.Pop();
        IRValue irValue2;
        // A value can carry a deferred coercion in its bag under a pooled key. When there is no
        // such item, the popped value is used unchanged.
        var bagItem = irValue.TryGetBagItem(Licensing.StringPool.ReadString(49091));
        if (bagItem == null) {
          irValue2 = irValue;
        } else {
          var item = bagItem.Value;
          // A bag item that is a function from IRValue to IRValue is applied to the popped value.
          // Any other kind of item goes to the formatted message with ThrowMessageValueOther as
          // its continuation, and that continuation's result stands as the value.
          var coerce = item as FSharpFunc<IRValue, IRValue>;
          if (coerce != null)
            irValue2 = coerce.Invoke(irValue);
          else
            irValue2 = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<object, IRValue>>(
              new ThrowMessageValueOther(),
              new PrintfFormat<FSharpFunc<object, IRValue>, Unit, string, IRValue, object>(Licensing.StringPool.ReadString(49520))).Invoke(item);
        }
        IRValue irValue3;
        // None means the caller wants the value in whatever type it already has.
        if (irType == null)
          irValue3 = irValue2;
        else
          irValue3 = ConvertTo(irValue2, irType.Value);
        // The trace shows stack.Count after the pop. For example, a stack of three entries prints
        // "[2] ...".
        if (Settings.Instance.Diagnostics.Trace) {
          // The arrow form is printed only when coercion or conversion produced a value that does
          // not equal the popped one.
          if (Equals(irValue, irValue3))
            Console.WriteLine("[{0}] {1}", stack.Count, irValue3);
          else
            Console.WriteLine("[{0}] {1} -> {2}", stack.Count, irValue, irValue3);  
        }
        return irValue3;
      }
    }

    #region CIRMiscInstructionBuilder

    /// <summary>
    /// Handles the IL instructions that manage the stack, create objects or change a value's view,
    /// except newarr.
    /// </summary>
    [Serializable]
    [Sealed]
    internal sealed class CIRMiscInstructionBuilder {
      /// <summary>
      /// Thirteen opcodes. Nop is among them and matches no branch in TryBuildMisc, so it is
      /// accepted and emits nothing.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> MiscOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] {
        OpCodes.Ldnull,
        OpCodes.Nop,
        OpCodes.Pop,
        OpCodes.Dup,
        OpCodes.Tailcall,
        OpCodes.Newobj,
        OpCodes.Isinst,
        OpCodes.Initobj,
        OpCodes.Newarr,
        OpCodes.Castclass,
        OpCodes.Box,
        OpCodes.Unbox,
        OpCodes.Unbox_Any
      });

      /// <summary>
      /// Membership is looked up in MiscOpCodes, which is filled when the class is initialised.
      /// </summary>
      internal static bool IsMiscOpCode(System.Reflection.Emit.OpCode c) {
        return MiscOpCodes.Contains(c);
      }

        /// <summary>
        /// The stack and object instructions: ldnull, nop, pop, dup, the tail prefix, newobj (through
        /// the new-object phases that call with a constructor use), initobj, box and unbox. Type tests
        /// and casts leave the value as it is, its type being known at compile time. newarr is not
        /// built: device code allocates no managed arrays.
        /// </summary>
        internal static FSharpOption<Unit> TryBuildMisc(CIRFunctionBuildingContext c, CIRBasicBlockBuilder block, Instruction instruction) {
          var code = instruction.OpCode;
          // Newarr is in the set but is reported unhandled here, and no other opcode outside the
          // set gets past this check.
          if (!IsMiscOpCode(code) || code == OpCodes.Newarr) return null;
          var m = c.ModuleContext;
          var b = Builders.IRCommonInstructionBuilder.Instance;
          if (code == OpCodes.Ldnull) {
            // A null reference becomes a null byte pointer in the generic address space, with both
            // qualifier flags false.
            c.StackValue.Push(b.BuildNullPointer(m, Builders.IRTypeBuilder.Instance.Build(m, typeof(byte)), new TypeQualifier(false, false), AddressSpace.Generic));
          } else if (code == OpCodes.Pop) {
            // The top value is taken off the stack through CreateValue and discarded.
            c.StackValue.CreateValue();
          } else if (code == OpCodes.Dup) {
            // The raw stack gets the same IRValue a second time, so both copies share any bag
            // items and compile-time object.
            c.StackValue.stack.Push(c.StackValue.Peek());
          } else if (code == OpCodes.Tailcall) {
            // Only the flag is set. The next call instruction reads it and clears the stack.
            c.PrefixTail = true;
          } else if (code == OpCodes.Newobj) {
            var ctor = (ConstructorInfo)instruction.Operand;
            var paraInfos = ArrayModule.ToList(ctor.GetParameters());
            // Arguments are popped last first, as for calls.
            var args = ListModule.Reverse(ListModule.Map<ParameterInfo, IRValue>(new ParameterTypeMapperAlt(c), ListModule.Reverse(paraInfos)));
            // ReflectedType rather than DeclaringType chooses the IR type of the new object.
            var declType = ctor.ReflectedType;
            var irType = Builders.IRTypeBuilder.Instance.Build(m, declType);
            var phases =
              FSharpList<PhaseFunc>.Cons(new NewObjectPhase(c, ctor, args, irType),
              FSharpList<PhaseFunc>.Cons(new ConstructorArgsHolder(c, ctor, paraInfos, declType, irType),
              FSharpList<PhaseFunc>.Cons(new ObjectConstructionPhase(c, ctor, args),
              FSharpList<PhaseFunc>.Empty)));
            // TryPick tries the phases in list order and takes the first result that PhaseRunner2
            // turns into Some. NewObjectPhase is therefore preferred over the other two.
            var created = ListModule.TryPick<PhaseFunc, IRValue>(new PhaseRunner2(), phases);
            // When every phase declines, newobj reports the instruction as unhandled and pushes
            // nothing.
            if (created == null) return null;
            c.StackValue.Push(created.Value);
          } else if (code == OpCodes.Initobj) {
            // Initobj pops the destination address and writes the default value of the operand
            // type through it. Nothing is pushed.
            var address = c.StackValue.CreateValue();
            var irType = Builders.IRTypeBuilder.Instance.Build(m, (Type)instruction.Operand);
            b.BuildStore(m, address, b.BuildDefaultValue(m, irType), FSharpOption<bool>.Some(true));
          } else if (code == OpCodes.Box) {
            // The boxed reference goes on the stack as it is; pushing it as a loaded value would unbox it.
            c.StackValue.stack.Push(b.BuildBox(m, c.StackValue.CreateValue()));
          } else if (code == OpCodes.Unbox || code == OpCodes.Unbox_Any) {
            // The popped reference is pushed back through Push, not the raw stack, so it is taken
            // as a loaded value again.
            c.StackValue.Push(c.StackValue.CreateValue());
          } else if (code == OpCodes.Isinst || code == OpCodes.Castclass) {
            // The raw stack receives the popped value untouched, with no conversion and no runtime
            // check.
            c.StackValue.stack.Push(c.StackValue.CreateValue());
          }
          // Some(null) is F#'s Some(()), the marker that the instruction was handled.
          return FSharpOption<Unit>.Some(null);
        }
    }

    #endregion

    #region CIRCallInstructionBuilder

    [Serializable]
    [Sealed]
    internal sealed partial class CIRCallInstructionBuilder {
      /// <summary>
      /// Only call and callvirt. Newobj is handled by TryBuildMisc.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> CallOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Call, OpCodes.Callvirt });

      internal static bool IsCallOpCode(System.Reflection.Emit.OpCode c) {
        return CallOpCodes.Contains(c);
      }

      /// <summary>
      /// Thin entry point over BuildCallCore with the same arguments.
      /// </summary>
      internal static FSharpOption<IRValue> BuildCall(bool flag, IRModuleBuildingContext context, FSharpOption<IRValue> thisValue, MethodInfo methodInfo, FSharpList<IRValue> args) {
        return BuildCallCore(flag, context, thisValue, methodInfo, args);
      }

      /// <summary>
      /// Handles a call whose operand is either a method or a constructor. Any other operand, or a
      /// non-call opcode, gives None.
      /// </summary>
      internal static FSharpOption<Unit> TryBuildCall(CIRFunctionBuildingContext c, CIRBasicBlockBuilder _, Instruction instruction) {
        if (IsCallOpCode(instruction.OpCode)) {
          var operand = instruction.Operand;
          var methodInfo = operand as MethodInfo;
          if (methodInfo != null) {
            var methodInfo_ = methodInfo;
            var paraInfos = ArrayModule.ToList(methodInfo_.GetParameters());
            // Arguments are mapped from the last parameter to the first, as in newobj, so they
            // come off the stack before the receiver beneath them.
            var args = ListModule.Reverse(ListModule.Map<ParameterInfo, IRValue>(new ParameterTypeMapper(c), ListModule.Reverse(paraInfos)));
            FSharpOption<IRValue> this_;
            // A static method has no receiver. An instance method's receiver is created for the
            // method's ReflectedType.
            if (methodInfo_.IsStatic) this_ = null;
            else this_ = FSharpOption<IRValue>.Some(c.StackValue.CreateValueForType(methodInfo_.ReflectedType));
            // The tail flag is read before PrefixTail is reset, so only this call sees it. Under a
            // tail prefix the stack is cleared after its arguments and receiver have been taken.
            var prefixTail = c.PrefixTailFlag;
            c.PrefixTail = Licensing.EmbeddedData.ReadInt32(49983) != 0;
            if (prefixTail) c.StackValue.Clear();
            var tuple = Tuple.Create(methodInfo_, this_, args);
            methodInfo_ = tuple.Item1;
            args = tuple.Item3;
            this_ = tuple.Item2;
            FSharpFunc<Unit, Unit> restore;
            // When the receiver carries a compile-time object, the receiver and that object are
            // captured in TryObjectAssigner, which is invoked after the call has been built.
            // Otherwise UnitPhase is used and does nothing of its own here.
            if (this_ != null && this_.Value.HasObject) { 
              var objThis = this_.Value;
              var obj = objThis.Properties3.Object;
              restore = new TryObjectAssigner(objThis, obj);
            } else {
              restore = new UnitPhase();
            }
            // The call is redirected before any phase sees it, so every phase works with the
            // resolved method and not the one named in the IL.
            var resolved = ResolveCall(c.ModuleContext, methodInfo_, this_, args);
            var method = resolved.Item1;
            var callArgs = resolved.Item3;
            var callThis = resolved.Item2;
            var phases =
              FSharpList<PhaseFunc>.Cons(new MethodCallContext(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Cons(new MethodCallThunk(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Cons(new MethodCallPhase(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Empty)));
            // Three ways to build the call are tried in list order with PhaseRunnerAlt. The first
            // one that yields a value wins.
            var x_this_ = ListModule.TryPick<PhaseFunc, IRValue>(new PhaseRunnerAlt(), phases);
            FSharpOption<Unit> ret;
            if (x_this_ == null) {
              // The message shows the instruction offset as eight hex digits, then the opcode, the
              // method and its type.
              ret = new ThrowingFailure().Invoke(string.Format("Unsupported instruction:\n{0:X8}\t{2} {3}\t// {4}::{1}(...)", instruction.Offset, instruction.Offset, instruction.OpCode, method, method.ReflectedType));
            } else {
              var x_this = x_this_.Value;
              var x_this_type = x_this.Type;
              // A call returning void pushes nothing. Any other result is pushed as a loaded
              // value.
              if (x_this_type.TryVoid == null) {
                c.StackValue.Push(x_this);
              }
              ret = FSharpOption<Unit>.Some(null);
            }
            // Runs on the success path after the result is on the stack, and after the failure
            // value has been produced.
            restore.Invoke(null);
            return ret;
          }
          // A call whose operand is a constructor, such as a call to a base or struct constructor
          // on an existing address.
          var constructorInfo = operand as ConstructorInfo;
          if (constructorInfo != null) {
            var constructorInfo_ = constructorInfo;
            var paraInfos = ArrayModule.ToList(constructorInfo_.GetParameters());
            var args = ListModule.Reverse(ListModule.Map<ParameterInfo, IRValue>(new ParameterTypeMapperAlt(c), ListModule.Reverse(paraInfos)));
            var declType = constructorInfo_.ReflectedType;
            var irType = Builders.IRTypeBuilder.Instance.Build(c.ModuleContext, declType);
            // The target address is popped after the arguments, because IL places it below them.
            var addr = c.StackValue.CreateValue();
            var prefixTail = c.PrefixTailFlag;
            c.PrefixTail = Licensing.EmbeddedData.ReadInt32(49987) != 0;
            if (prefixTail) c.StackValue.Clear();
            var phases =
              FSharpList<PhaseFunc>.Cons(new NewObjectPhase(c, constructorInfo_, args, irType),
              FSharpList<PhaseFunc>.Cons(new ConstructorArgsHolder(c, constructorInfo_, paraInfos, declType, irType),
              FSharpList<PhaseFunc>.Cons(new ObjectConstructionPhase(c, constructorInfo_, args),
              FSharpList<PhaseFunc>.Empty)));
            // Same phase order as newobj. The constructed value is then stored through the popped
            // address instead of being pushed.
            var x_this = ListModule.TryPick<PhaseFunc, IRValue>(new PhaseRunner2(), phases);
            if (x_this == null)
              return new FailWithMessage().Invoke(string.Format("Unsupported instruction: {0}", constructorInfo_));
            var x_this_ = x_this.Value;
            var x_store = Builders.IRCommonInstructionBuilder.Instance.BuildStore(c.ModuleContext, addr, x_this_, FSharpOption<bool>.Some(Licensing.EmbeddedData.ReadInt32(49991) != 0));
            return FSharpOption<Unit>.Some(null);
          }
          // A call or callvirt with any other kind of operand is reported unhandled.
          return null;
        }
        return null;
      }

        /// <summary>
        /// A virtual call on a receiver whose object is known at compile time goes to the method that
        /// object's type runs: the implementation of an interface method, or the most derived override.
        /// Any other call stays as it is.
        /// </summary>
        internal static Tuple<MethodInfo, FSharpOption<IRValue>, FSharpList<IRValue>> ResolveCall(IRModuleBuildingContext context, MethodInfo methodInfo, FSharpOption<IRValue> thisValue, FSharpList<IRValue> args) {
          // With no receiver, no compile-time object, or a non-virtual method, the method is
          // returned as given.
          var resolved = methodInfo;
          if (thisValue != null && thisValue.Value.HasObject && methodInfo.IsVirtual && thisValue.Value.Properties3.Object != null) {
            var runtimeType = thisValue.Value.Properties3.Object.GetType();
            // Interface case. Example: IFoo.Bar called on an object of class Foo becomes the
            // method Foo's interface map lists for IFoo.Bar.
            if (methodInfo.DeclaringType.IsInterface && methodInfo.DeclaringType.IsAssignableFrom(runtimeType)) {
              var map = runtimeType.GetInterfaceMap(methodInfo.DeclaringType);
              var i = Array.IndexOf(map.InterfaceMethods, methodInfo);
              if (i >= 0) resolved = map.TargetMethods[i];
            } else if (methodInfo.DeclaringType.IsAssignableFrom(runtimeType)) {
              // Class case. The runtime type is searched for an instance method, public or not,
              // with the same name and parameter types.
              var parameterTypes = Array.ConvertAll(methodInfo.GetParameters(), p => p.ParameterType);
              var found = runtimeType.GetMethod(methodInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameterTypes, null);
              // The match is accepted only if it shares the original's base definition, so a
              // method that hides with new instead of overriding is not taken.
              if (found != null && found.GetBaseDefinition() == methodInfo.GetBaseDefinition()) resolved = found;
            }
          }
          return Tuple.Create(resolved, thisValue, args);
        }

        /// <summary>
        /// Compiles the IL of the called method into a device function, once for each method, receiver
        /// and argument shape (kept in the module's device functions), and calls it. flag is the
        /// function's inline choice. None when the method has no IL body to compile.
        /// </summary>
        internal static FSharpOption<IRValue> BuildCallCore(bool flag, IRModuleBuildingContext context, FSharpOption<IRValue> thisValue, MethodInfo methodInfo, FSharpList<IRValue> args) {
          // Abstract, extern and runtime-implemented methods have no body, and the caller then
          // gets None.
          if (methodInfo.GetMethodBody() == null) return null;
          // The key takes in the receiver and arguments as well as the method, so one method used
          // with different receivers or argument shapes gets a separate device function.
          var key = Builders.IRCommonInstructionBuilder.CreateFunctionKey(methodInfo, thisValue, args);
          IRValue function;
          // A cache hit skips all building and goes straight to emitting the call.
          if (!context.IRDeviceFunctions.TryGetValue(key, out function)) {
            // Building the callee moves the LLVM builder into its body; the caller goes on where it was.
            var savedBlock = LLVMInterop.GetInsertBlock.Value.Invoke(context.IRBuilder.LLVM);
            // The callee gets an automatically generated name.
            var name = context.IRDeviceFunctionNameBuilder.Build(NameSchema.Auto);
            var built = CIRFunctionBuilder.BuildFunction(context, methodInfo, name, false, FSharpOption<bool>.Some(flag), thisValue, args);
            // Without restoring the saved insert block, the caller's next instructions would be
            // emitted inside the callee.
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.IRBuilder.LLVM, savedBlock);
            // The callee's build results are merged into the caller's function-building context.
            context.CurrentIRFunctionBuildingContext.Merge(built.Item2);
            function = built.Item1;
          }
          // The receiver, when present, becomes the first argument of the call.
          var callArgs = thisValue == null ? args : FSharpList<IRValue>.Cons(thisValue.Value, args);
          return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildCall(context, function, callArgs));
        }
    }

    #endregion

    #region CIRLoadInstructionBuilder

    /// <summary>
    /// Handles every load of a value or address. The opcode sets below are combined into one
    /// membership test.
    /// </summary>
    [Serializable]
    [Sealed]
    internal sealed class CIRLoadInstructionBuilder {
      /// <summary>
      /// Holds the ldarga forms. The static constructor merges them into ArgLoadOpCodes.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> LocalLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldarga_S, OpCodes.Ldarga });
      /// <summary>
      /// Set in the static constructor: ldarg_0 to ldarg_3, ldarg_s, ldarg, and the ldarga forms.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> ArgLoadOpCodes;
      /// <summary>
      /// Holds the ldloca forms. The static constructor merges them into FieldLoadOpCodes.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> ConstLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldloca, OpCodes.Ldloca_S });
      /// <summary>
      /// Set in the static constructor: ldloc_0 to ldloc_3, ldloc_s, ldloc, and the ldloca forms.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> FieldLoadOpCodes;
      /// <summary>
      /// Set in the static constructor: the ldelem forms listed there and ldelema.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> ElementLoadOpCodes;
      /// <summary>
      /// Holds ldflda. The static constructor merges it into ArrayLoadOpCodes.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> IndirectLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldflda });
      /// <summary>
      /// Set in the static constructor: ldfld, ldsfld and ldflda.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> ArrayLoadOpCodes;
      /// <summary>
      /// The ldind forms. TryBuildLoad handles these the same way as ldobj.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> AddressLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldind_I1, OpCodes.Ldind_I2, OpCodes.Ldind_I4, OpCodes.Ldind_I8, OpCodes.Ldind_U1, OpCodes.Ldind_U2, OpCodes.Ldind_U4, OpCodes.Ldind_R4, OpCodes.Ldind_R8, OpCodes.Ldind_Ref });
      /// <summary>
      /// Ldobj, ldlen and ldstr. TryBuildLoad checks each of them by opcode rather than through
      /// this set.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> ObjectLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldobj, OpCodes.Ldlen, OpCodes.Ldstr });
      /// <summary>
      /// The union of all the sets above. IsLoadOpCode tests against this set alone.
      /// </summary>
      internal static HashSet<System.Reflection.Emit.OpCode> PointerLoadOpCodes;

      /// <summary>
      /// The field initialisers above run first, so the unions below can read them. Each derived
      /// set is a fresh HashSet, and PointerLoadOpCodes is the union of all of them.
      /// </summary>
      static CIRLoadInstructionBuilder() {
        var union = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldarg_0, OpCodes.Ldarg_1, OpCodes.Ldarg_2, OpCodes.Ldarg_3, OpCodes.Ldarg_S, OpCodes.Ldarg });
        union.UnionWith(LocalLoadOpCodes);
        ArgLoadOpCodes = union;
        union = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldloc_0, OpCodes.Ldloc_1, OpCodes.Ldloc_2, OpCodes.Ldloc_3, OpCodes.Ldloc_S, OpCodes.Ldloc });
        union.UnionWith(ConstLoadOpCodes);
        FieldLoadOpCodes = union;
        ElementLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldelem_I1, OpCodes.Ldelem_I2, OpCodes.Ldelem_I4, OpCodes.Ldelem_I8, OpCodes.Ldelem_R4, OpCodes.Ldelem_R8, OpCodes.Ldelem_U1, OpCodes.Ldelem_U4, OpCodes.Ldelem, OpCodes.Ldelem_Ref, OpCodes.Ldelema });
        union = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldfld, OpCodes.Ldsfld });
        union.UnionWith(IndirectLoadOpCodes);
        ArrayLoadOpCodes = union;
        union = new HashSet<System.Reflection.Emit.OpCode>();
        union.UnionWith(ArgLoadOpCodes);
        union.UnionWith(FieldLoadOpCodes);
        union.UnionWith(ElementLoadOpCodes);
        union.UnionWith(ArrayLoadOpCodes);
        union.UnionWith(AddressLoadOpCodes);
        union.UnionWith(ObjectLoadOpCodes);
        PointerLoadOpCodes = union;
      }

      internal static bool IsLoadOpCode(System.Reflection.Emit.OpCode c) {
        return PointerLoadOpCodes.Contains(c);
      }

        /// <summary>
        /// The loads: arguments, locals, fields, static fields, array elements, through pointers, the
        /// array length and string literals, and the addresses of arguments, locals, fields and
        /// elements.
        /// </summary>
        internal static FSharpOption<Unit> TryBuildLoad(CIRFunctionBuildingContext c, CIRBasicBlockBuilder block, Instruction instruction) {
          var code = instruction.OpCode;
          if (!IsLoadOpCode(code)) return null;
          var m = c.ModuleContext;
          var b = Builders.IRCommonInstructionBuilder.Instance;
          // The short forms have consecutive opcode values, so the index is the offset from
          // ldarg_0. For example, ldarg_2 gives 0x04 - 0x02 = 2.
          if (code.Value >= OpCodes.Ldarg_0.Value && code.Value <= OpCodes.Ldarg_3.Value) {
            c.StackValue.Push(LoadArgument(c, code.Value - OpCodes.Ldarg_0.Value));
          } else if (code == OpCodes.Ldarg_S || code == OpCodes.Ldarg) {
            // The long forms carry the slot index as the operand. It is read through the same
            // argument accessor as the short forms.
            c.StackValue.Push(LoadArgument(c, instruction.UnboxOperandAs<int>()));
          } else if (code == OpCodes.Ldarga_S || code == OpCodes.Ldarga) {
            // The address is taken from the bound variable directly, without the argument accessor
            // that LoadArgument applies.
            c.StackValue.Push(AddressOf(VariableValue(c, c.ArgumentNameMap[instruction.UnboxOperandAs<int>()])));
          } else if (code.Value >= OpCodes.Ldloc_0.Value && code.Value <= OpCodes.Ldloc_3.Value) {
            // The same subtraction applies from ldloc_0. For example, ldloc_1 gives 0x07 - 0x06 =
            // 1.
            c.StackValue.Push(VariableValue(c, LocalName(code.Value - OpCodes.Ldloc_0.Value)));
          } else if (code == OpCodes.Ldloc_S || code == OpCodes.Ldloc) {
            c.StackValue.Push(VariableValue(c, LocalName(instruction.UnboxOperandAs<int>())));
          } else if (code == OpCodes.Ldloca_S || code == OpCodes.Ldloca) {
            c.StackValue.Push(AddressOf(VariableValue(c, LocalName(instruction.UnboxOperandAs<int>()))));
          } else if (code == OpCodes.Ldfld || code == OpCodes.Ldflda) {
            // The object is popped first. For ldflda, the field's storage address is pushed
            // instead of its value.
            var obj = c.StackValue.CreateValue();
            var field = Builders.IRFieldGetBuilder.Instance.Build(m, FSharpOption<IRValue>.Some(obj), (FieldInfo)instruction.Operand);
            c.StackValue.Push(code == OpCodes.Ldflda ? AddressOf(field) : field);
          } else if (code == OpCodes.Ldsfld) {
            // A static field has no object, so None is passed.
            c.StackValue.Push(Builders.IRFieldGetBuilder.Instance.Build(m, null, (FieldInfo)instruction.Operand));
          } else if (ElementLoadOpCodes.Contains(code)) {
            // The index is on top and is popped before the array, the reverse of the order IL
            // pushed them.
            var index = c.StackValue.CreateValue();
            var array = c.StackValue.CreateValue();
            var element = b.BuildArrayElementGet(m, array, index);
            c.StackValue.Push(code == OpCodes.Ldelema ? AddressOf(element) : element);
          } else if (AddressLoadOpCodes.Contains(code) || code == OpCodes.Ldobj) {
            // Pops an address and pushes the value loaded from it.
            c.StackValue.Push(b.BuildLoad(m, c.StackValue.CreateValue()));
          } else if (code == OpCodes.Ldlen) {
            // The length pushed is the array's total length over all of its elements.
            c.StackValue.Push(b.BuildArrayGetTotalLength(m, c.StackValue.CreateValue()));
          } else if (code == OpCodes.Ldstr) {
            // A string literal becomes an IR constant built from the operand text.
            c.StackValue.Push(b.BuildConstant(m, (string)instruction.Operand));
          } else {
            // The final branch returns None, leaving the instruction to other builders.
            return null;
          }
          return FSharpOption<Unit>.Some(null);
        }
    }

    #endregion
  
    /// <summary>The name a local is bound under: the same format DeclareLocals and the slot binder use.</summary>
    internal static string LocalName(int index) {
      // The index is formatted with a pooled format string and passed through
      // LocalNameFormatIdentity.
      return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new LocalNameFormatIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(50541))).Invoke(index);
    }

    /// <summary>The value a variable of the function being built is bound to.</summary>
    internal static IRValue VariableValue(CIRFunctionBuildingContext c, string name) {
      // The lookup goes through the module's current function context, not through c itself.
      return c.ModuleContext.CurrentIRFunctionBuildingContext.VariableTable[name];
    }

    /// <summary>
    /// Argument index as IL counts it (the receiver of an instance method being 0), with the
    /// compile-time object the function was built for attached by the argument's accessor.
    /// </summary>
    internal static IRValue LoadArgument(CIRFunctionBuildingContext c, int index) {
      // The slot number is first mapped to the argument's variable name, then that variable's
      // value is read.
      var value = VariableValue(c, c.ArgumentNameMap[index]);
      var accessors = c.ModuleContext.CurrentIRFunctionBuildingContext.ArgumentsOpt;
      // When the function has no argument accessors, the bound value is returned as it is.
      return accessors == null ? value : accessors.Value[index].Invoke(value);
    }

    /// <summary>The address of a value held in memory: the pointer behind its reference.</summary>
    internal static IRValue AddressOf(IRValue value) {
      // Values that are not held in memory, such as constants or results of computations, have no
      // address, so this throws.
      if (value.TryReference == null)
        throw new Exception(string.Format("cannot take the address of {0}, which is not held in memory", value));
      return value.Reference.Pointer;
    }

    /// <summary>
    /// Sets a variable: a variable held in memory gets the value stored into it, converted to its
    /// type; one without storage is bound to the new value. A hook waiting on the name (a debug
    /// rename) then runs with the value.
    /// </summary>
    internal static void StoreVariable(CIRFunctionBuildingContext c, string name, IRValue value) {
      // The table is again the current function's table from the module context.
      var table = c.ModuleContext.CurrentIRFunctionBuildingContext.VariableTable;
      var current = table.TryGetSymbol(name);
      if (current != null && current.Value.TryReference != null) {
        // Example: storing an int into a float variable held in memory converts the int to float,
        // then writes it through the variable's pointer.
        Builders.IRCommonInstructionBuilder.Instance.BuildStore(c.ModuleContext, current.Value.Reference.Pointer, c.StackValue.ConvertTo(value, current.Value.Type), null);
      } else {
        // Any other name, including one not yet bound, is simply bound to the new value.
        table[name] = value;
      }
      var hook = c.HookTable.TryGetSymbol(name);
      // The hook receives the value as given, not the converted one, and runs after the store or
      // binding.
      if (hook != null) hook.Value.Invoke(value);
    }
  }
}
