/*
 * Wraps a value of type T so that compiled code can use it as a constant. The constructor records
 * the value's runtime type. The property-get builder uses that type to emit either a primitive IR
 * constant or an opaque CLR object value that carries the wrapped object. Equality and hashing go
 * to the wrapped value.
 */
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;

namespace Alea
{
    [Serializable]
    [ConstantAttribute]
    public class Constant<T> : Builders.ICustomPropertyGetBuilder
    {
        internal T value;

        internal Type ilType;

        /// <summary>
        /// The value's own type is kept, so a subclass instance compiles as that subclass.
        /// </summary>
        public Constant(T value)
        {
            this.value = value;
            // A null value has no runtime type, so the declared T is used instead.
            this.ilType = value == null ? typeof(T) : value.GetType();
        }

        public T Value { get { return this.value; } }

        public override string ToString()
        {
            return value.ToString();
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // An argument of type T is compared directly with the wrapped value, and another
            // Constant<T> is compared by its wrapped value. For any other object, the result is
            // read from embedded data.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<T>(obj))
            {
                Constant<T> other = obj as Constant<T>;
                if (other != null)
                {
                    return value.Equals(other.value);
                }
                return EmbeddedData.ReadInt32(8608) != 0;
            }
            else
            {
                return value.Equals((T) obj);
            }
        }

        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, System.Reflection.PropertyInfo property, FSharpList<Constructs.IRValue> args)
        {
            string name = property.Name;
            if (instance != null)
            {
                // This handles a property read on an instance with no arguments (an empty F# list
                // has a null TailOrNull) when the runtime type is primitive. The value is emitted
                // as an IR constant of T, and a lazy callback hands the value to the type builder.
                if (string.Equals(name, StringPool.ReadString(12299)) && args.TailOrNull == null && ilType.IsPrimitive)
                {
                    Constructs.IRType b = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(T), LazyExtensions.Create<FSharpOption<object>>(new MemberAccessBuilders.ConstantValueFunc<T>(this)));
                    
                    return FSharpOption<Constructs.IRValue>.Some(Alea.Builders.IRConstantBuilder.Instance.Build<T>(ctx, b, value));
                }
            }
            if (instance != null)
            {
                // This is reached for non-primitive runtime types. The LLVM handle comes from a
                // constant built from embedded data, and the wrapped object is attached through
                // TryObject.
                if (string.Equals(name, StringPool.ReadString(12299)) && args.TailOrNull == null)
                {
                    Constructs.IRContext b = ctx.IRContext;
                    Type c = this.ilType;
                    Constructs.IRType d = new Constructs.IRCLRObjectType(b, c);

                    IntPtr llvm = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, EmbeddedData.ReadInt32(8612)).LLVM;

                    Constructs.IRValue e = new Constructs.IRValue(llvm, d);
                    object value = this.value;
                    e.Properties3.TryObject = FSharpOption<object>.Some(value);

                    return FSharpOption<Constructs.IRValue>.Some(e);
                }
            }
            // None is returned for a static access, a call with arguments, or a different property
            // name.
            return null;
        }
    }
}
