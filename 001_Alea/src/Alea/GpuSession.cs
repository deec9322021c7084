/*
 * Represents one GPU session: it exposes the session's options, GPU, context, device and implicit
 * memory tracker, and keeps three caches keyed by caller-supplied tag objects for temporary device
 * memory, disposable objects and boolean flags. When disposed with disposing set, it releases all
 * cached memories, then all cached disposable objects, then the tracker, and finally hands off to
 * the base class.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    [Serializable]
    public partial class GpuSession : DisposableObject 
    {
        #region Public

        public override void Dispose (bool disposing) 
        {
            // When disposing is false, the caches and tracker are left untouched and only the base
            // dispose runs.
            if (disposing) 
            {
             
                var tempMemories = tempMemoryDict.Values;
                foreach (var tempMemory in tempMemories)
                {
                    tempMemory.Dispose(true);
                    // The memory has already been disposed explicitly, so its finalizer is
                    // suppressed to keep it from running a second time.
                    GC.SuppressFinalize(tempMemory);
                }

              
                var tempDisposableObjects = tempDisposableObjectDict.Values;
                foreach (var tempDisposableObject in tempDisposableObjects)
                {
                    tempDisposableObject.Dispose();
                }

            
                // The tracker is released only after all temporary memories and objects are gone.
                tracker.Dispose(true);
                GC.SuppressFinalize(tracker);
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        public GpuSessionOptions Options
        { 
            get
            {
                return options;
            }
        }

        public Gpu Gpu 
        { 
            get
            {
                return gpu;
            }
        }

        public Context Context
        { 
            get
            {
                return context;
            }
        }

        public Device Device
        { 
            get
            {
                return device;
            }
        }

        public ImplicitMemoryTracker Tracker
        { 
            get
            {
                return tracker;
            }
        }

        #endregion

        #region Internals

        internal GpuSessionOptions options;

        internal Gpu gpu;

        internal Context context;

        internal Device device;

        internal ImplicitMemoryTracker tracker;

        /// <summary>
        /// Holds one device buffer per tag; a buffer stays cached until a larger request for the
        /// same tag replaces it or the session is disposed.
        /// </summary>
        internal Dictionary<object, Memory> tempMemoryDict;

        internal Dictionary<object, IDisposable> tempDisposableObjectDict;

        internal Dictionary<object, bool> tempFlagDict;

        #endregion

    }
}
