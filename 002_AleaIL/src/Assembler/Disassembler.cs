/*
 * Turns a method's IL byte stream into a MethodDisassembly of decoded instructions, locals,
 * parameters, return type and implied branch labels. The public static Disassemble picks a byte
 * source and token resolver from the method's runtime type, then disposes the reader. Dynamic
 * methods and their RTDynamicMethod wrappers are read through their ILGenerator. Other methods go
 * through reflection. Decoding walks the stream once, in order: opcode, raw operand, then token
 * resolution. Each branch target becomes a label afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Alea.IL.Reflection;

namespace Alea.IL.Assembler
{
    using OpCode = System.Reflection.Emit.OpCode;

    public sealed class Disassembler : IDisposable
    {
        /// <summary>
        /// First byte of every two-byte opcode; ReadOpCode uses it to decide whether a second byte
        /// follows.
        /// </summary>
        private const byte TwoByteEncodingMarker = 0xfe;

        /// <summary>
        /// Positioned over the IL bytes; HasMore and Position read its stream, and Dispose sets it
        /// to null.
        /// </summary>
        private BinaryReader _reader;
        /// <summary>
        /// Turns metadata tokens in operands into reflection objects; stays null when built from
        /// raw bytes only.
        /// </summary>
        private readonly TokenResolver _resolver;
        private MethodBase _method;

        /// <summary>
        /// Non-public nested type of DynamicMethod whose m_owner field holds the DynamicMethod it
        /// wraps.
        /// </summary>
        private static readonly Type RtDynamicMethod = typeof (DynamicMethod).GetNestedType("RTDynamicMethod",
            BindingFlags.NonPublic);

        private bool HasMore { get { return _reader.BaseStream.Position != _reader.BaseStream.Length; } }

        private long Position { get { return _reader.BaseStream.Position; } }


        /// <summary>
        /// Builds a reader over raw bytes only, so no resolver or method is set and Disassemble
        /// skips the signature part.
        /// </summary>
        private Disassembler(byte[] methodBodyBytes)
            : this(new MemoryStream(methodBodyBytes, false))
        {
        }

        /// <summary>
        /// The byte code is extracted first through the chained constructor; the resolver is then
        /// chosen by the same type tests ExtractByteCode uses.
        /// </summary>
        private Disassembler(MethodBase method)
            : this(ExtractByteCode(method))
        {
            this._method = method;
            if (_method is DynamicMethod)
            {
                _resolver = new GenerativeTokenResolver((DynamicMethod) _method);
            }
            else
            {
                // An RTDynamicMethod is unwrapped to its owning DynamicMethod so tokens resolve
                // against that generator.
                if (RtDynamicMethod == _method.GetType())
                {
                    _resolver = new GenerativeTokenResolver(
                        (DynamicMethod) _method.__ExposeAll().m_owner);
                }
                else
                {
                    _resolver = new ReflectiveTokenResolver(_method);
                }
            }
        }

        private Disassembler(Stream stream)
        {
            _reader = new BinaryReader(stream);
        }

        ~Disassembler()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the reader; the finalizer path touches no managed
        /// objects.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _reader.Dispose();
                _reader = null;
            }
        }

        /// <summary>
        /// For an RTDynamicMethod this recurses once with the owner, which then takes the
        /// DynamicMethod branch.
        /// </summary>
        private static byte[] ExtractByteCode(MethodBase method)
        {
            if (method is DynamicMethod)
            {
                var dynamicMethod = (DynamicMethod) method;
                return EmitSupport.BakeByteArray(dynamicMethod.GetILGenerator());
            }

            if (RtDynamicMethod == method.GetType())
            {
                return
                    ExtractByteCode(
                        (DynamicMethod)
                            RtDynamicMethod.GetField("m_owner", BindingFlags.NonPublic | BindingFlags.Instance)
                                .GetValue(method));
            }

            var methodBody = method.GetMethodBody();
            if (methodBody != null)
            {
                return methodBody.GetILAsByteArray();
            }

            // Reached when reflection returns no body.
            throw new Exception("methodBody is null");
        }

        /// <summary>
        /// The instance exists only for one call; the using block disposes the reader even if
        /// decoding throws.
        /// </summary>
        public static MethodDisassembly Disassemble(MethodBase method)
        {
            using (var disassembler = new Disassembler(method))
            {
                return disassembler.Disassemble();
            }
        }

        private MethodDisassembly Disassemble()
        {
            // A fresh instance starts at 0; any other position means instructions were already
            // consumed.
            if (0 != Position)
            {
                throw new DisassemblyException("Cannot perform full disassembly on a partially disassembled stream.");
            }

            var method = new MethodDisassembly();
            if (null != _method)
            {
                var parameters = _method.GetParameters();
                method.Parameters = new ArgumentValue[parameters.Length];
                for (var i = 0; i < method.Parameters.Length; ++i)
                {
                    method.Parameters[i] = new ArgumentValue(parameters[i].ParameterType, i);
                }
                {
                    // Constructors have no MethodInfo return type, so void is used.
                    method.ReturnType = _method is MethodInfo ? ((MethodInfo) _method).ReturnType : typeof (void);
                }

                // Parameters and return type were read from the wrapper above; from here on
                // _method is the owning DynamicMethod.
                if (RtDynamicMethod == _method.GetType())
                {
                    var m_owner = RtDynamicMethod.GetField("m_owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    _method = (DynamicMethod) m_owner.GetValue(_method);
                }

                if (_method is DynamicMethod)
                {
                    var dynamicMethod = (DynamicMethod) _method;
                    var m_localSignature =
                        typeof (ILGenerator).GetField("m_localSignature",
                            BindingFlags.Instance | BindingFlags.NonPublic);
                    var localSignature =
                        (SignatureHelper) m_localSignature.GetValue(dynamicMethod.GetILGenerator());
                    var signature = localSignature.GetSignature();
                    // At least the two header bytes must be present before they are skipped.
                    if (signature.Length < 2)
                    {
                        throw new DisassemblyException("Unexpected signature in byte stream.");
                    }
                    // A local signature begins with a byte for the signature kind,
                    // followed by a compressed integer count; both leading bytes are skipped here.
                    using (
                        var reader =
                            new BinaryReader(new MemoryStream(signature.Skip(2).ToArray())))
                    {
                        // Each remaining byte is read as one element type, so only single-byte
                        // basic types can be mapped to local types.
                        while (reader.BaseStream.Position != reader.BaseStream.Length)
                        {
                            var elementType = (CorElementType) reader.ReadByte();
                            if (elementType.IsBasicType())
                            {
                                method.Locals.Add(elementType.MapToType());
                            }
                            else
                            {
                                // Any local whose type needs more than one byte stops the
                                // disassembly.
                                throw new NotSupportedException();
                            }
                        }
                    }
                }
                else
                {
                    method.Locals.AddRange(
                        _method.GetMethodBody().LocalVariables.Select(variable => variable.LocalType));
                }
            }

            // Instructions are appended in stream order. Labels are only added, never checked
            // against instruction boundaries here.
            while (HasMore)
            {
                var instruction = ReadInstruction();
                method.AppendInstruction(instruction);
                // Operand-less and non-branching instructions imply no labels.
                if (null == instruction.Operand)
                {
                    continue;
                }

                if (!instruction.IsBranching)
                {
                    continue;
                }

                // A switch carries an array of offsets, one per case; any other branch has a
                // single offset. Each is turned into an absolute target by the instruction.
                var offsets = instruction.OpCode == OpCodes.Switch
                    ? (int[]) instruction.Operand
                    : new[] {instruction.UnboxOperandAs<int>()};
                foreach (var offset in offsets)
                {
                    var target = instruction.ResolveJumpOffset(offset);
                    ImplyLabel(method, target);
                }
            }

            // The pretty-printed listing is traced only when UnitTestDetector reports a unit test
            // run.
            if (UnitTestDetector.IsInUnitTest)
            {
                var writer = new StringWriter();
                method.__PrettyPrint(writer);
                Tracing.Information("\n\nDisassembly:\n{0}\n\n", writer);
            }

            return method;
        }

        /// <summary>
        /// Labels are keyed by absolute position, so several branches to one target share one
        /// label. A negative target throws.
        /// </summary>
        private static void ImplyLabel(MethodDisassembly disassembly, int target)
        {
            if (target < 0)
            {
                throw new ArgumentException("Target cannot be negative.");
            }

            var existingLabel = disassembly.Labels.FirstOrDefault(any => any.Position == target);
            if (null == existingLabel)
            {
                existingLabel = new Label(target, Label.L_(target));
                disassembly.Labels.Add(existingLabel);
            }
        }

        /// <summary>
        /// A one-byte opcode is looked up as is. After the marker, the bytes FE 01 combine to the
        /// 16-bit value 0xFE01. An unknown value is reported in hex.
        /// </summary>
        private OpCode ReadOpCode()
        {
            var word = (short) 0;
            try
            {
                word = _reader.ReadByte();
                if (TwoByteEncodingMarker == word)
                {
                    // Shifting moves the marker into the high byte so the second byte fills the
                    // low one.
                    word <<= 8;
                    word += _reader.ReadByte();
                }
                return OpCodeServices.GetOpCode(word);
            }
            catch (KeyNotFoundException)
            {
                throw new DisassemblyException(String.Format("Value {0:x4} does not represent a valid opcode.", word));
            }
        }

        /// <summary>
        /// The raw operand is read before token resolution, so the length measures only bytes
        /// consumed from the stream.
        /// </summary>
        private Instruction ReadInstruction()
        {
            var start = Position;
            var opcode = ReadOpCode();
            var operand = ReadOperand(opcode);
            // An instruction longer than 255 bytes, possible only for a large switch, raises an
            // overflow here.
            var length = checked((byte) (Position - start));
            // Token-bearing opcodes replace their raw int32 operand with the resolved member,
            // type, string or signature.
            if (OpCodeServices.NeedsToken(opcode))
            {
                operand = _resolver.ResolveToken(OpCodeServices.GetTokenType(opcode), (int) operand);
            }
            return new Instruction(opcode, operand, (int) start) {Length = length};
        }

        /// <summary>
        /// The operand type sets how many bytes follow the opcode, so a wrong width here would
        /// misalign every later instruction.
        /// </summary>
        private object ReadOperand(OpCode word)
        {
            switch (word.OperandType)
            {
                case OperandType.InlineNone:
                    return null;

                case OperandType.InlineBrTarget:
                case OperandType.InlineField:
                case OperandType.InlineI:
                case OperandType.InlineMethod:
                case OperandType.InlineSig:
                case OperandType.InlineString:
                case OperandType.InlineTok:
                case OperandType.InlineType:
                    // Branch offsets, immediates and metadata tokens are all four bytes wide.
                    return _reader.ReadInt32();

                case OperandType.InlineVar:
                    return _reader.ReadInt16();

                case OperandType.InlineI8:
                    return _reader.ReadInt64();

                case OperandType.InlineR:
                    return _reader.ReadDouble();

                case OperandType.ShortInlineR:
                    return _reader.ReadSingle();

                // Short branch offsets and short immediates are signed single bytes.
                case OperandType.ShortInlineBrTarget:
                case OperandType.ShortInlineI:
                    return _reader.ReadSByte();

                // A short local or argument index is a single unsigned byte.
                case OperandType.ShortInlineVar:
                    return _reader.ReadByte();

                case OperandType.InlineSwitch:
                    return ReadSwitch();

                default:
                    throw new NotSupportedException(String.Format("Operand type {0} is not supported.", word.OperandType));
            }
        }

        /// <summary>
        /// The unsigned count is followed by that many four-byte offsets, so a switch with n cases
        /// takes 4 + 4n operand bytes.
        /// </summary>
        private int[] ReadSwitch()
        {
            var count = _reader.ReadUInt32();
            var array = new int[count];
            for (var i = 0; i < count; ++i)
            {
                array[i] = _reader.ReadInt32();
            }
            return array;
        }
    }
}
