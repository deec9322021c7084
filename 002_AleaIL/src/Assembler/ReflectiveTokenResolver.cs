using System;
using System.Reflection;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Reflection implementation of the token resolver.
    /// </summary>
    public sealed class ReflectiveTokenResolver : TokenResolver
    {
        /// <summary>
        /// Initializes a token resolver instance to resolve metadata tokens within the scope of the given
        /// <paramref name="method"/>.
        /// </summary>
        /// <param name="method">The method within the scope of tokens.</param>
        public ReflectiveTokenResolver(MethodBase method)
        {
            Module = method.Module;
            // MethodBase.GetGenericArguments throws NotSupportedException for constructors, so
            // constructors get no method-level generic context. A non-generic method yields an
            // empty array.
            InnerGenericArguments = method is ConstructorInfo || null == method.GetGenericArguments() ?
                null : method.GetGenericArguments();
            // DeclaringType is null for module-level global methods. A non-generic declaring type
            // yields an empty array.
            OuterGenericArguments = null == method.DeclaringType ?
                null : method.DeclaringType.GetGenericArguments();
        }

        /// <summary>
        /// Initializes a token resolver instance to resolve metadata tokens within the scope of the given
        /// <paramref name="module"/>.
        /// </summary>
        /// <param name="module">The module within the scope of tokens.</param>
        public ReflectiveTokenResolver(Module module)
        {
            // A module alone gives no generic context, so both argument arrays stay null. Tokens
            // that use generic parameters then fail to resolve.
            if (null == module) throw new ArgumentNullException("module");
            Module = module;
        }

        /// <summary>
        /// The module within the scope of unresolved tokens.
        /// </summary>
        public Module Module { get; private set; }
        /// <summary>
        /// The generic parameters of the enclosing class, if any.
        /// </summary>
        public Type[] OuterGenericArguments { get; private set; }

        /// <summary>
        /// The generic parameters of the enclosed method, if any.
        /// </summary>
        public Type[] InnerGenericArguments { get; private set; }

        /// <see cref="TokenResolver.ResolveSignature"/>
        public override byte[] ResolveSignature(int token) { return Module.ResolveSignature(token); }

        /// <see cref="TokenResolver.ResolveField"/>
        public override FieldInfo ResolveField(int token)
        {
            // Type arguments go first and method arguments second, matching the parameter order of
            // Module.ResolveField.
            return Module.ResolveField(token, OuterGenericArguments, InnerGenericArguments);
        }

        /// <see cref="TokenResolver.ResolveMember"/>
        public override MemberInfo ResolveMember(int token)
        {
            return Module.ResolveMember(token, OuterGenericArguments, InnerGenericArguments);
        }

        /// <see cref="TokenResolver.ResolveMethod"/>
        public override MethodBase ResolveMethod(int token)
        {
            return Module.ResolveMethod(token, OuterGenericArguments, InnerGenericArguments);
        }

        /// <see cref="TokenResolver.ResolveString"/>
        public override string ResolveString(int token) { return Module.ResolveString(token); }

        /// <see cref="TokenResolver.ResolveType"/>
        public override Type ResolveType(int token)
        {
            return Module.ResolveType(token, OuterGenericArguments, InnerGenericArguments);
        }
    }
}
