using System;
using System.Reflection;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Resolves tokens. A token is essentially a specialized <c>int</c> that encodes a metadata table index as well as
    /// the kind of the metadata. This resolver must be specific enough to extend to also resolve generic tokens.
    /// </summary>
    public abstract class TokenResolver
    {
        /// <summary>
        /// Resolves the given token to a signature.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given byte array containing the signature referred by the token.</returns>
        public abstract byte[] ResolveSignature(int token);

        /// <summary>
        /// Resolves the given token to a field.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given field referred by the token.</returns>
        public abstract FieldInfo ResolveField(int token);

        /// <summary>
        /// Resolves the given token to a member.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given member referred by the token.</returns>
        public abstract MemberInfo ResolveMember(int token);

        /// <summary>
        /// Resolves the given token to a method.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given method referred by the token.</returns>
        public abstract MethodBase ResolveMethod(int token);

        /// <summary>
        /// Resolves the given token to a <c>string</c> literal.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given <c>string</c> literal referred by the token.</returns>
        public abstract string ResolveString(int token);

        /// <summary>
        /// Resolves the given token to a type.
        /// </summary>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given type referred by the token.</returns>
        public abstract Type ResolveType(int token);

        /// <summary>
        /// Resolves the given token based on a general <see cref="OpCodeTokenType"/> classifier.
        /// </summary>
        /// <param name="type">The type of the token to resolve.</param>
        /// <param name="token">The <c>int</c> token to resolve.</param>
        /// <returns>The given class instance obtained.</returns>
        internal object ResolveToken(OpCodeTokenType type, int token)
        {
            // Only these four kinds can be resolved here. Signatures and general members are
            // reachable only by calling ResolveSignature or ResolveMember directly, and any other
            // kind throws NotSupportedException.
            switch (type)
            {
                case OpCodeTokenType.Field: return ResolveField(token);
                case OpCodeTokenType.Method: return ResolveMethod(token);
                case OpCodeTokenType.String: return ResolveString(token);
                case OpCodeTokenType.Type: return ResolveType(token);
                default: throw new NotSupportedException("Token type not supported.");
            }
        }
    }
}
