using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Alea.IL.Reflection;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Token resolver for a <see cref="DynamicMethod"/>: its tokens index the list of handles, strings
    /// and signatures that its IL generator collected while the body was emitted (the .NET
    /// Framework's DynamicILGenerator.m_scope).
    /// </summary>
    public sealed class GenerativeTokenResolver : TokenResolver
    {
        private readonly List<object> _tokens;

        public GenerativeTokenResolver(DynamicMethod method)
        {
            _tokens = (List<object>)method.GetILGenerator().__ExposeAll().m_scope.m_tokens;
        }

        // The top byte of a token names its table; the rest is the index into the list.
        private object Lookup(int token)
        {
            return _tokens[token & 0x00FFFFFF];
        }

        public override byte[] ResolveSignature(int token) { return (byte[])Lookup(token); }

        public override FieldInfo ResolveField(int token)
        {
            var entry = Lookup(token);
            if (entry is RuntimeFieldHandle)
                return FieldInfo.GetFieldFromHandle((RuntimeFieldHandle)entry);
            // A field of a generic type is kept with the handle of that type.
            var generic = entry.__ExposeAll();
            return FieldInfo.GetFieldFromHandle((RuntimeFieldHandle)generic.m_fieldHandle, (RuntimeTypeHandle)generic.m_context);
        }

        public override MemberInfo ResolveMember(int token)
        {
            var entry = Lookup(token);
            if (entry is RuntimeTypeHandle)
                return ResolveType(token);
            if (entry is RuntimeFieldHandle || entry.GetType().Name == "GenericFieldInfo")
                return ResolveField(token);
            return ResolveMethod(token);
        }

        public override MethodBase ResolveMethod(int token)
        {
            var entry = Lookup(token);
            if (entry is RuntimeMethodHandle)
                return MethodBase.GetMethodFromHandle((RuntimeMethodHandle)entry);
            // A call to another dynamic method keeps the method itself.
            if (entry is MethodBase)
                return (MethodBase)entry;
            // A method of a generic type is kept with the handle of that type.
            var generic = entry.__ExposeAll();
            return MethodBase.GetMethodFromHandle((RuntimeMethodHandle)generic.m_methodHandle, (RuntimeTypeHandle)generic.m_context);
        }

        public override string ResolveString(int token) { return (string)Lookup(token); }

        public override Type ResolveType(int token) { return Type.GetTypeFromHandle((RuntimeTypeHandle)Lookup(token)); }
    }
}
