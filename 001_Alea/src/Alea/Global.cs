/*
 * Defines a family of global-variable classes: a Global base holding a GlobalSymbol, array and
 * scalar subclasses that each add a native handle, and generic subclasses exposing a deviceptr<T>.
 * Each subclass declares its own symbol field, which hides the base one, so an instance carries
 * separate symbol slots and each member reads the slot its class declares.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea {
    /// <summary>
    /// Global variable base class.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class Global : Entity {
        internal GlobalSymbol symbol;
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class GlobalArray : Global {
        internal GlobalArraySymbol symbol;
        internal IntPtr handle;
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class GlobalArray<T> : GlobalArray {
        internal deviceptr<T> ptr;

        public deviceptr<T> Ptr { get { return ptr; } }

        /// <summary>
        /// Here symbol resolves to the GlobalArraySymbol field declared in GlobalArray, not to the
        /// GlobalSymbol field in Global.
        /// </summary>
        public int Length { get { return symbol.length; } }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class GlobalVariable : Global {
        internal GlobalVariableSymbol symbol;
        internal IntPtr handle;
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class GlobalVariable<T> : GlobalVariable {
        internal deviceptr<T> ptr;

        public deviceptr<T> Ptr { get { return ptr; } }
    }
}
