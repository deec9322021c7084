/*
 * Defers and curries the setup of Alea memory copies as F# function objects. SpaceCopyClosure and
 * LayoutCopyClosure each take one argument of a curried MemorySpace, MemoryLayout, MemorySpace,
 * MemoryLayout to MemoryCopyInfo function. Each passes that argument to the function it wraps and
 * wraps what comes back, so a full application runs through SpaceCopyClosure, then
 * LayoutCopyClosure, then SpaceCurriedCopy. The unit-taking closures store a full set of copy
 * parameters when built and do nothing until Invoke, which calls PrepareMemoryCopy and returns the
 * MemoryCopyInfo half of its tuple. Some of them call ToIntermedium on the source first, and some
 * call OfIntermedium on the destination afterwards when the tuple's bool is true.
 */
namespace Licensing
{
    internal static partial class ClosureHelpers
    {
        /// <summary>
        /// Takes a MemoryLayout, then a MemorySpace, then a MemoryLayout, one argument per Invoke.
        /// [Serializable] brings every field into runtime serialization, including the wrapped
        /// Inner function.
        /// </summary>
        [global::System.Serializable]
        internal class LayoutCopyClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>>
        {
            /// <summary>
            /// The curried function that every Invoke forwards to. It is hidden from debugger
            /// variable windows.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>> Inner;
            
            /// <summary>
            /// Stores the function as given, with no null check. A null here surfaces only when
            /// Invoke first dereferences Inner.
            /// </summary>
            internal LayoutCopyClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>> inner)
            {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Applies the layout to Inner, then wraps the returned MemorySpace to MemoryLayout to
            /// MemoryCopyInfo function in SpaceCurriedCopy, so the next argument also passes
            /// through a wrapper object.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>> Invoke(global::Alea.MemoryLayout arg20)
            {
                // Inner runs now, once per Invoke, so any work or exception it produces for this
                // layout happens before the remaining arguments are supplied.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>> call7 = this.Inner.Invoke(arg20);
                // Each call builds a new wrapper, so applying the same layout twice gives two
                // distinct objects over two separate results of Inner.
                return new global::Licensing.ClosureHelpers.SpaceCurriedCopy(call7);
            }
        }
        
        /// <summary>
        /// The outermost stage of the same chain, with one more leading MemorySpace than
        /// LayoutCopyClosure. Applying a space, a layout, a space and a layout in turn yields a
        /// MemoryCopyInfo.
        /// </summary>
        [global::System.Serializable]
        internal class SpaceCopyClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>>>
        {
            /// <summary>
            /// The four-argument curried function this stage forwards to. It is hidden from
            /// debugger windows like LayoutCopyClosure.Inner.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>>> Inner;
            
            /// <summary>
            /// Stores the function unchecked, as LayoutCopyClosure does.
            /// </summary>
            internal SpaceCopyClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>>> inner)
            {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Feeds the MemorySpace to Inner and wraps the three-argument remainder in
            /// LayoutCopyClosure, so the next Invoke continues the chain rather than returning a
            /// bare F# function.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>> Invoke(global::Alea.MemorySpace arg10)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>>> call6 = this.Inner.Invoke(arg10);
                return new global::Licensing.ClosureHelpers.LayoutCopyClosure(call6);
            }
        }
        
        /// <summary>
        /// Maps a message to MemoryCopyInfo but never returns a value. Its declared result type
        /// only lets it be passed where a string-to-MemoryCopyInfo function is expected.
        /// </summary>
        [global::System.Serializable]
        internal class ExceptionThrower2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Captures no state, so instances differ only by identity.
            /// </summary>
            internal ExceptionThrower2()
            {
            }
            
            /// <summary>
            /// Throws a plain System.Exception carrying the message exactly as given, whether it is
            /// null, empty or otherwise. Callers never receive a MemoryCopyInfo from it.
            /// </summary>
            public override global::Alea.MemoryCopyInfo Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
        
        /// <summary>
        /// Deferred copy setup. The constructor only stores sixteen values, and every Invoke on
        /// unit repeats PrepareMemoryCopy with them. No source staging happens, and the bool in the
        /// result is dropped.
        /// </summary>
        [global::System.Serializable]
        internal class SimpleMemoryCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Optional stream. Invoke passes it to PrepareMemoryCopy twice, as the first and as
            /// the last argument.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            /// <summary>
            /// Source memory. Its Handle is read when Invoke runs, not at construction.
            /// </summary>
            public global::Alea.Memory src;
            
            /// <summary>
            /// Row and column offsets into src, forwarded unchanged in the same argument positions.
            /// </summary>
            public nint srcRow;
            
            public nint srcCol;
            
            /// <summary>
            /// Destination memory. Like src, its Handle is read only when Invoke runs.
            /// </summary>
            public global::Alea.Memory dst;
            
            /// <summary>
            /// Row and column offsets into dst, forwarded unchanged.
            /// </summary>
            public nint dstRow;
            
            public nint dstCol;
            
            /// <summary>
            /// Optional copy extents, passed on as None or Some exactly as received. Any default
            /// for None is left to PrepareMemoryCopy.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            /// <summary>
            /// Size of one element, forwarded as its own argument ahead of the two handles.
            /// </summary>
            public nint elementSize;
            
            /// <summary>
            /// Source geometry. Invoke passes these in the order height, width, pitch, not in the
            /// width, pitch, height order of these fields, so a new argument must be placed with
            /// care.
            /// </summary>
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            /// <summary>
            /// Destination geometry, reordered at the call the same way: dstHeight, dstWidth, then
            /// dstPitch.
            /// </summary>
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Copies every argument into the field of the same name without checks. Zero or
            /// negative sizes are stored as given and reach PrepareMemoryCopy unchanged.
            /// </summary>
            internal SimpleMemoryCopy(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            /// <summary>
            /// Builds the call from captured fields plus both handles and two memory-type codes
            /// read from EmbeddedData at this closure's own offsets. It then returns only the
            /// tuple's MemoryCopyInfo.
            /// </summary>
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg23)
            {
                // The two codes are read from EmbeddedData on every Invoke rather than being held
                // in fields.
                return global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47923), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47927), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt).Item2;
            }
        }
        
        /// <summary>
        /// Takes the same sixteen parameters as SimpleMemoryCopy, but the source goes through
        /// ToIntermedium before the copy is prepared. Different EmbeddedData offsets supply its
        /// memory-type codes.
        /// </summary>
        [global::System.Serializable]
        internal class StagedSourceCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Forwarded as both the first and the last argument of PrepareMemoryCopy.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            /// <summary>
            /// Staged by ToIntermedium on every Invoke, not just the first one.
            /// </summary>
            public global::Alea.Memory src;
            
            public nint srcRow;
            
            public nint srcCol;
            
            public global::Alea.Memory dst;
            
            public nint dstRow;
            
            public nint dstCol;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            public nint elementSize;
            
            /// <summary>
            /// Forwarded in height, width, pitch order at the call, like the other closures.
            /// </summary>
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Stores arguments only. ToIntermedium is not called here, so staging waits until
            /// Invoke.
            /// </summary>
            internal StagedSourceCopy(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg20)
            {
                // Runs before the argument list below is evaluated, so src.Handle is read after
                // staging. Moving this call after PrepareMemoryCopy would read Handle before
                // staging.
                this.src.ToIntermedium();
                // As in SimpleMemoryCopy, only Item2 is returned, and the bool is dropped even
                // though the source was staged.
                return global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47931), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47935), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt).Item2;
            }
        }
        
        /// <summary>
        /// Takes the same parameters without staging the source. After preparation it checks the
        /// returned bool and calls OfIntermedium on the destination only when that bool is true.
        /// </summary>
        [global::System.Serializable]
        internal class CopyAndRestoreDestination : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            public global::Alea.Memory src;
            
            public nint srcRow;
            
            public nint srcCol;
            
            /// <summary>
            /// The memory whose OfIntermedium may run after preparation, depending on the result.
            /// </summary>
            public global::Alea.Memory dst;
            
            public nint dstRow;
            
            public nint dstCol;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            public nint elementSize;
            
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Stores arguments only. No destination step can run before Invoke.
            /// </summary>
            internal CopyAndRestoreDestination(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg21)
            {
                // Preparation comes first, because the bool that decides the destination step
                // exists only once this call returns.
                global::System.Tuple<bool, global::Alea.MemoryCopyInfo> call3 = global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47939), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47943), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt);
                global::Alea.MemoryCopyInfo memoryCopyInfo = call3.Item2;
                // Item1 is the only input to the branch. For example, a result of (true, info)
                // runs OfIntermedium and then returns info, while (false, info) returns info with
                // dst left untouched.
                bool useIntermedium = call3.Item1;
                if (useIntermedium)
                {
                    // If this throws, the already prepared MemoryCopyInfo is not returned to the
                    // caller.
                    this.dst.OfIntermedium();
                }
                else
                {
                }
                
                // The same MemoryCopyInfo is returned whichever branch ran.
                return memoryCopyInfo;
            }
        }
        
        /// <summary>
        /// Matches SimpleMemoryCopy in shape: no staging and the bool dropped. Only the
        /// EmbeddedData offsets for the two memory-type codes differ.
        /// </summary>
        [global::System.Serializable]
        internal class RawMemoryCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Passed to PrepareMemoryCopy twice, first and last.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            public global::Alea.Memory src;
            
            public nint srcRow;
            
            public nint srcCol;
            
            public global::Alea.Memory dst;
            
            public nint dstRow;
            
            public nint dstCol;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            /// <summary>
            /// Element size, forwarded beside the geometry exactly as in the other closures.
            /// </summary>
            public nint elementSize;
            
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Stores arguments only, with no validation.
            /// </summary>
            internal RawMemoryCopy(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg22)
            {
                // Its offsets differ from SimpleMemoryCopy's, so the memory types passed can
                // differ even though the call is otherwise identical.
                return global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47947), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47951), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt).Item2;
            }
        }
        
        /// <summary>
        /// Pairs with StagedSourceCopy: it stages the source through ToIntermedium before
        /// preparation and drops the bool, but reads its own EmbeddedData offsets.
        /// </summary>
        [global::System.Serializable]
        internal class StagedSourceRawCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            /// <summary>
            /// Staged by ToIntermedium each time Invoke runs.
            /// </summary>
            public global::Alea.Memory src;
            
            public nint srcRow;
            
            public nint srcCol;
            
            public global::Alea.Memory dst;
            
            public nint dstRow;
            
            public nint dstCol;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            public nint elementSize;
            
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Stores arguments only. Staging waits until Invoke.
            /// </summary>
            internal StagedSourceRawCopy(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg17)
            {
                // Must stay ahead of the call so the Handle argument is read after staging.
                this.src.ToIntermedium();
                // Only Item2 is returned. Nothing here undoes the source staging.
                return global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47955), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47959), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt).Item2;
            }
        }
        
        /// <summary>
        /// Pairs with CopyAndRestoreDestination: it calls OfIntermedium on dst after preparation
        /// when the returned bool is true, with its own EmbeddedData offsets.
        /// </summary>
        [global::System.Serializable]
        internal class DestinationRestoreCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            public global::Alea.Memory src;
            
            public nint srcRow;
            
            public nint srcCol;
            
            /// <summary>
            /// The memory whose OfIntermedium runs only when the prepared result's bool is true.
            /// </summary>
            public global::Alea.Memory dst;
            
            public nint dstRow;
            
            public nint dstCol;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            public nint elementSize;
            
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Stores arguments only, without checks.
            /// </summary>
            internal DestinationRestoreCopy(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
            
            public override global::Alea.MemoryCopyInfo Invoke(global::Microsoft.FSharp.Core.Unit _arg18)
            {
                // Preparation must finish before the branch, because the branch reads its result.
                global::System.Tuple<bool, global::Alea.MemoryCopyInfo> call3 = global::Licensing.ClosureHelpers.PrepareMemoryCopy(this.streamOpt, this.src, this.srcRow, this.srcCol, this.dst, this.dstRow, this.dstCol, this.heightOpt, this.widthOpt, this.elementSize, this.src.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47963), this.srcHeight, this.srcWidth, this.srcPitch, this.dst.Handle, (global::Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47967), this.dstHeight, this.dstWidth, this.dstPitch, this.streamOpt);
                global::Alea.MemoryCopyInfo memoryCopyInfo = call3.Item2;
                // Decides the destination step: true runs OfIntermedium and false skips it. Both
                // paths return the same info.
                bool useIntermedium = call3.Item1;
                if (useIntermedium)
                {
                    // Runs after preparation, and an exception here keeps the MemoryCopyInfo from
                    // being returned.
                    this.dst.OfIntermedium();
                }
                else
                {
                }
                
                return memoryCopyInfo;
            }
        }
        
        [global::System.Serializable]
        internal partial class MemoryCopy2DClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Holds the same sixteen copy parameters as the closures above, in the same field
            /// order. The first is the optional stream.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt;
            
            /// <summary>
            /// Source memory, whose Handle the other closures read only when they are invoked.
            /// </summary>
            public global::Alea.Memory src;
            
            /// <summary>
            /// Source row and column offsets.
            /// </summary>
            public nint srcRow;
            
            public nint srcCol;
            
            /// <summary>
            /// Destination memory.
            /// </summary>
            public global::Alea.Memory dst;
            
            /// <summary>
            /// Destination row and column offsets.
            /// </summary>
            public nint dstRow;
            
            public nint dstCol;
            
            /// <summary>
            /// Optional extents, kept as None or Some exactly as supplied.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt;
            
            public global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt;
            
            /// <summary>
            /// Size of one element.
            /// </summary>
            public nint elementSize;
            
            /// <summary>
            /// Source width, pitch and height, stored in this order, while the other closures pass
            /// them as height, width, pitch.
            /// </summary>
            public nint srcWidth;
            
            public nint srcPitch;
            
            public nint srcHeight;
            
            /// <summary>
            /// Destination width, pitch and height, in the same field order as the source group.
            /// </summary>
            public nint dstWidth;
            
            public nint dstPitch;
            
            public nint dstHeight;
            
            /// <summary>
            /// Copies each argument into its like-named field with no checks, so zero, negative or
            /// None values are kept as given.
            /// </summary>
            internal MemoryCopy2DClosure(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Stream> streamOpt, global::Alea.Memory src, nint srcRow, nint srcCol, global::Alea.Memory dst, nint dstRow, nint dstCol, global::Microsoft.FSharp.Core.FSharpOption<nint> heightOpt, global::Microsoft.FSharp.Core.FSharpOption<nint> widthOpt, nint elementSize, nint srcWidth, nint srcPitch, nint srcHeight, nint dstWidth, nint dstPitch, nint dstHeight)
            {
                this.streamOpt = streamOpt;
                this.src = src;
                this.srcRow = srcRow;
                this.srcCol = srcCol;
                this.dst = dst;
                this.dstRow = dstRow;
                this.dstCol = dstCol;
                this.heightOpt = heightOpt;
                this.widthOpt = widthOpt;
                this.elementSize = elementSize;
                this.srcWidth = srcWidth;
                this.srcPitch = srcPitch;
                this.srcHeight = srcHeight;
                this.dstWidth = dstWidth;
                this.dstPitch = dstPitch;
                this.dstHeight = dstHeight;
            }
        }
    }
}
