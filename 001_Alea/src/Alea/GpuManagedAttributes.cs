using System;

namespace Alea
{
    /// <summary>
    /// Marks a method whose body works on managed arrays that are moved to and from the device
    /// around each launch. The instrumentation (Alea.Instrumentation) finds it by name and gives the
    /// method its memory barriers.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
    public class GpuManagedAttribute : Attribute
    {
    }

    /// <summary>
    /// Says whether a method reads (first argument) or writes (second) on the host the managed
    /// arrays handed to it; false, false is a method that touches none of them on the host. The
    /// instrumentation reads the two arguments from the method, else from its type, else from the
    /// assembly.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
    public class GpuManagedHostAccessAttribute : Attribute
    {
        internal bool read;
        internal bool write;

        public GpuManagedHostAccessAttribute(bool read, bool write)
        {
            this.read = read;
            this.write = write;
        }
    }

    /// <summary>
    /// Put on an assembly by the instrumentation: the depth it searched calls to, whether it dumped
    /// the module, and whether it ran in debug.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class GpuManagedParamAttribute : Attribute
    {
        internal int depth;
        internal bool dumpModule;
        internal bool debug;

        public GpuManagedParamAttribute(int depth, bool dumpModule, bool debug)
        {
            this.depth = depth;
            this.dumpModule = dumpModule;
            this.debug = debug;
        }
    }

    /// <summary>
    /// Put on an assembly by the instrumentation once it has been rewritten.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class __GpuManagedInstrumentedAttribute : Attribute
    {
    }
}
