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
      internal IRValue PopAndConvert(FSharpOption<IRType> irType) {
        var irValue = stack.Pop();
        IRValue irValue2;
        // A value may carry a coercion function in its bag; if present it is applied before any
        // type conversion, and a bag item of any other kind raises an error.
        var bagItem = irValue.TryGetBagItem(Licensing.StringPool.ReadString(49091));
        if (bagItem == null) {
          irValue2 = irValue;
        } else {
          var item = bagItem.Value;
          var coerce = item as FSharpFunc<IRValue, IRValue>;
          if (coerce != null)
            irValue2 = coerce.Invoke(irValue);
          else
            irValue2 = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<object, IRValue>>(
              new ThrowMessageValueOther(),
              new PrintfFormat<FSharpFunc<object, IRValue>, Unit, string, IRValue, object>(Licensing.StringPool.ReadString(49520))).Invoke(item);
        }
        IRValue irValue3;
        // With no target type the popped (possibly coerced) value is returned as is.
        if (irType == null)
          irValue3 = irValue2;
        else
          irValue3 = ConvertTo(irValue2, irType.Value);
        // Trace output shows the stack depth after the pop, and shows the before and after values
        // only when coercion or conversion changed the value.
        if (Settings.Instance.Diagnostics.Trace) {
          if (Equals(irValue, irValue3))
            Console.WriteLine("[{0}] {1}", stack.Count, irValue3);
          else
            Console.WriteLine("[{0}] {1} -> {2}", stack.Count, irValue, irValue3);  
        }
        return irValue3;
      }
    }

    #region CIRMiscInstructionBuilder

    [Serializable]
    [Sealed]
    internal sealed class CIRMiscInstructionBuilder {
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
    }

    #endregion

    #region CIRCallInstructionBuilder

    [Serializable]
    [Sealed]
    internal sealed partial class CIRCallInstructionBuilder {
      internal static HashSet<System.Reflection.Emit.OpCode> CallOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Call, OpCodes.Callvirt });

      internal static bool IsCallOpCode(System.Reflection.Emit.OpCode c) {
        return CallOpCodes.Contains(c);
      }

      internal static FSharpOption<IRValue> BuildCall(bool flag, IRModuleBuildingContext context, FSharpOption<IRValue> thisValue, MethodInfo methodInfo, FSharpList<IRValue> args) {
        return BuildCallCore(flag, context, thisValue, methodInfo, args);
      }

      internal static FSharpOption<Unit> TryBuildCall(CIRFunctionBuildingContext c, CIRBasicBlockBuilder _, Instruction instruction) {
        if (IsCallOpCode(instruction.OpCode)) {
          var operand = instruction.Operand;
          var methodInfo = operand as MethodInfo;
          if (methodInfo != null) {
            var methodInfo_ = methodInfo;
            var paraInfos = ArrayModule.ToList(methodInfo_.GetParameters());
            // Parameters are mapped in reverse so the last argument is popped from the stack
            // first; reversing again restores declaration order for the call.
            var args = ListModule.Reverse(ListModule.Map<ParameterInfo, IRValue>(new ParameterTypeMapper(c), ListModule.Reverse(paraInfos)));
            FSharpOption<IRValue> this_;
            if (methodInfo_.IsStatic) this_ = null;
            else this_ = FSharpOption<IRValue>.Some(c.StackValue.CreateValueForType(methodInfo_.ReflectedType));
            // The tail-prefix flag is read and then reset before the call is built, so it applies
            // only to this one call instruction.
            var prefixTail = c.PrefixTailFlag;
            c.PrefixTail = Licensing.EmbeddedData.ReadInt32(49983) != 0;
            // A tail-prefixed call discards whatever else remains on the evaluation stack.
            if (prefixTail) c.StackValue.Clear();
            var tuple = Tuple.Create(methodInfo_, this_, args);
            methodInfo_ = tuple.Item1;
            args = tuple.Item3;
            this_ = tuple.Item2;
            FSharpFunc<Unit, Unit> restore;
            // When the receiver carries an object, a restore action is captured before resolution
            // and always run after the call is built, on both the success and failure paths.
            if (this_ != null && this_.Value.HasObject) { 
              var objThis = this_.Value;
              var obj = objThis.Properties3.Object;
              restore = new TryObjectAssigner(objThis, obj);
            } else {
              restore = new UnitPhase();
            }
            var resolved = ResolveCall(c.ModuleContext, methodInfo_, this_, args);
            var method = resolved.Item1;
            var callArgs = resolved.Item3;
            var callThis = resolved.Item2;
            var phases =
              FSharpList<PhaseFunc>.Cons(new MethodCallContext(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Cons(new MethodCallThunk(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Cons(new MethodCallPhase(c, method, callArgs, callThis),
              FSharpList<PhaseFunc>.Empty)));
            // Phases are tried in list order and the first one that yields a value wins; if none
            // does, the call is reported as unsupported.
            var x_this_ = ListModule.TryPick<PhaseFunc, IRValue>(new PhaseRunnerAlt(), phases);
            FSharpOption<Unit> ret;
            if (x_this_ == null) {
              ret = new ThrowingFailure().Invoke(string.Format("Unsupported instruction:\n{0:X8}\t{2} {3}\t// {4}::{1}(...)", instruction.Offset, instruction.Offset, instruction.OpCode, method, method.ReflectedType));
            } else {
              var x_this = x_this_.Value;
              var x_this_type = x_this.Type;
              // Only calls with a non-void result push a value back onto the evaluation stack.
              if (x_this_type.TryVoid == null) {
                c.StackValue.Push(x_this);
              }
              ret = FSharpOption<Unit>.Some(null);
            }
            restore.Invoke(null);
            return ret;
          }
          var constructorInfo = operand as ConstructorInfo;
          if (constructorInfo != null) {
            var constructorInfo_ = constructorInfo;
            var paraInfos = ArrayModule.ToList(constructorInfo_.GetParameters());
            // As with method calls, constructor arguments are popped in reverse parameter order.
            var args = ListModule.Reverse(ListModule.Map<ParameterInfo, IRValue>(new ParameterTypeMapperAlt(c), ListModule.Reverse(paraInfos)));
            var declType = constructorInfo_.ReflectedType;
            var irType = Builders.IRTypeBuilder.Instance.Build(c.ModuleContext, declType);
            // The destination value is taken from the stack after the arguments; the constructed
            // object is stored into it below rather than pushed.
            var addr = c.StackValue.CreateValue();
            var prefixTail = c.PrefixTailFlag;
            c.PrefixTail = Licensing.EmbeddedData.ReadInt32(49987) != 0;
            if (prefixTail) c.StackValue.Clear();
            var phases =
              FSharpList<PhaseFunc>.Cons(new NewObjectPhase(c, constructorInfo_, args, irType),
              FSharpList<PhaseFunc>.Cons(new ConstructorArgsHolder(c, constructorInfo_, paraInfos, declType, irType),
              FSharpList<PhaseFunc>.Cons(new ObjectConstructionPhase(c, constructorInfo_, args),
              FSharpList<PhaseFunc>.Empty)));
            // Construction phases are also tried in order, with the first value produced used as
            // the new object.
            var x_this = ListModule.TryPick<PhaseFunc, IRValue>(new PhaseRunner2(), phases);
            if (x_this == null)
              return new FailWithMessage().Invoke(string.Format("Unsupported instruction: {0}", constructorInfo_));
            var x_this_ = x_this.Value;
            var x_store = Builders.IRCommonInstructionBuilder.Instance.BuildStore(c.ModuleContext, addr, x_this_, FSharpOption<bool>.Some(Licensing.EmbeddedData.ReadInt32(49991) != 0));
            return FSharpOption<Unit>.Some(null);
          }
          // Returns none when a call opcode's operand is neither a method nor a constructor, and
          // likewise below for any non-call opcode, so the caller can try other builders.
          return null;
        }
        return null;
      }
    }

    #endregion

    #region CIRLoadInstructionBuilder

    [Serializable]
    [Sealed]
    internal sealed class CIRLoadInstructionBuilder {
      internal static HashSet<System.Reflection.Emit.OpCode> LocalLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldarga_S, OpCodes.Ldarga });
      internal static HashSet<System.Reflection.Emit.OpCode> ArgLoadOpCodes;
      internal static HashSet<System.Reflection.Emit.OpCode> ConstLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldloca, OpCodes.Ldloca_S });
      internal static HashSet<System.Reflection.Emit.OpCode> FieldLoadOpCodes;
      internal static HashSet<System.Reflection.Emit.OpCode> ElementLoadOpCodes;
      internal static HashSet<System.Reflection.Emit.OpCode> IndirectLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldflda });
      internal static HashSet<System.Reflection.Emit.OpCode> ArrayLoadOpCodes;
      internal static HashSet<System.Reflection.Emit.OpCode> AddressLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldind_I1, OpCodes.Ldind_I2, OpCodes.Ldind_I4, OpCodes.Ldind_I8, OpCodes.Ldind_U1, OpCodes.Ldind_U2, OpCodes.Ldind_U4, OpCodes.Ldind_R4, OpCodes.Ldind_R8, OpCodes.Ldind_Ref });
      internal static HashSet<System.Reflection.Emit.OpCode> ObjectLoadOpCodes = new HashSet<System.Reflection.Emit.OpCode>(new[] { OpCodes.Ldobj, OpCodes.Ldlen, OpCodes.Ldstr });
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

      /// <summary>
      /// Only the pointer-load set is consulted here; the other load sets are not checked by this
      /// method.
      /// </summary>
      internal static bool IsLoadOpCode(System.Reflection.Emit.OpCode c) {
        return PointerLoadOpCodes.Contains(c);
      }
    }

    #endregion
  }
}
