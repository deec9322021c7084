using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using PrintfFormat =Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.AddressSize,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>;

namespace Alea
{
    [global::System.Diagnostics.DebuggerDisplayAttribute("{DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Serializable]
    public sealed class AddressSize : global::System.IEquatable<global::Alea.AddressSize>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.AddressSize>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.AddressSize Address32Value = new global::Alea.AddressSize(0);

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.AddressSize Address64Value = new global::Alea.AddressSize(1);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal AddressSize(int _tag) { this._tag = _tag; }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Alea.AddressSize Address32
        {
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return global::Alea.AddressSize.Address32Value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAddress32
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return this.Tag == Tags.Address32; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Alea.AddressSize Address64
        {
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return global::Alea.AddressSize.Address64Value;
            }
        }
        
        /// <summary>The tag numbers of the two cases, for switches over Tag.</summary>
        public static class Tags
        {
            public const int Address32 = 0;
            public const int Address64 = 1;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAddress64
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return this.Tag == Tags.Address64; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get
            {
                return this._tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal object DebugDisplay()
        { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<Alea.AddressSize, System.String>>(new PrintfFormat("%+0A")).Invoke(this);
        }
        
        public int CompareTo(global::Alea.AddressSize obj)
        { 
            if(this == null)
            {
                if(obj == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if(obj == null)
                {
                    return 1;
                }
                else
                {
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    if(tag1 == tag2)
                    {
                        return 0;
                    }
                    else
                    {
                        return (tag1 < tag2) ? -1 : 1;
                    }
                }
            }
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((global::Alea.AddressSize)obj);
        }
        
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        { 
            global::Alea.AddressSize objTyped = (global::Alea.AddressSize)obj;
            if(this == null)
            {
                if((global::Alea.AddressSize)obj == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if((global::Alea.AddressSize)obj == null)
                {
                    return 1;
                }
                else
                {
                    int tag1 = this._tag;
                    int tag2 = objTyped._tag;
                    if(tag1 == tag2)
                    {
                        return 0;
                    }
                    else
                    {
                        return tag1 - tag2;
                    }
                }
            }
        }
 
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        { 
            if(this == null)
            {
                return 0;
            }
            else
            {
                int tag1 = this._tag;
                switch(tag1)
                {
                    case 0:
                        return 0;                    
                    case 1:
                        return 1;                    
                    default:
                        return tag1;                    
                } 
            }
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        { 
            if(this == null)
            {
                return (obj == null);
            }
            else
            {
                global::Alea.AddressSize objTyped = obj as global::Alea.AddressSize;
                if(objTyped != null)
                {
                    int tag1 = this._tag;
                    int tag2 = objTyped._tag;
                    return (tag1 == tag2);
                }
                else
                {
                    return false;
                }
            }
        }
                
        public int Size
        { 
            get
            { 
                int tag = this._tag;
                return (tag == Tags.Address32) ? 4 : 8;               
            }
        }
        
        public int Bits
        { 
            get
            { 
                int tag = this._tag;
                return (tag == Tags.Address32) ? 32 : 64;               
            }
        }
        
        public override string ToString()
        { 
            int tag = this._tag;
            
            return(tag == 0) ? global::Licensing.StringPool.ReadString(668) : global::Licensing.StringPool.ReadString(687);
        }
        
        public static global::Alea.AddressSize _Current
        { 
            get
            {
                int size = System.IntPtr.Size;
                switch (size)
                { 
                    case 4:
                        return Address32;
                    case 8:
                        return Address64;
                }
                throw new System.Exception("Unexpected address size!");
            }
        }

        public bool Equals(global::Alea.AddressSize obj)
        { 
            if(this == null)
            {
                return (obj == null);
            }
            else
            {
                if(obj != null)
                {
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    return (tag1 == tag2);
                }
                else
                {
                    return false;
                }
            }
        }

        public sealed override bool Equals(object obj)
        {
            global::Alea.AddressSize objTyped = obj as global::Alea.AddressSize;
            if(objTyped != null)
            {
                return this.Equals(objTyped);
            }
            else {
                return false;
            }
        }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Serializable]
    public sealed class OperatingSystem : global::System.IEquatable<global::Alea.OperatingSystem>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.OperatingSystem>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.OperatingSystem WindowsValue = new global::Alea.OperatingSystem(0);

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.OperatingSystem MacOSXValue = new global::Alea.OperatingSystem(1);

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.OperatingSystem LinuxValue = new global::Alea.OperatingSystem(2);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal OperatingSystem(int _tag) { this._tag = _tag; }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Alea.OperatingSystem Windows
        {
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return global::Alea.OperatingSystem.WindowsValue;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsWindows
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return this.Tag == 0; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Alea.OperatingSystem MacOSX
        {
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return global::Alea.OperatingSystem.MacOSXValue;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsMacOSX
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return this.Tag == 1; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Alea.OperatingSystem Linux
        {
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get
            {
                return global::Alea.OperatingSystem.LinuxValue;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsLinux
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return this.Tag == 2; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            get
            {
                return this._tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal object DebugDisplay()
        { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<Alea.OperatingSystem, System.String>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Alea.OperatingSystem, System.String>, global::Microsoft.FSharp.Core.Unit, System.String, System.String>("%+0A")).Invoke(this);
        }
        
        public int CompareTo(global::Alea.OperatingSystem obj)
        { 
            if(this == null)
            {
                if(obj == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if(obj == null)
                {
                    return 1;
                }
                else
                {
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    if(tag1 == tag2)
                    {
                        return 0;
                    }
                    else
                    {
                        return (tag1 < tag2) ? -1 : 1;
                    }
                }
            }
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((global::Alea.OperatingSystem)obj);
        }
        
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        { 
            global::Alea.OperatingSystem objTyped = (global::Alea.OperatingSystem)obj;
            if(this == null)
            {
                if((global::Alea.OperatingSystem)obj == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if((global::Alea.OperatingSystem)obj == null)
                {
                    return 1;
                }
                else
                {
                    int tag1 = this._tag;
                    int tag2 = objTyped._tag;
                    if(tag1 == tag2)
                    {
                        return 0;
                    }
                    else
                    {
                        return tag1 - tag2;
                    }
                }
            }
        }
 
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        { 
            if(this == null)
            {
                return 0;
            }
            else
            {
                int tag1 = this._tag;
                switch(tag1)
                {
                    case 0:
                        return 0;                    
                    case 1:
                        return 1;                    
                    case 2:
                        return 2;                    
                    default:
                        return tag1;                    
                } 
            }
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        { 
            if(this == null)
            {
                return (obj == null);
            }
            else
            {
                global::Alea.OperatingSystem objTyped = obj as global::Alea.OperatingSystem;
                if(objTyped != null)
                {
                    int tag1 = this._tag;
                    int tag2 = objTyped._tag;
                    return (tag1 == tag2);
                }
                else
                {
                    return false;
                }
            }
        }
                
        public static global::Alea.OperatingSystem _Current
        { 
            get
            {
                var platform = global::System.Environment.OSVersion.Platform;
                switch (platform)
                { 
                    case global::System.PlatformID.Win32NT: 
                    case global::System.PlatformID.WinCE: 
                    case global::System.PlatformID.Win32S: 
                    case global::System.PlatformID.Win32Windows:
                        return OperatingSystem.Windows;
                          
                    case global::System.PlatformID.Unix:
                        var uname = global::Licensing.UnixPlatform.GetSysName();
                        if (string.Equals(uname, "Linux")) return OperatingSystem.Linux;
                        if (string.Equals(uname, "Darwin")) return OperatingSystem.MacOSX;
                        var failUnix = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.OperatingSystem, global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>>>(new global::Licensing.PlatformBootstrap.ThrowOnOperatingSystemLookup(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.OperatingSystem>>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.OperatingSystem, global::System.Tuple<global::System.PlatformID, string>>("%+0A"));
                        return global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, string>.InvokeFast<global::Alea.OperatingSystem>(new global::Licensing.PlatformBootstrap.PlatformIdToOsFunc(failUnix), platform, uname);
                    
                    case global::System.PlatformID.MacOSX:
                        return OperatingSystem.MacOSX;
                    default:
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.OperatingSystem, global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Alea.OperatingSystem>>(new global::Licensing.PlatformBootstrap.ThrowOnOperatingSystemParse(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.PlatformID, global::Alea.OperatingSystem>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.OperatingSystem, global::System.PlatformID>("%+0A")).Invoke(platform);
                }
            }
        }

        public bool Equals(global::Alea.OperatingSystem obj)
        { 
            if(this == null)
            {
                return (obj == null);
            }
            else
            {
                if(obj != null)
                {
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    return (tag1 == tag2);
                }
                else
                {
                    return false;
                }
            }
        }

        public sealed override bool Equals(object obj)
        {
            global::Alea.OperatingSystem objTyped = obj as global::Alea.OperatingSystem;
            if(objTyped != null)
            {
                return this.Equals(objTyped);
            }
            else {
                return false;
            }
        }
    }

}
