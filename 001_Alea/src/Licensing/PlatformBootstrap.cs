/*
 * Sets up a lazily built platform helper, decodes a file name and Guid from a byte record, and
 * reads or changes Unix system facts through Mono.Posix calls. The static constructor installs a
 * lazy holder whose factory closure builds the PlatformUtil instance, then publishes a marker
 * value with a volatile write that comes after the holder assignment. ParseFileEntry stands alone:
 * one slice of the input becomes a Guid and a later slice becomes a UTF-8 name reduced to its last
 * path segment. The nested FSharpFunc classes are closures of three kinds: throwers that raise an
 * Exception with the given message, identity functions on strings, and adapters that forward
 * curried calls while wrapping the partial results. UnixPlatform calls uname for the system and
 * machine names and ORs extra mode bits into a file's permissions.
 */
namespace Licensing
{
    internal static class PlatformBootstrap
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
        internal static int InitState;
        /// <summary>
        /// Runs once, before the first access to any static member of PlatformBootstrap, so the
        /// holder and marker are in place before other code here can read them.
        /// </summary>
        static PlatformBootstrap()
        {
            // Only the lazy wrapper is created here; PlatformUtilFactory.Invoke, and with it the
            // PlatformUtil constructor, runs on the first force of the holder, not during this
            // constructor.
            global::Alea.PlatformUtil.instanceHolder = global::Microsoft.FSharp.Control.LazyExtensions.Create<global::Alea.PlatformUtil>(new global::Licensing.PlatformBootstrap.PlatformUtilFactory());
            // Volatile.Write has release semantics, so the holder assignment above cannot be
            // reordered after this store; a reader that sees the marker through a volatile read
            // also sees the holder.
            global::System.Threading.Volatile.Write(ref global::Alea.PlatformUtil.initMarker, global::Licensing.EmbeddedData.ReadInt32(152559));
        }
        /// <summary>
        /// Decodes a record whose offsets, lengths and step sizes all come from EmbeddedData,
        /// returning the trimmed file name and the Guid as a tuple. The unit argument is ignored. A
        /// record shorter than the table offsets require fails with IndexOutOfRangeException,
        /// either from the explicit check below or from the array reads in the copy loops.
        /// </summary>
        internal static global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<string, global::System.Guid>> ParseFileEntry(byte[] data, global::Microsoft.FSharp.Core.Unit unit)
        {
            global::System.Guid guid;
            int offset = data.Length;
            // The Guid slice length is read from the table, and the buffer is allocated at exactly
            // that size.
            int count = global::Licensing.EmbeddedData.ReadInt32(152471);
            byte[] buffer = new byte[count];
            int last;
            int cursor = global::Licensing.EmbeddedData.ReadInt32(152475);
            last = count - global::Licensing.EmbeddedData.ReadInt32(152479);
            // Inclusive loop from cursor to last with a table step; when last is below cursor the
            // buffer stays all zero and no input bytes are read.
            if(last >= cursor)
            {
                do
                {
                    // Each byte comes from data at a fixed table offset plus the loop index, so
                    // the Guid slice sits at the same position in every record regardless of its
                    // length.
                    buffer[cursor] = data[global::Licensing.EmbeddedData.ReadInt32(152483) + cursor];
                    cursor = cursor + global::Licensing.EmbeddedData.ReadInt32(152487);
                }
                while(cursor != last + global::Licensing.EmbeddedData.ReadInt32(152491));
            }
            // The Guid(byte[]) constructor throws ArgumentException unless the buffer is exactly
            // 16 bytes long, so the table count above must match that size.
            guid = new global::System.Guid(buffer);
            uint header = global::System.BitConverter.ToUInt32(data, global::Licensing.EmbeddedData.ReadInt32(152495));
            offset = data.Length;
            global::System.Tuple<int, int> range;
            // The record must reach a table-given minimum length; otherwise the method throws
            // before reading any name bytes.
            if(global::Licensing.EmbeddedData.ReadInt32(152499) <= global::Licensing.EmbeddedData.ReadInt32(152503) + offset)
            {
                // The name range starts at a fixed table value, while its end moves with
                // data.Length, so a longer record yields a longer name and the name runs up to a
                // fixed distance from the end of the record.
                range = new global::System.Tuple<int, int>(global::Licensing.EmbeddedData.ReadInt32(152507), global::Licensing.EmbeddedData.ReadInt32(152511) + offset - global::Licensing.EmbeddedData.ReadInt32(152515));
            }
            else
            {
                throw new global::System.IndexOutOfRangeException();
            }
            string fileName;
            global::System.Tuple<int, int> bounds = range;
            offset = bounds.Item1;
            count = bounds.Item2;
            // Inclusive span: with bounds (a, b) and the table adjustment k, the name takes b - a
            // + k bytes.
            last = count - offset + global::Licensing.EmbeddedData.ReadInt32(152519);
            int size;
            // A span below the table threshold is replaced by a fixed table size, so the
            // allocation below always receives either the computed span or that fallback.
            if(last < global::Licensing.EmbeddedData.ReadInt32(152523))
            {
                size = global::Licensing.EmbeddedData.ReadInt32(152527);
            }
            else
            {
                size = last;
            }
            cursor = size;
            byte[] nameBytes = new byte[cursor];
            int nameLast;
            int nameIndex = global::Licensing.EmbeddedData.ReadInt32(152531);
            nameLast = cursor - global::Licensing.EmbeddedData.ReadInt32(152535);
            // Same inclusive copy pattern as the Guid loop, now starting at the range start rather
            // than at a fixed offset.
            if(nameLast >= nameIndex)
            {
                do
                {
                    nameBytes[nameIndex] = data[offset + nameIndex];
                    nameIndex = nameIndex + global::Licensing.EmbeddedData.ReadInt32(152539);
                }
                while(nameIndex != nameLast + global::Licensing.EmbeddedData.ReadInt32(152543));
            }
            buffer = nameBytes;
            // Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing, so
            // malformed name bytes still produce a string.
            string text = global::System.Text.Encoding.UTF8.GetString(buffer);
            // The set of characters to trim is built from table values; TrimEnd removes only
            // trailing runs of them, so matching characters inside the name are kept.
            char[] trimChars = new char[global::Licensing.EmbeddedData.ReadInt32(152547)];
            trimChars[global::Licensing.EmbeddedData.ReadInt32(152551)] = (char)global::Licensing.EmbeddedData.ReadInt32(152555);
            // Path.GetFileName drops any directory part, so a decoded "lib/x64/native.dll" becomes
            // "native.dll".
            fileName = global::System.IO.Path.GetFileName(text.TrimEnd(trimChars));
            // Every path that reaches this point returns Some; failures leave the method as
            // exceptions, not as None.
            return global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<string, global::System.Guid>>.Some(new global::System.Tuple<string, global::System.Guid>(fileName, guid));
        }
        /// <summary>
        /// Closure that never returns: invoking it raises a plain Exception carrying the message,
        /// and its OperatingSystem return type lets it stand where a value of that type is
        /// expected.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowOnOperatingSystemParse : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>
        {
            internal ThrowOnOperatingSystemParse()
            {
            }	
            public override global::Alea.OperatingSystem Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
        /// <summary>
        /// Raises an Exception with the given message; typed to OperatingSystem like
        /// ThrowOnOperatingSystemParse so it fits the same slot.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowOnOperatingSystemLookup : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>
        {
            internal ThrowOnOperatingSystemLookup()
            {
            }	
            public override global::Alea.OperatingSystem Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
        /// <summary>
        /// Gives an OperatingSystem-producing function its own FSharpFunc type, forwarding each
        /// call unchanged to the wrapped function.
        /// </summary>
        [global::System.Serializable]
        internal class OperatingSystemFuncAdapter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>
        {
            /// <summary>
            /// Set once by the constructor and read on every Invoke; a null value would fail only
            /// when the adapter is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem> InnerFunc;
            internal OperatingSystemFuncAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Alea.OperatingSystem Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Curried step: applying a PlatformID to the wrapped function yields a
        /// string-to-OperatingSystem function, which is returned inside a new
        /// OperatingSystemFuncAdapter.
        /// </summary>
        [global::System.Serializable]
        internal class PlatformIdToOsFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>> InnerFunc;
            internal PlatformIdToOsFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem> Invoke(global::System.PlatformID platform)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem> inner = InnerFunc.Invoke(platform); return new global::Licensing.PlatformBootstrap.OperatingSystemFuncAdapter(inner);
            }
        }
        /// <summary>
        /// Raises an Exception with the given message; typed to MachineArchitecture so it can
        /// appear where an architecture value is expected.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowOnArchitectureParse : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>
        {
            internal ThrowOnArchitectureParse()
            {
            }	
            public override global::Alea.MachineArchitecture Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
        /// <summary>
        /// Same throwing behaviour as ThrowOnArchitectureParse, as a separate closure type.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowOnArchitectureLookup : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>
        {
            internal ThrowOnArchitectureLookup()
            {
            }	
            public override global::Alea.MachineArchitecture Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
        /// <summary>
        /// Forwards each string to the wrapped MachineArchitecture function and returns its result
        /// unchanged.
        /// </summary>
        [global::System.Serializable]
        internal class ArchitectureFuncAdapter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture> InnerFunc;
            internal ArchitectureFuncAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Alea.MachineArchitecture Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Architecture counterpart of PlatformIdToOsFunc: the partial result for a PlatformID is
        /// wrapped in an ArchitectureFuncAdapter.
        /// </summary>
        [global::System.Serializable]
        internal class PlatformIdToArchitectureFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>> InnerFunc;
            internal PlatformIdToArchitectureFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture>> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture> Invoke(global::System.PlatformID platform)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MachineArchitecture> inner = InnerFunc.Invoke(platform); return new global::Licensing.PlatformBootstrap.ArchitectureFuncAdapter(inner);
            }
        }
        /// <summary>
        /// Identity function on strings; the input reference is returned as is, including null.
        /// </summary>
        [global::System.Serializable]
        internal class PassThroughString : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal PassThroughString()
            {
            }	
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Final link in a three-step curried chain: forwards an OperatingSystem to the wrapped
        /// function and returns its string.
        /// </summary>
        [global::System.Serializable]
        internal class OperatingSystemNameFuncAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string> InnerFunc;
            internal OperatingSystemNameFuncAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string> func)
            {
                this.InnerFunc = func;
            }	
            public override string Invoke(global::Alea.OperatingSystem os)
            {
                return InnerFunc.Invoke(os);
            }
        }
        /// <summary>
        /// Middle link: applying an int yields the next partial function, wrapped in an
        /// OperatingSystemNameFuncAdapter.
        /// </summary>
        [global::System.Serializable]
        internal class IntToOsNameFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>> InnerFunc;
            internal IntToOsNameFunc(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string> Invoke(int value)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string> inner = InnerFunc.Invoke(value); return new global::Licensing.PlatformBootstrap.OperatingSystemNameFuncAdapter(inner);
            }
        }
        /// <summary>
        /// Outer link: applying a MachineArchitecture yields an int-taking function wrapped in
        /// IntToOsNameFunc, so a full call passes architecture, then int, then OperatingSystem
        /// through three wrappers.
        /// </summary>
        [global::System.Serializable]
        internal class ArchitectureToOsNameFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MachineArchitecture, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] 
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MachineArchitecture, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>>> InnerFunc;
            internal ArchitectureToOsNameFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MachineArchitecture, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>>> func)
            {
                this.InnerFunc = func;
            }	
            public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>> Invoke(global::Alea.MachineArchitecture architecture)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OperatingSystem, string>> inner = InnerFunc.Invoke(architecture); return new global::Licensing.PlatformBootstrap.IntToOsNameFunc(inner);
            }
        }
        /// <summary>
        /// Factory handed to the lazy holder in the static constructor; each Invoke builds a new
        /// PlatformUtil, and the lazy wrapper is what limits it to a single instance.
        /// </summary>
        [global::System.Serializable]
        internal class PlatformUtilFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.PlatformUtil>
        {
            internal PlatformUtilFactory()
            {
            }	
            public override global::Alea.PlatformUtil Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                return new global::Alea.PlatformUtil();
            }
        }
        /// <summary>
        /// Identity function on strings, same behaviour as PassThroughString.
        /// </summary>
        [global::System.Serializable]
        internal class PassThroughText : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal PassThroughText()
            {
            }	
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Identity function on strings; returns its argument unchanged.
        /// </summary>
        [global::System.Serializable]
        internal class PassThroughLabel : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal PassThroughLabel()
            {
            }	
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Identity function on strings; returns its argument unchanged.
        /// </summary>
        [global::System.Serializable]
        internal class PassThroughValue : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal PassThroughValue()
            {
            }	
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Identity function on strings; returns its argument unchanged.
        /// </summary>
        [global::System.Serializable]
        internal class PassThroughName : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal PassThroughName()
            {
            }	
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Raises an Exception with the given message; the Unit return type lets it occupy a
        /// statement-like position in a curried call.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowOnStringToUnit : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            internal ThrowOnStringToUnit()
            {
            }	
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
    }
    /// <summary>
    /// Thin wrappers over Mono.Posix system calls, each a separate method with no shared state.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)] 
    internal static class UnixPlatform
    {
        /// <summary>
        /// NoInlining keeps this body, and its references to Mono.Unix types, out of any caller's
        /// compiled code, so those types are needed only when this method actually runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static string GetSysName()
        {
            global::Mono.Unix.Native.Utsname info;
            // uname fills the Utsname structure; only sysname is returned, for example "Linux" or
            // "Darwin".
            int result = global::Mono.Unix.Native.Syscall.uname(out info);
            return info.sysname;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static string GetMachineArch()
        {
            global::Mono.Unix.Native.Utsname info;
            // Same uname call, returning the machine field instead, for example "x86_64".
            int result = global::Mono.Unix.Native.Syscall.uname(out info);
            return info.machine;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static void AddPermissionBits(string path)
        {
            global::Mono.Unix.Native.Stat status;
            // lstat reads the mode of the path entry itself; on a symbolic link that is the link's
            // own mode rather than its target's.
            int result = global::Mono.Unix.Native.Syscall.lstat(path, out status);
            // OR-ing the table bits into st_mode only adds permissions and never clears any, so
            // calling this again on the same path leaves the mode unchanged after the first call.
            global::Mono.Unix.Native.FilePermissions permissions = (global::Mono.Unix.Native.FilePermissions)((int)status.st_mode | global::Licensing.EmbeddedData.ReadInt32(152563)); result = global::Mono.Unix.Native.Syscall.chmod(path, permissions);
        }
    }
}
