/*
 * Reads and writes elements at a long index on the host by calling the get and set functions held
 * in its fields, and also exposes a raw handle and a holder object.
 */
using System;
using Microsoft.FSharp.Core;
using Alea;

namespace Alea
{
    /// <summary>
    /// Accessor to interact with certain pointers from host code.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    [HostOnly]
    public class HostPtrAccessor<T>
    {
        internal object holder;
        internal IntPtr handle;
        internal FSharpFunc<long, T> get;
        internal FSharpFunc<long, FSharpFunc<T, Unit>> set;

        public T this[long idx]
        { 
            get { return get.Invoke(idx); }
            // InvokeFast applies the curried set function to index and value in one call; the
            // indexer and Get/Set go through the same two functions.
            set { FSharpFunc<long, T>.InvokeFast<Unit>(set, idx, value); }
        }

        public T Get(long idx)
        { return get.Invoke(idx); }

        public void Set(long idx, T value)
        { FSharpFunc<long, T>.InvokeFast<Unit>(set, idx, value); }

        /// <summary>
        /// The pointer handle
        /// </summary>
        public IntPtr Handle { get { return handle; } }

        public object Holder { get { return holder; } }
    }
}
