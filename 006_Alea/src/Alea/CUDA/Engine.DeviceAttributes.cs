/*
 * Reads the limits and capabilities of one CUDA device through driver calls, and also takes the
 * next job from a worker thread's queue. DeviceProperties makes one properties call at
 * construction and copies the block and grid limits into dim3 values. DeviceAttributes instead
 * gives each driver attribute its own Lazy<int>, so the driver is asked about an attribute only
 * when its property is first read, and the answer is cached after that. Both types keep the device
 * ordinal they were built with. Both pass every driver result code to cuSafeCall before any value
 * is used. TryDequeueJob stands apart: it turns the job queue of a WorkerThread into an F# option,
 * with null as None.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Alea.CUDA
{
  /// CUDA engine functions that expose the Driver API and Runtime API more directly.
  [AutoOpen]
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class Engine
  {
    /// <summary>
    /// Returns the worker's oldest queued job wrapped in Some, or None when the queue holds
    /// nothing. The check and the dequeue are two separate steps with no lock between them in this
    /// method. Any caller that shares the queue across threads has to provide its own exclusion.
    /// NoInlining only keeps the JIT from inlining the method body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static FSharpOption<Engine.WorkerThreadJob> TryDequeueJob(Engine.WorkerThread @this, Unit unitVar0)
    {
      // The count check comes before Dequeue, so an empty queue returns None instead of being
      // dequeued. For example, with two jobs queued, three calls return Some(first), then
      // Some(second), then None. The null returned on the else branch is how F# represents
      // FSharpOption None.
      if (@this.jobs.Count<Engine.WorkerThreadJob>() > 0)
        return FSharpOption<Engine.WorkerThreadJob>.Some(@this.jobs.Dequeue());
      else
        return null;
    }

    /// A structure describing the properties of a CUDA device.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class DeviceProperties
    {
      /// <summary>
      /// Raw property struct that the driver fills in the constructor. Each getter except
      /// MaxThreadsDim and MaxGridSize reads one member of this struct directly. The struct is
      /// never refreshed after construction.
      /// </summary>
      internal CUDAInterop.CUdevprop_st prop;
      /// <summary>
      /// Snapshot of the per-dimension block limits, built once from prop in the constructor. The
      /// getter returns this stored value and does not query the driver again.
      /// </summary>
      internal Primitive.dim3 maxThreadsDim;
      /// <summary>
      /// Snapshot of the per-dimension grid limits, built from prop in the same way as
      /// maxThreadsDim.
      /// </summary>
      internal Primitive.dim3 maxGridSize;

      /// <summary>
      /// Fetches every property in a single driver call. This differs from DeviceAttributes, which
      /// queries each attribute only on first read. Any driver failure therefore happens here,
      /// while the object is being constructed, and not later when a getter is read.
      /// </summary>
      internal DeviceProperties(int deviceId)
      {
        // The out call must fill prop before the next two lines read it. The driver's status code
        // goes to cuSafeCall before prop is used.
        CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetProperties(out prop, deviceId));
        // The x component comes from the __maxThreadsDim member, and y and z come from
        // MaxThreadsDimY and MaxThreadsDimZ. This ties the dim3 to how the interop struct exposes
        // those members.
        maxThreadsDim = new Primitive.dim3(prop.__maxThreadsDim, prop.MaxThreadsDimY, prop.MaxThreadsDimZ);
        // Built the same way as the line above: x comes from __maxGridSize, and y and z come from
        // MaxGridSizeY and MaxGridSizeZ.
        maxGridSize = new Primitive.dim3(prop.__maxGridSize, prop.MaxGridSizeY, prop.MaxGridSizeZ);
      }

      /// Maximum number of threads per block
      public int MaxThreadsPerBlock { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__maxThreadsPerBlock; } }
      /// Maximum size of each dimension of a block
      public Primitive.dim3 MaxThreadsDim { [MethodImpl(MethodImplOptions.NoInlining)] get { return maxThreadsDim; } }
      /// Maximum size of each dimension of a grid
      public Primitive.dim3 MaxGridSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return maxGridSize; } }
      /// Shared memory available per block in bytes
      public int SharedMemPerBlock { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__sharedMemPerBlock; } }
      /// Constant memory available on device in bytes
      public int TotalConstantMemory { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__totalConstantMemory; } }
      /// Warp size in threads
      public int SIMDWidth { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__SIMDWidth; } }
      /// Maximum pitch in bytes allowed by memory copies
      public int MemPitch { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__memPitch; } }
      /// 32-bit registers available per block
      public int RegsPerBlock { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__regsPerBlock; } }
      /// Clock frequency in kilohertz
      public int ClockRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__clockRate; } }
      /// Alignment requirement for textures
      public int TextureAlign { [MethodImpl(MethodImplOptions.NoInlining)] get { return prop.__textureAlign; } }
    }

    /// Device attributes
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class DeviceAttributes
    {
      /// <summary>
      /// Device ordinal that every driver query of this object sends. The Lazy factories read this
      /// field when they are first evaluated, not when they are created. A change to it would
      /// therefore affect only attributes that have not yet been read.
      /// </summary>
      internal int deviceId;
      /// <summary>
      /// Each attribute has its own Lazy&lt;int&gt;, and its public property only returns .Value.
      /// The first read makes one driver call, and later reads return the cached int. Reading
      /// MAX_THREADS_PER_BLOCK ten times, for example, makes one cuDeviceGetAttribute call.
      /// </summary>
      internal Lazy<int> lazy_MAX_THREADS_PER_BLOCK;
      /// <summary>
      /// The block limits are kept as three separate lazies for x, y and z, unlike
      /// DeviceProperties, which packs them into one dim3. Reading only MAX_BLOCK_DIM_X queries the
      /// driver for x alone.
      /// </summary>
      internal Lazy<int> lazy_MAX_BLOCK_DIM_X;
      internal Lazy<int> lazy_MAX_BLOCK_DIM_Y;
      internal Lazy<int> lazy_MAX_BLOCK_DIM_Z;
      /// <summary>
      /// The grid limits follow the same per-axis pattern as the block limits. Each axis is fetched
      /// separately on its first read.
      /// </summary>
      internal Lazy<int> lazy_MAX_GRID_DIM_X;
      internal Lazy<int> lazy_MAX_GRID_DIM_Y;
      internal Lazy<int> lazy_MAX_GRID_DIM_Z;
      internal Lazy<int> lazy_MAX_SHARED_MEMORY_PER_BLOCK;
      /// <summary>
      /// This is paired with lazy_MAX_SHARED_MEMORY_PER_BLOCK but has its own Lazy and its own enum
      /// member. Reading both properties makes two driver calls, even though the deprecation note
      /// points from one to the other.
      /// </summary>
      internal Lazy<int> lazy_SHARED_MEMORY_PER_BLOCK;
      internal Lazy<int> lazy_TOTAL_CONSTANT_MEMORY;
      internal Lazy<int> lazy_WARP_SIZE;
      internal Lazy<int> lazy_MAX_PITCH;
      internal Lazy<int> lazy_MAX_REGISTERS_PER_BLOCK;
      /// <summary>
      /// Pairs with lazy_MAX_REGISTERS_PER_BLOCK in the same way as the shared-memory pair. Each is
      /// cached separately.
      /// </summary>
      internal Lazy<int> lazy_REGISTERS_PER_BLOCK;
      internal Lazy<int> lazy_CLOCK_RATE;
      internal Lazy<int> lazy_TEXTURE_ALIGNMENT;
      /// <summary>
      /// Backs the deprecated GPU_OVERLAP property. It is queried on its own and does not derive
      /// from lazy_ASYNC_ENGINE_COUNT.
      /// </summary>
      internal Lazy<int> lazy_GPU_OVERLAP;
      internal Lazy<int> lazy_MULTIPROCESSOR_COUNT;
      internal Lazy<int> lazy_KERNEL_EXEC_TIMEOUT;
      internal Lazy<int> lazy_INTEGRATED;
      internal Lazy<int> lazy_CAN_MAP_HOST_MEMORY;
      internal Lazy<int> lazy_COMPUTE_MODE;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE1D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_DEPTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LAYERED_WIDTH;
      /// <summary>
      /// ARRAY_WIDTH, ARRAY_HEIGHT and ARRAY_NUMSLICES each have a separate Lazy from their LAYERED
      /// counterparts. Each pair is fetched and cached independently.
      /// </summary>
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_ARRAY_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_ARRAY_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LAYERED_LAYERS;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES;
      internal Lazy<int> lazy_SURFACE_ALIGNMENT;
      internal Lazy<int> lazy_CONCURRENT_KERNELS;
      internal Lazy<int> lazy_ECC_ENABLED;
      internal Lazy<int> lazy_PCI_BUS_ID;
      internal Lazy<int> lazy_PCI_DEVICE_ID;
      internal Lazy<int> lazy_TCC_DRIVER;
      internal Lazy<int> lazy_MEMORY_CLOCK_RATE;
      internal Lazy<int> lazy_GLOBAL_MEMORY_BUS_WIDTH;
      internal Lazy<int> lazy_L2_CACHE_SIZE;
      internal Lazy<int> lazy_MAX_THREADS_PER_MULTIPROCESSOR;
      internal Lazy<int> lazy_ASYNC_ENGINE_COUNT;
      internal Lazy<int> lazy_UNIFIED_ADDRESSING;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE1D_LAYERED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE1D_LAYERED_LAYERS;
      internal Lazy<int> lazy_CAN_TEX2D_GATHER;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_GATHER_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_GATHER_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE;
      internal Lazy<int> lazy_PCI_DOMAIN_ID;
      internal Lazy<int> lazy_TEXTURE_PITCH_ALIGNMENT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURECUBEMAP_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS;
      internal Lazy<int> lazy_MAXIMUM_SURFACE1D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE2D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE2D_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_SURFACE3D_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE3D_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_SURFACE3D_DEPTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE1D_LAYERED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE1D_LAYERED_LAYERS;
      internal Lazy<int> lazy_MAXIMUM_SURFACE2D_LAYERED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACE2D_LAYERED_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_SURFACE2D_LAYERED_LAYERS;
      internal Lazy<int> lazy_MAXIMUM_SURFACECUBEMAP_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACECUBEMAP_LAYERED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_SURFACECUBEMAP_LAYERED_LAYERS;
      /// <summary>
      /// From here on, only this field is filled through lazyAttr. The fields after it are bound to
      /// getter objects in the constructor.
      /// </summary>
      internal Lazy<int> lazy_MAXIMUM_TEXTURE1D_LINEAR_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LINEAR_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LINEAR_HEIGHT;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_LINEAR_PITCH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_MIPMAPPED_WIDTH;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE2D_MIPMAPPED_HEIGHT;
      /// <summary>
      /// The compute capability major and minor numbers are separate lazies. A caller that needs
      /// both, for example to compare against a required major.minor pair, triggers two first-read
      /// evaluations.
      /// </summary>
      internal Lazy<int> lazy_COMPUTE_CAPABILITY_MAJOR;
      internal Lazy<int> lazy_COMPUTE_CAPABILITY_MINOR;
      internal Lazy<int> lazy_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH;
      /// <summary>
      /// This is the last lazy, and it is assigned last in the constructor. It is bound to a getter
      /// object rather than to lazyAttr.
      /// </summary>
      internal Lazy<int> lazy_STREAM_PRIORITIES_SUPPORTED;

      /// Maximum number of threads per block
      public int MAX_THREADS_PER_BLOCK { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_THREADS_PER_BLOCK.Value; } }

      /// Maximum x dimension of a block
      public int MAX_BLOCK_DIM_X { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_BLOCK_DIM_X.Value; } }

      /// Maximum y dimension of a block
      public int MAX_BLOCK_DIM_Y { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_BLOCK_DIM_Y.Value; } }

      /// Maximum z dimension of a block
      public int MAX_BLOCK_DIM_Z { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_BLOCK_DIM_Z.Value; } }

      /// Maximum x dimension of a grid
      public int MAX_GRID_DIM_X { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_GRID_DIM_X.Value; } }

      /// Maximum y dimension of a grid
      public int MAX_GRID_DIM_Y { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_GRID_DIM_Y.Value; } }

      /// Maximum z dimension of a grid
      public int MAX_GRID_DIM_Z { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_GRID_DIM_Z.Value; } }

      /// Maximum shared memory available per block in bytes
      public int MAX_SHARED_MEMORY_PER_BLOCK { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_SHARED_MEMORY_PER_BLOCK.Value; } }

      /// Deprecated, use MAX_SHARED_MEMORY_PER_BLOCK
      public int SHARED_MEMORY_PER_BLOCK { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_SHARED_MEMORY_PER_BLOCK.Value; } }

      /// Memory available on device for __constant__ variables in a CUDA C kernel in bytes
      public int TOTAL_CONSTANT_MEMORY { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_TOTAL_CONSTANT_MEMORY.Value; } }

      /// Warp size in threads
      public int WARP_SIZE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_WARP_SIZE.Value; } }

      /// Maximum pitch in bytes allowed by memory copies
      public int MAX_PITCH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_PITCH.Value; } }

      /// Maximum number of 32-bit registers available per block
      public int MAX_REGISTERS_PER_BLOCK { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_REGISTERS_PER_BLOCK.Value; } }

      /// Deprecated, use MAX_REGISTERS_PER_BLOCK
      public int REGISTERS_PER_BLOCK { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_REGISTERS_PER_BLOCK.Value; } }

      /// Clock frequency in kilohertz
      public int CLOCK_RATE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_CLOCK_RATE.Value; } }

      /// Alignment requirement for textures
      public int TEXTURE_ALIGNMENT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_TEXTURE_ALIGNMENT.Value; } }

      /// Device can possibly copy memory and execute a kernel concurrently. Deprecated. Use instead
      ///  ASYNC_ENGINE_COUNT.
      public int GPU_OVERLAP { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_GPU_OVERLAP.Value; } }

      /// Number of multiprocessors on device
      public int MULTIPROCESSOR_COUNT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MULTIPROCESSOR_COUNT.Value; } }

      /// Specifies whether there is a run time limit on kernels
      public int KERNEL_EXEC_TIMEOUT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_KERNEL_EXEC_TIMEOUT.Value; } }

      /// Device is integrated as opposed to discrete
      public int INTEGRATED { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_INTEGRATED.Value; } }

      /// Device can map host memory with cudaHostAlloc/cudaHostGetDevicePointer
      public int CAN_MAP_HOST_MEMORY { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_CAN_MAP_HOST_MEMORY.Value; } }

      /// Compute mode (See ::CUcomputemode for details)
      public int COMPUTE_MODE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_COMPUTE_MODE.Value; } }

      /// Maximum 1D texture width
      public int MAXIMUM_TEXTURE1D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE1D_WIDTH.Value; } }

      /// Maximum 2D texture width
      public int MAXIMUM_TEXTURE2D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_WIDTH.Value; } }

      /// Maximum 2D texture height
      public int MAXIMUM_TEXTURE2D_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_HEIGHT.Value; } }

      /// Maximum 3D texture width
      public int MAXIMUM_TEXTURE3D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_WIDTH.Value; } }

      /// Maximum 3D texture height
      public int MAXIMUM_TEXTURE3D_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_HEIGHT.Value; } }

      /// Maximum 3D texture depth
      public int MAXIMUM_TEXTURE3D_DEPTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_DEPTH.Value; } }

      /// Maximum 2D layered texture width
      public int MAXIMUM_TEXTURE2D_LAYERED_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_LAYERED_WIDTH.Value; } }

      /// Deprecated, use MAXIMUM_TEXTURE2D_LAYERED_WIDTH
      public int MAXIMUM_TEXTURE2D_ARRAY_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_ARRAY_WIDTH.Value; } }

      /// Maximum 2D layered texture height
      public int MAXIMUM_TEXTURE2D_LAYERED_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT.Value; } }

      /// Deprecated, use MAXIMUM_TEXTURE2D_LAYERED_HEIGHT
      public int MAXIMUM_TEXTURE2D_ARRAY_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_ARRAY_HEIGHT.Value; } }

      /// Maximum layers in a 2D layered texture
      public int MAXIMUM_TEXTURE2D_LAYERED_LAYERS { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_LAYERED_LAYERS.Value; } }

      /// Deprecated, use MAXIMUM_TEXTURE2D_LAYERED_LAYERS
      public int MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES.Value; } }

      /// Alignment requirement for surfaces
      public int SURFACE_ALIGNMENT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_SURFACE_ALIGNMENT.Value; } }

      /// Device can possibly execute multiple kernels concurrently
      public int CONCURRENT_KERNELS { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_CONCURRENT_KERNELS.Value; } }

      /// Device has ECC support enabled
      public int ECC_ENABLED { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_ECC_ENABLED.Value; } }

      /// PCI bus ID of the device
      public int PCI_BUS_ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_PCI_BUS_ID.Value; } }

      /// PCI device ID of the device
      public int PCI_DEVICE_ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_PCI_DEVICE_ID.Value; } }

      /// Device is using TCC driver model
      public int TCC_DRIVER { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_TCC_DRIVER.Value; } }

      /// Peak memory clock frequency in kilohertz
      public int MEMORY_CLOCK_RATE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MEMORY_CLOCK_RATE.Value; } }

      /// Global memory bus width in bits
      public int GLOBAL_MEMORY_BUS_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_GLOBAL_MEMORY_BUS_WIDTH.Value; } }

      /// Size of L2 cache in bytes
      public int L2_CACHE_SIZE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_L2_CACHE_SIZE.Value; } }

      /// Maximum resident threads per multiprocessor
      public int MAX_THREADS_PER_MULTIPROCESSOR { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAX_THREADS_PER_MULTIPROCESSOR.Value; } }

      /// Number of asynchronous engines
      public int ASYNC_ENGINE_COUNT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_ASYNC_ENGINE_COUNT.Value; } }

      /// Device shares a unified address space with the host
      public int UNIFIED_ADDRESSING { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_UNIFIED_ADDRESSING.Value; } }

      /// Maximum 1D layered texture width
      public int MAXIMUM_TEXTURE1D_LAYERED_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE1D_LAYERED_WIDTH.Value; } }

      /// Maximum layers in a 1D layered texture
      public int MAXIMUM_TEXTURE1D_LAYERED_LAYERS { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE1D_LAYERED_LAYERS.Value; } }

      /// Deprecated, do not use.
      public int CAN_TEX2D_GATHER { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_CAN_TEX2D_GATHER.Value; } }

      /// Maximum 2D texture width if CUDA_ARRAY3D_TEXTURE_GATHER is set
      public int MAXIMUM_TEXTURE2D_GATHER_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_GATHER_WIDTH.Value; } }

      /// Maximum 2D texture height if CUDA_ARRAY3D_TEXTURE_GATHER is set
      public int MAXIMUM_TEXTURE2D_GATHER_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE2D_GATHER_HEIGHT.Value; } }

      /// Alternate maximum 3D texture width
      public int MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE.Value; } }

      /// Alternate maximum 3D texture height
      public int MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE.Value; } }

      /// Alternate maximum 3D texture depth
      public int MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE.Value; } }

      /// PCI domain ID of the device
      public int PCI_DOMAIN_ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_PCI_DOMAIN_ID.Value; } }

      /// Pitch alignment requirement for textures
      public int TEXTURE_PITCH_ALIGNMENT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_TEXTURE_PITCH_ALIGNMENT.Value; } }

      /// Maximum cubemap texture width/height
      public int MAXIMUM_TEXTURECUBEMAP_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURECUBEMAP_WIDTH.Value; } }

      /// Maximum cubemap layered texture width/height
      public int MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH.Value; } }

      /// Maximum layers in a cubemap layered texture
      public int MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS.Value; } }

      /// Maximum 1D surface width
      public int MAXIMUM_SURFACE1D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE1D_WIDTH.Value; } }

      /// Maximum 2D surface width
      public int MAXIMUM_SURFACE2D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE2D_WIDTH.Value; } }

      /// Maximum 2D surface height
      public int MAXIMUM_SURFACE2D_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE2D_HEIGHT.Value; } }

      /// Maximum 3D surface width
      public int MAXIMUM_SURFACE3D_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE3D_WIDTH.Value; } }

      /// Maximum 3D surface height
      public int MAXIMUM_SURFACE3D_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE3D_HEIGHT.Value; } }

      /// Maximum 3D surface depth
      public int MAXIMUM_SURFACE3D_DEPTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE3D_DEPTH.Value; } }

      /// Maximum 1D layered surface width
      public int MAXIMUM_SURFACE1D_LAYERED_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE1D_LAYERED_WIDTH.Value; } }

      /// Maximum layers in a 1D layered surface
      public int MAXIMUM_SURFACE1D_LAYERED_LAYERS { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE1D_LAYERED_LAYERS.Value; } }

      /// Maximum 2D layered surface width
      public int MAXIMUM_SURFACE2D_LAYERED_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE2D_LAYERED_WIDTH.Value; } }

      /// Maximum 2D layered surface height
      public int MAXIMUM_SURFACE2D_LAYERED_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return lazy_MAXIMUM_SURFACE2D_LAYERED_HEIGHT.Value; } }

      /// <summary>
      /// Assigns every lazy field without making any driver call. Constructing the object is
      /// therefore cheap, and a bad ordinal or driver failure shows up only when an attribute is
      /// first read. Each field is assigned exactly once here.
      /// </summary>
      internal DeviceAttributes(int deviceId)
      {
        // Stored first. The lazyAttr factories read it only when an attribute is first read, and
        // that can happen only after construction has finished.
        this.deviceId = deviceId;
        // Each lazyAttr call captures one enum member. The matching property then asks the driver
        // for exactly that attribute of this device.
        lazy_MAX_THREADS_PER_BLOCK = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_BLOCK);
        lazy_MAX_BLOCK_DIM_X = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_X);
        lazy_MAX_BLOCK_DIM_Y = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Y);
        lazy_MAX_BLOCK_DIM_Z = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Z);
        lazy_MAX_GRID_DIM_X = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_X);
        lazy_MAX_GRID_DIM_Y = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Y);
        lazy_MAX_GRID_DIM_Z = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Z);
        lazy_MAX_SHARED_MEMORY_PER_BLOCK = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_SHARED_MEMORY_PER_BLOCK);
        lazy_SHARED_MEMORY_PER_BLOCK = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_SHARED_MEMORY_PER_BLOCK);
        lazy_TOTAL_CONSTANT_MEMORY = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TOTAL_CONSTANT_MEMORY);
        lazy_WARP_SIZE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_WARP_SIZE);
        lazy_MAX_PITCH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_PITCH);
        lazy_MAX_REGISTERS_PER_BLOCK = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_REGISTERS_PER_BLOCK);
        lazy_REGISTERS_PER_BLOCK = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_REGISTERS_PER_BLOCK);
        lazy_CLOCK_RATE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CLOCK_RATE);
        lazy_TEXTURE_ALIGNMENT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TEXTURE_ALIGNMENT);
        lazy_GPU_OVERLAP = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_GPU_OVERLAP);
        lazy_MULTIPROCESSOR_COUNT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MULTIPROCESSOR_COUNT);
        lazy_KERNEL_EXEC_TIMEOUT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_KERNEL_EXEC_TIMEOUT);
        lazy_INTEGRATED = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_INTEGRATED);
        lazy_CAN_MAP_HOST_MEMORY = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CAN_MAP_HOST_MEMORY);
        lazy_COMPUTE_MODE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_MODE);
        lazy_MAXIMUM_TEXTURE1D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_WIDTH);
        lazy_MAXIMUM_TEXTURE2D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_WIDTH);
        lazy_MAXIMUM_TEXTURE2D_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_HEIGHT);
        lazy_MAXIMUM_TEXTURE3D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH);
        lazy_MAXIMUM_TEXTURE3D_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT);
        lazy_MAXIMUM_TEXTURE3D_DEPTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH);
        lazy_MAXIMUM_TEXTURE2D_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_WIDTH);
        // The ARRAY_* texture attributes get their own enum members, distinct from the LAYERED_*
        // lines next to them. Their values come straight from the driver and are not copied from
        // the layered ones.
        lazy_MAXIMUM_TEXTURE2D_ARRAY_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_WIDTH);
        lazy_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT);
        lazy_MAXIMUM_TEXTURE2D_ARRAY_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_HEIGHT);
        lazy_MAXIMUM_TEXTURE2D_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_LAYERS);
        lazy_MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES);
        lazy_SURFACE_ALIGNMENT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_SURFACE_ALIGNMENT);
        lazy_CONCURRENT_KERNELS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CONCURRENT_KERNELS);
        lazy_ECC_ENABLED = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_ECC_ENABLED);
        lazy_PCI_BUS_ID = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_BUS_ID);
        lazy_PCI_DEVICE_ID = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_DEVICE_ID);
        lazy_TCC_DRIVER = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TCC_DRIVER);
        lazy_MEMORY_CLOCK_RATE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MEMORY_CLOCK_RATE);
        lazy_GLOBAL_MEMORY_BUS_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_GLOBAL_MEMORY_BUS_WIDTH);
        lazy_L2_CACHE_SIZE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_L2_CACHE_SIZE);
        lazy_MAX_THREADS_PER_MULTIPROCESSOR = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_MULTIPROCESSOR);
        lazy_ASYNC_ENGINE_COUNT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_ASYNC_ENGINE_COUNT);
        lazy_UNIFIED_ADDRESSING = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_UNIFIED_ADDRESSING);
        lazy_MAXIMUM_TEXTURE1D_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_WIDTH);
        lazy_MAXIMUM_TEXTURE1D_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_LAYERS);
        lazy_CAN_TEX2D_GATHER = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CAN_TEX2D_GATHER);
        lazy_MAXIMUM_TEXTURE2D_GATHER_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_WIDTH);
        lazy_MAXIMUM_TEXTURE2D_GATHER_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_HEIGHT);
        lazy_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE);
        lazy_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE);
        lazy_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE);
        lazy_PCI_DOMAIN_ID = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_DOMAIN_ID);
        lazy_TEXTURE_PITCH_ALIGNMENT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TEXTURE_PITCH_ALIGNMENT);
        lazy_MAXIMUM_TEXTURECUBEMAP_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_WIDTH);
        lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH);
        lazy_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS);
        lazy_MAXIMUM_SURFACE1D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_WIDTH);
        lazy_MAXIMUM_SURFACE2D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_WIDTH);
        lazy_MAXIMUM_SURFACE2D_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_HEIGHT);
        lazy_MAXIMUM_SURFACE3D_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_WIDTH);
        lazy_MAXIMUM_SURFACE3D_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_HEIGHT);
        lazy_MAXIMUM_SURFACE3D_DEPTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_DEPTH);
        lazy_MAXIMUM_SURFACE1D_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_WIDTH);
        lazy_MAXIMUM_SURFACE1D_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_LAYERS);
        lazy_MAXIMUM_SURFACE2D_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_WIDTH);
        lazy_MAXIMUM_SURFACE2D_LAYERED_HEIGHT = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_HEIGHT);
        lazy_MAXIMUM_SURFACE2D_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_LAYERS);
        lazy_MAXIMUM_SURFACECUBEMAP_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_WIDTH);
        lazy_MAXIMUM_SURFACECUBEMAP_LAYERED_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_WIDTH);
        lazy_MAXIMUM_SURFACECUBEMAP_LAYERED_LAYERS = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_LAYERS);
        lazy_MAXIMUM_TEXTURE1D_LINEAR_WIDTH = lazyAttr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LINEAR_WIDTH);
        // From here to the end of the constructor, each lazy is built from a getter object instead
        // of lazyAttr. Each getter receives a back-reference to this instance through @this, so it
        // can reach the object's members when evaluated. Because evaluation waits for .Value, the
        // getter runs only after the constructor has assigned every field.
        lazy_MAXIMUM_TEXTURE2D_LINEAR_WIDTH = LazyExtensions.Create(new MaxTexture2DLinearWidthGetter { @this = this });
        lazy_MAXIMUM_TEXTURE2D_LINEAR_HEIGHT = LazyExtensions.Create(new MaxTexture2DLinearHeightGetter { @this = this });
        lazy_MAXIMUM_TEXTURE2D_LINEAR_PITCH = LazyExtensions.Create(new MaxTexture2DLinearPitchGetter { @this = this });
        lazy_MAXIMUM_TEXTURE2D_MIPMAPPED_WIDTH = LazyExtensions.Create(new MaxTexture2DMipmappedWidthGetter { @this = this });
        lazy_MAXIMUM_TEXTURE2D_MIPMAPPED_HEIGHT = LazyExtensions.Create(new MaxTexture2DMipmappedHeightGetter { @this = this });
        // Compute capability comes from getter objects rather than lazyAttr. Major and minor each
        // hold their own reference to this instance and are evaluated separately.
        lazy_COMPUTE_CAPABILITY_MAJOR = LazyExtensions.Create(new ComputeCapabilityMajorGetter { @this = this });
        lazy_COMPUTE_CAPABILITY_MINOR = LazyExtensions.Create(new ComputeCapabilityMinorGetter { @this = this });
        lazy_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH = LazyExtensions.Create(new MaxTexture1DMipmappedWidthGetter { @this = this });
        // Final assignment of the constructor. After this line no lazy field is null, which the
        // property getters rely on when they dereference .Value.
        lazy_STREAM_PRIORITIES_SUPPORTED = LazyExtensions.Create(new StreamPrioritiesSupportedGetter { @this = this });
      }

      /// <summary>
      /// Asks the driver for one attribute of this device.
      /// </summary>
      internal int attr(CUDAInterop.CUdevice_attribute_enum attribute)
      {
        // No initializer is needed. The out parameter of the interop call guarantees that value is
        // assigned before it is returned.
        int value;
        // The driver writes the attribute for the stored deviceId into value, and the status code
        // goes to cuSafeCall before value is returned. Each call to attr makes one fresh driver
        // query. Only the Lazy wrappers cache the result.
        CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetAttribute(out value, attribute, deviceId));
        return value;
      }

      /// <summary>
      /// Builds a deferred, cached query for one attribute. The returned Lazy calls attr with the
      /// captured enum member the first time its Value is read, and the constructor uses this
      /// helper for most fields.
      /// </summary>
      internal Lazy<int> lazyAttr(CUDAInterop.CUdevice_attribute_enum attribute)
      {
        // The lambda closes over both attribute and this. The driver is therefore called with
        // whatever deviceId holds at the moment of the first .Value read. Its Unit argument is
        // ignored, and FromConverter adapts the lambda to the FSharpFunc form that
        // LazyExtensions.Create expects.
        return LazyExtensions.Create(FSharpFunc<Unit, int>.FromConverter(_ => attr(attribute)));
      }
    }
  }
}
