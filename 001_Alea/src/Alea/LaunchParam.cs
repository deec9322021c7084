/*
 * LaunchParam is an immutable kernel launch configuration: grid and block dimensions, a function
 * from block dimensions to shared memory size, an optional stream and a block size limit. Every
 * constructor and every With* method ends in the five-argument constructor, and the With* methods
 * copy all fields but one into a new instance. Zero dimensions mark automatic modes, and ToString
 * tells these apart by the product of each dimension's components. A null option stands for the
 * default stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;

namespace Alea
{
    [Serializable]
    [HostOnly]
    public partial class LaunchParam
    {
        /// <summary>
        /// Null here is the F# None, read by StreamHandle as IntPtr.Zero and by IsDefaultStream as
        /// true.
        /// </summary>
        internal FSharpOption<Stream> stream;
        internal dim3 gridDim;
        /// <summary>
        /// This is invoked with blockDim on every read of SharedMemorySize and in ToString, and the
        /// result is never cached.
        /// </summary>
        internal FSharpFunc<dim3, int> blockSizeToSMemSize;
        internal int blockSizeLimit;
        internal dim3 blockDim;

        public LaunchParam(dim3 gridDim, dim3 blockDim, FSharpFunc<dim3, int> blockSizeToSMemSize, FSharpOption<Stream> stream, int blockSizeLimit)
        {
            this.gridDim = gridDim;
            this.blockDim = blockDim;
            this.blockSizeToSMemSize = blockSizeToSMemSize;
            this.stream = stream;
            this.blockSizeLimit = blockSizeLimit;
        }

        /// <summary>
        /// Fixed grid and block on the default stream, with the default shared memory size.
        /// </summary>
        public LaunchParam(dim3 gridDim, dim3 blockDim)
            : this(gridDim, blockDim, new Licensing.ClosureHelpers.DefaultSharedMemoryFunc(), null, 0)
        {
        }

        /// <summary>
        /// Unlike the dim3 overload, this one takes a different shared memory function,
        /// ZeroSharedMemory, so AutoByBlockSize(int) and AutoByBlockSize(dim3) can report different
        /// sizes.
        /// </summary>
        public LaunchParam(int gridDim, int blockDim)
            : this(new dim3(gridDim), new dim3(blockDim), new Licensing.ClosureHelpers.ZeroSharedMemory(), null, 0)
        {
        }

        public dim3 GridDim
        {
            get { return gridDim; }
        }

        public dim3 BlockDim
        {
            get { return blockDim; }
        }

        public int SharedMemorySize
        {
            // This re-evaluates the stored function on every access, so a function with side
            // effects runs each time.
            get { return blockSizeToSMemSize.Invoke(blockDim); }
        }

        public FSharpOption<Stream> Stream
        {
            get { return stream; }
        }

        public IntPtr StreamHandle
        {
            get
            {
                var stream = this.stream;
                return stream == null ? IntPtr.Zero : stream.Value.Handle;
            }
        }

        public bool IsDefaultStream
        {
            get { return stream == null; }
        }

        public FSharpFunc<dim3, int> BlockSizeToSMemSize
        {
            get { return blockSizeToSMemSize; }
        }

        public int BlockSizeLimit
        {
            get { return blockSizeLimit; }
        }

        public override string ToString()
        {
            var lines = new List<string>();

            // Any zero component makes the product zero; for example, Auto builds both dimensions
            // from dim3(0), so x is 0 and both products are 0.
            var gridSize = gridDim.x*gridDim.y*gridDim.z;
            var blockSize = blockDim.x*blockDim.y*blockDim.z;

            // A zero block size is reported as automatic (fully automatic when the limit is also
            // 0); a block with a zero grid shows block and shared memory only; otherwise grid,
            // block and shared memory are listed.
            switch (blockSize)
            {
                case 0:
                    switch (blockSizeLimit)
                    {
                        case 0: lines.Add("fully automatic"); break;
                        default: lines.Add(String.Format("block size limit: {0}", blockSizeLimit)); break;
                    }
                    break;
                default:
                    switch (gridSize)
                    {
                        case 0:
                            lines.Add(String.Format("block size     : {0}", blockDim));
                            lines.Add(String.Format("shared memory  : {0}", blockSizeToSMemSize.Invoke(blockDim)));
                            break;
                        default:
                            lines.Add(gridDim.ToString());
                            lines.Add(blockDim.ToString());
                            lines.Add(String.Format("shared memory  : {0}", blockSizeToSMemSize.Invoke(blockDim)));
                            break;                            
                    }
                    break;
            }
                    
            var stream = this.stream;
            if (stream != null)
            {
                var stream2 = stream.Value;
                lines.Add(String.Format("stream         : {0}", stream2.Handle));
            }

            // The header comes first, then one entry per line; a non-null stream adds a last line
            // with its handle.
            return String.Format("launch parameter\n{0}", String.Join("\n", lines.ToArray()));
        }

        public LaunchParam WithStream(Stream newStream)
        {
            // The stream becomes Some(newStream) and the other four fields are kept; the receiver
            // is not changed.
            return new LaunchParam(gridDim, blockDim, blockSizeToSMemSize, FSharpOption<Stream>.Some(newStream),
                blockSizeLimit);
        }

        public LaunchParam WithSharedMemorySize(int newSharedMemorySize)
        {
            // The fixed size is wrapped as a function, so SharedMemorySize still gets its value by
            // invoking blockSizeToSMemSize.
            FSharpFunc<dim3, int> wrapped = new Licensing.ClosureHelpers.ReplacedSharedMemorySize(newSharedMemorySize);
            return new LaunchParam(gridDim, blockDim, wrapped, stream, blockSizeLimit);
        }

        public LaunchParam WithSharedMemorySizeFunction(FSharpFunc<dim3, int> newBlockSizeToSMemSize)
        {
            return new LaunchParam(gridDim, blockDim, newBlockSizeToSMemSize, stream, blockSizeLimit);
        }

        public LaunchParam WithSharedMemorySizeDelegate(Func<dim3, int> newBlockSizeToMemSize)
        {
            // The .NET delegate is adapted to FSharpFunc because the field and the constructor
            // accept only that type.
            FSharpFunc<dim3, int> tupledArg = new Licensing.ClosureHelpers.BlockSizeToSharedMemoryAdapter(newBlockSizeToMemSize);
            return new LaunchParam(gridDim, blockDim, tupledArg, stream, blockSizeLimit);
        }

        public static LaunchParam Auto
        {
            // Each read gives a new instance, with a zero grid and a zero block and a limit of 0,
            // which ToString shows as fully automatic.
            get { return new LaunchParam(0, 0); }
        }

        public static LaunchParam AutoByBlockSizeLimit(int blockSizeLimit)
        {
            FSharpFunc<dim3, int> blockSizeToSMemSize = new Licensing.ClosureHelpers.DefaultDynamicSharedMemoryFunc();
            FSharpOption<Stream> stream = null;
            // The grid and block stay zero, so only blockSizeLimit is set; for example, a limit of
            // 256 is shown as block size limit: 256.
            return new LaunchParam(new dim3(0), new dim3(0), blockSizeToSMemSize, stream, blockSizeLimit);
        }

        public static LaunchParam AutoByBlockSize(dim3 blockDim)
        {
            return new LaunchParam(new dim3(0), blockDim);
        }

        public static LaunchParam AutoByBlockSize(int blockSize)
        {
            return new LaunchParam(0, blockSize);
        }
    }
}
