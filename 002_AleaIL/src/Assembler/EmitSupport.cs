using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Alea.IL.Assembler
{
    using Label = System.Reflection.Emit.Label;

    /// <summary>
    /// Extends <see cref="ILGenerator"/> with methods to emit IL code individually.
    /// </summary>
    public static class EmitSupport
    {
        /// <summary>
        /// The collection of labels of all the emitters.
        /// </summary>
        private static readonly ConditionalWeakTable<ILGenerator, Dictionary<string, Label>> LabelsByEmitter
            = new ConditionalWeakTable<ILGenerator, Dictionary<string, Label>>();

        /// <summary>
        /// Caches rapid dispatch of Emit for each type of operand.
        /// </summary>
        private static readonly Dictionary<Type, Action<ILGenerator, OpCode, object>> EmittersByType
            = new Dictionary<Type, Action<ILGenerator, OpCode, object>>();

        /// <summary>
        /// Caches byte array reconstruction mechanism.
        /// </summary>
        private static readonly MethodInfo _BakeByteArray = typeof(ILGenerator).GetMethod("BakeByteArray", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Hidden version of ILGenerator.BakeByteArray.
        /// </summary>
        /// <param name="This">The ILGenerator instance.</param>
        /// <returns>The raw array bytes.</returns>
        public static byte[] BakeByteArray(this ILGenerator This)
        {
            // The method is not public, so it is called through reflection. Any exception it
            // throws arrives wrapped in a TargetInvocationException. The lookup in the field above
            // runs once, when EmitSupport is first initialized, and every generator shares it.
            return (byte[])_BakeByteArray.Invoke(This, null);
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Add"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator add(this ILGenerator This)
        {
            // Every instruction helper returns the same generator, so calls can be chained one
            // instruction per call, in the order the instructions should appear.
            This.Emit(OpCodes.Add);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.And"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator and(this ILGenerator This)
        {
            This.Emit(OpCodes.And);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Blt"/> instruction.
        /// </summary>
        /// <param name="this">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator blt(this ILGenerator @this, string target)
        {
            // The label is shared by name with br, brtrue and the other named-label helpers on
            // this generator. A jump may therefore name a label before L_ places it.
            @this.Emit(OpCodes.Blt, @this.ReferToLabel(target));
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Box"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Type">The <see cref="System.Type"/> from which to box.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator box(this ILGenerator This, Type Type)
        {
            This.Emit(OpCodes.Box, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Box"/> instructions.
        /// </summary>
        /// <typeparam name="T">The type whose instances to box.</typeparam>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator box<T>(this ILGenerator This)
        {
            return This.box(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Br"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator br(this ILGenerator This, int Argument)
        {
            // The integer is written as the raw operand, with no label fixup. In IL a branch
            // offset counts from the start of the next instruction, so 0 simply falls through.
            This.Emit(OpCodes.Br, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Br"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator br(this ILGenerator This, string Target)
        {
            This.Emit(OpCodes.Br, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Br_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator br_s(this ILGenerator This, sbyte Argument)
        {
            // The short form stores the offset in one signed byte, so it reaches only from -128 to
            // 127 bytes past the next instruction.
            This.Emit(OpCodes.Br_S, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Br_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator br_s(this ILGenerator This, string Target)
        {
            // The named label must end up within the one-byte reach of the short form. Use br for
            // farther targets.
            This.Emit(OpCodes.Br_S, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brfalse"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brfalse(this ILGenerator This, int Argument)
        {
            This.Emit(OpCodes.Brfalse, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brfalse"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brfalse(this ILGenerator This, string Target)
        {
            This.Emit(OpCodes.Brfalse, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brfalse_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brfalse_s(this ILGenerator This, sbyte Argument)
        {
            This.Emit(OpCodes.Brfalse_S, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brfalse_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brfalse_s(this ILGenerator This, string Target)
        {
            This.Emit(OpCodes.Brfalse_S, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brtrue"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brtrue(this ILGenerator This, int Argument)
        {
            This.Emit(OpCodes.Brtrue, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brtrue"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brtrue(this ILGenerator This, string Target)
        {
            This.Emit(OpCodes.Brtrue, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brtrue_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Argument">The relative address of the branch destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brtrue_s(this ILGenerator This, sbyte Argument)
        {
            This.Emit(OpCodes.Brtrue_S, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Brtrue_S"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Target">The label of the destination.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator brtrue_s(this ILGenerator This, string Target)
        {
            This.Emit(OpCodes.Brtrue_S, ReferToLabel(This, Target));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Call"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Method">The method to call.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator call(this ILGenerator This, MethodInfo Method)
        {
            // Call binds to exactly the given method with no virtual dispatch.
            This.Emit(OpCodes.Call, Method);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Callvirt"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Method">The method to call.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator callvirt(this ILGenerator This, MethodInfo Method)
        {
            // Callvirt dispatches on the runtime type of the target and fails at run time when the
            // target reference is null.
            This.Emit(OpCodes.Callvirt, Method);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Castclass"/> instructions.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Type">The target type to cast.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator castclass(this ILGenerator This, Type Type)
        {
            This.Emit(OpCodes.Castclass, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Castclass"/> instructions.
        /// </summary>
        /// <typeparam name="T">The target type to cast.</typeparam>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator castclass<T>(this ILGenerator This) where T : class
        {
            return This.castclass(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ceq"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ceq(this ILGenerator This)
        {
            This.Emit(OpCodes.Ceq);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Cgt"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator cgt(this ILGenerator This)
        {
            This.Emit(OpCodes.Cgt);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Clt"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator clt(this ILGenerator This)
        {
            This.Emit(OpCodes.Clt);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Div"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator div(this ILGenerator This)
        {
            This.Emit(OpCodes.Div);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Div_Un"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator div_un(this ILGenerator This)
        {
            This.Emit(OpCodes.Div_Un);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Dup"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator dup(this ILGenerator This)
        {
            This.Emit(OpCodes.Dup);
            return This;
        }

        /// <summary>
        /// Emits arbitrary opcode instruction.
        /// </summary>
        /// <param name="this">The emitter.</param>
        /// <param name="opcode">The opcode.</param>
        /// <returns>The emitter.</returns>
        public static ILGenerator emit(this ILGenerator @this, OpCode opcode)
        {
            @this.Emit(opcode);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldarg_0"/> through <c>3</c>th instruction if the given
        /// argument is less than 4; otherwise, it throws an exception.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldarg_(this ILGenerator This, byte Index)
        {
            // Ldarg_0 to Ldarg_3 have consecutive opcode values, so adding the index picks the
            // short form. For example, ldarg.0 is 0x02, and index 3 gives 0x05, which is ldarg.3.
            // The sum is cast to short because that is the value type of an opcode.
            if (Index >= 0 && Index <= 3)
                This.Emit(OpCodeServices.GetOpCode((short)(OpCodes.Ldarg_0.Value + Index)));
            else
            {
                // Indexes 4 to 255 throw before anything is emitted, so the instruction stream
                // stays unchanged.
                string Message = string.Format("Instruction ldarg.{0} is not valid. Use ldarg.s instead.", Index);
                throw new ArgumentException(Message);
            }
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldarg_S"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldarg_s(this ILGenerator This, byte Index)
        {
            // The operand is one byte, so only arguments 0 to 255 can be addressed this way.
            This.Emit(OpCodes.Ldarg_S, Index);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldarga"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldarga(this ILGenerator This, short Index)
        {
            This.Emit(OpCodes.Ldarga, Index);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldarga_S"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldarga_s(this ILGenerator This, byte Index)
        {
            This.Emit(OpCodes.Ldarga_S, Index);
            return This;
        }

        /// <summary>
        /// Emits one of the
        /// <see cref="OpCodes.Ldc_I4_0"/>, <see cref="OpCodes.Ldc_I4_1"/>, <see cref="OpCodes.Ldc_I4_2"/>,
        /// <see cref="OpCodes.Ldc_I4_3"/>, <see cref="OpCodes.Ldc_I4_4"/>,  <see cref="OpCodes.Ldc_I4_5"/>,
        /// <see cref="OpCodes.Ldc_I4_6"/>, <see cref="OpCodes.Ldc_I4_7"/>, <see cref="OpCodes.Ldc_I4_8"/>
        /// instructions, respectively, if the argument is between 0 and 8; otherwise, it throw an exception.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Argument">The value to load on the stack.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldc_i4_(this ILGenerator This, byte Argument)
        {
            // This uses the same consecutive-value scheme as ldarg_. Ldc.i4.0 is 0x16, so 8 gives
            // 0x1E, which is ldc.i4.8. Values 9 to 255 throw before anything is emitted.
            if (Argument >= 0 && Argument <= 8)
                This.Emit(OpCodeServices.GetOpCode((short)(OpCodes.Ldc_I4_0.Value + Argument)));
            else
                throw new ArgumentException(string.Format("Cannot emit instruction ldc.i4.{0}", Argument));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Ldc_I4_S"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Argument">The value to load on the stack.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldc_i4_s(this ILGenerator This, sbyte Argument)
        {
            This.Emit(OpCodes.Ldc_I4_S, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Ldc_R4"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Argument">The value to load on the stack.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldc_r4(this ILGenerator This, float Argument)
        {
            This.Emit(OpCodes.Ldc_R4, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Ldc_R8"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Argument">The value to load on the stack.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldc_r8(this ILGenerator This, double Argument)
        {
            This.Emit(OpCodes.Ldc_R8, Argument);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldelem"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Type">The type of the value to load.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldelem(this ILGenerator This, Type Type)
        {
            This.Emit(OpCodes.Ldelem, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldelem"/> instruction.
        /// </summary>
        /// <typeparam name="T">The type of the value to load.</typeparam>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldelem<T>(this ILGenerator This)
        {
            return This.ldelem(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldelema"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Type">The type of the value to load.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldelema(this ILGenerator This, Type Type)
        {
            This.Emit(OpCodes.Ldelema, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldelema"/> instruction.
        /// </summary>
        /// <typeparam name="T">The type of the value to load.</typeparam>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldelema<T>(this ILGenerator This)
        {
            return This.ldelema(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldloc_S"/> instruction.
        /// </summary>
        /// <param name="this">The emitter.</param>
        /// <param name="index">The local index.</param>
        /// <returns>The emitter.</returns>
        public static ILGenerator ldloc_s(this ILGenerator @this, byte index)
        {
            @this.Emit(OpCodes.Ldloc_S, index);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldloc_0"/> instruction if the given argument is less than
        /// 4; otherwise, it throw an exception.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the local.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldloc_(this ILGenerator This, byte Index)
        {
            // Ldloc_0 to Ldloc_3 are consecutive too. Ldloc.0 is 0x06, so index 2 gives 0x08,
            // which is ldloc.2. The index counts locals in declaration order, as set up by
            // locals_init.
            if (Index >= 0 && Index <= 3)
                This.Emit(OpCodeServices.GetOpCode((short)(OpCodes.Ldloc_0.Value + Index)));
            else
            {
                string Message = string.Format("Instruction ldloc.{0} is not valid. Use ldloc.s instead.", Index);
                throw new ArgumentException(Message);
            }
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldloca_S"/> instruction.
        /// </summary>
        /// <param name="this">The emitter.</param>
        /// <param name="index">The argument.</param>
        /// <returns>The emitter.</returns>
        public static ILGenerator ldloca_s(this ILGenerator @this, byte index)
        {
            @this.Emit(OpCodes.Ldloca_S, index);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Ldnull"/> instruction.
        /// </summary>
        /// <param name="This">The extended type.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldnull(this ILGenerator This)
        {
            This.Emit(OpCodes.Ldnull);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldsfld"/> instruction.
        /// </summary>
        /// <typeparam name="T">The type containing the static field.</typeparam>
        /// <param name="this">The emitter.</param>
        /// <param name="expression">The expression identifying the static field.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldsfld<T>(this ILGenerator @this, Expression<Func<T>> expression)
        {
            // The lambda body must be a direct field access such as () => Holder.Value. Any other
            // body, a property access included, makes one of these casts throw
            // InvalidCastException. The lambda is only inspected; it is never compiled or run.
            var field = (FieldInfo)((MemberExpression)expression.Body).Member;
            return @this.ldsfld(field);
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ldsfld"/> instruction.
        /// </summary>
        /// <param name="this">The extended object.</param>
        /// <param name="field">The static field to load.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldsfld(this ILGenerator @this, FieldInfo field)
        {
            @this.Emit(OpCodes.Ldsfld, field);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="OpCodes.Ldstr"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Literal">The literal to load on the stack.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ldstr(this ILGenerator This, string Literal)
        {
            This.Emit(OpCodes.Ldstr, Literal);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Localloc"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator localloc(this ILGenerator This)
        {
            // Localloc takes a byte count from the stack. The memory lasts until the method
            // returns. The IL rules require the count to be the only item on the evaluation stack
            // at this point.
            This.Emit(OpCodes.Localloc);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Mul"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator mul(this ILGenerator This)
        {
            This.Emit(OpCodes.Mul);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Neg"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator neg(this ILGenerator This)
        {
            This.Emit(OpCodes.Neg);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Newobj"/> instruction to allocate memory for a
        /// <typeparamref name="T"/> and call its default constructor.
        /// </summary>
        /// <typeparam name="T">The type to be allocated.</typeparam>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator newobj<T>(this ILGenerator This)
        {
            // Only a public parameterless instance constructor is found. If T has none,
            // GetConstructor returns null, and that null is what reaches newobj.
            return This.newobj(typeof(T).GetConstructor(new Type[] { }));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Newobj"/> instruction for a <paramref name="Constructor"/>.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="Constructor">The constructor to call.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator newobj(this ILGenerator This, ConstructorInfo Constructor)
        {
            This.Emit(OpCodes.Newobj, Constructor);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Newarr"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <param name="elementType">The element type name.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator newarr(this ILGenerator This, Type elementType)
        {
            This.Emit(OpCodes.Newarr, elementType);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Nop"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator nop(this ILGenerator This)
        {
            This.Emit(OpCodes.Nop);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Not"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator not(this ILGenerator This)
        {
            This.Emit(OpCodes.Not);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Or"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator or(this ILGenerator This)
        {
            This.Emit(OpCodes.Or);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Pop"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator pop(this ILGenerator This)
        {
            This.Emit(OpCodes.Pop);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Rem"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator rem(this ILGenerator This)
        {
            This.Emit(OpCodes.Rem);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Rem_Un"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator rem_un(this ILGenerator This)
        {
            This.Emit(OpCodes.Rem_Un);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Ret"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator ret(this ILGenerator This)
        {
            This.Emit(OpCodes.Ret);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Shl"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator shl(this ILGenerator This)
        {
            This.Emit(OpCodes.Shl);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Shr"/> instruction.
        /// </summary>
        /// <param name="This">The extended object.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator shr(this ILGenerator This)
        {
            This.Emit(OpCodes.Shr);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Starg"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator starg(this ILGenerator This, ushort Index)
        {
            // The unchecked cast keeps all 16 bits, so the whole ushort range is accepted. For
            // example, 40000 becomes -25536, which Emit writes as the same two bytes.
            This.Emit(OpCodes.Starg, unchecked((short)Index));
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Starg_S"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the argument.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator starg_s(this ILGenerator This, byte Index)
        {
            This.Emit(OpCodes.Starg_S, Index);
            return This;
        }

        /// <summary>
        /// Emits <see cref="System.Reflection.Emit.OpCodes.Stelem_I4"/> instruction.
        /// </summary>
        /// <param name="this">The emitter.</param>
        /// <returns>The emitter.</returns>
        public static ILGenerator stelem_i4(this ILGenerator @this)
        {
            @this.Emit(OpCodes.Stelem_I4);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Stloc_0"/> through <c>3</c>th instruction if the given
        /// argument is less than 4;.  otherwise, it throws an exception.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Index">The sequence number of the local.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator stloc_(this ILGenerator This, byte Index)
        {
            // Stloc.0 is 0x0A, so index 3 gives 0x0D, which is stloc.3. Indexes 4 to 255 throw
            // before anything is emitted.
            if (Index >= 0 && Index <= 3)
                This.Emit(OpCodeServices.GetOpCode((short)(OpCodes.Stloc_0.Value + Index)));
            else
            {
                string Message = string.Format("Instruction stloc.{0} is not valid. Use stloc.s instead.", Index);
                throw new ArgumentException(Message);
            }
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Stloc_S"/> instruction.
        /// </summary>
        /// <param name="this">The emitter.</param>
        /// <param name="index">The local index.</param>
        /// <returns>The emitter.</returns>
        public static ILGenerator stloc_s(this ILGenerator @this, byte index)
        {
            @this.Emit(OpCodes.Stloc_S, index);
            return @this;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Stobj"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Type">The type.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator stobj(this ILGenerator This, Type Type)
        {
            // Stobj expects an address and then a value of the given type on the stack.
            This.Emit(OpCodes.Stobj, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Stobj"/> instruction.
        /// </summary>
        /// <typeparam name="T">The type of the pointer.</typeparam>
        /// <param name="This">The instruction emitter.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator stobj<T>(this ILGenerator This)
        {
            return This.stobj(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Sub"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator sub(this ILGenerator This)
        {
            This.Emit(OpCodes.Sub);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Unbox"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <param name="Type">The type to convert to.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator unbox(this ILGenerator This, Type Type)
        {
            // Unbox leaves a managed pointer to the boxed value on the stack, not a copy of the
            // value.
            This.Emit(OpCodes.Unbox, Type);
            return This;
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Unbox"/> instruction.
        /// </summary>
        /// <typeparam name="T">The type to convert to.</typeparam>
        /// <param name="This">The instruction emitter.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator unbox<T>(this ILGenerator This)
        {
            return This.unbox(typeof(T));
        }

        /// <summary>
        /// Emits the <see cref="System.Reflection.Emit.OpCodes.Xor"/> instruction.
        /// </summary>
        /// <param name="This">The instruction emitter.</param>
        /// <returns>The object itself.</returns>
        public static ILGenerator xor(this ILGenerator This)
        {
            This.Emit(OpCodes.Xor);
            return This;
        }

        /// <summary>
        /// Resolves the label the named <paramref name="Name"/>.
        /// </summary>
        /// <param name="This">The dynamic method holding the generator.</param>
        /// <param name="Name">The name of the label.</param>
        /// <returns>The resolved label.</returns>
        private static Label ReferToLabel(this ILGenerator This, string Name)
        {
            // Labels are kept per generator, so separate methods can reuse the same names without
            // clashing. The weak table does not keep a generator alive, and its labels are dropped
            // along with it.
            var Labels = LabelsByEmitter.GetOrCreateValue(This);
            // The first use of a name defines the label, whether that use is a branch or L_. Later
            // uses return the same label. Names are compared with the dictionary's default
            // case-sensitive string equality.
            if (!Labels.ContainsKey(Name))
                Labels.Add(Name, This.DefineLabel());
            return Labels[Name];
        }

        /// <summary>
        /// Puts a label the the named <paramref name="Name"/> on attached to the next instruction.
        /// </summary>
        /// <param name="This">The dynamic method holding the generator.</param>
        /// <param name="Name">The name of the label.</param>
        /// <returns>The instruction emitter with the label on it.</returns>
        public static ILGenerator L_(this ILGenerator This, string Name)
        {
            // The label is placed at the current offset, so it points at whatever instruction is
            // emitted next. ILGenerator rejects placing the same label twice, so each name can be
            // marked only once per generator. Every name a branch uses must be marked before the
            // body is finished.
            This.MarkLabel(This.ReferToLabel(Name));
            return This;
        }

        /// <summary>
        /// Declares the locals in the given order and returns the emitter.
        /// </summary>
        /// <param name="Types">The types of the local variables.</param>
        /// <returns>The instruction emitter.</returns>
        public static ILGenerator locals_init(this ILGenerator This, params Type[] Types)
        {
            // This is allowed only while no instruction has been emitted. Locals declared earlier
            // still count, and a second call before any instruction appends after them.
            if (This.ILOffset != 0)
                throw new InvalidOperationException("Cannot call global locals_init with emitted code present.");

            // Indexes follow the array order: the first type becomes local 0, which matches
            // ldloc_(0) and stloc_(0) when no locals were declared before.
            foreach (var Type in Types)
                This.DeclareLocal(Type);

            return This;
        }

        /// <summary>
        /// Assembles the given operand by storing it as an object to recognize its type. This supports generation of
        /// code based on assembled operand constants instead of [serialized] metadata tokens.
        /// </summary>
        /// <param name="generator">The IL emitter.</param>
        /// <param name="opCode">The operation code.</param>
        /// <param name="operand">The boxed operand.</param>
        public static void EmitWithBoxedOperand(this ILGenerator generator, OpCode opCode, object operand)
        {
            // A null operand has no runtime type to pick an Emit overload with, so it is rejected
            // before any lookup or cache change.
            if (null == operand)
                throw new ArgumentNullException("operand");

            // The cache key is the exact runtime type of the operand, so each distinct operand
            // type gets its own entry.
            var OperandType = operand.GetType();
            if(!EmittersByType.ContainsKey(OperandType))
            {
                // The lambda captures OperandType and finds the matching Emit(OpCode, x) overload
                // through reflection. The operand's runtime type must bind to one of ILGenerator's
                // two-argument Emit overloads. Exceptions from Emit arrive wrapped in a
                // TargetInvocationException.
                Action<ILGenerator, OpCode, object> Emitter =
                    (BoundAssembler, BoundOpCode, BoundOperator) =>
                    typeof(ILGenerator).GetMethod("Emit",
                        new Type[2] { typeof(OpCode), OperandType }).Invoke(
                            BoundAssembler,
                            new object[2]
                            {
                                BoundOpCode,
                                BoundOperator
                            }
                        );
                // Only the delegate is cached. The overload lookup inside it runs again on every
                // call.
                EmittersByType.Add(OperandType, Emitter);
            }
            EmittersByType[OperandType].Invoke(generator, opCode, operand);
        }

        /// <summary>
        /// Returns the given <see cref="DynamicMethod"/> after defining its body.
        /// </summary>
        /// <param name="This">The <see cref="DynamicMethod"/> to define.</param>
        /// <param name="Emit">The function that defines the method's body.</param>
        /// <returns>The passed description <paramref name="This"/> with its body defined.</returns>
        public static DynamicMethod WithBody(this DynamicMethod This, Action<ILGenerator> Emit)
        {
            // A DynamicMethod hands back the same generator on each call, so a nonzero offset
            // means instructions were already emitted for this method.
            var Emitter = This.GetILGenerator();
            // Only emitted instructions are detected. An earlier body that declared locals but
            // emitted nothing still passes this check.
            if (Emitter.ILOffset != 0)
                throw new InvalidOperationException("DynamicMethod's body was already defined.");

            // The callback runs once, and the method is returned as soon as it finishes. Nothing
            // here checks that the body is complete.
            Emit(Emitter);
            return This;
        }
    }
}
