/*
 * Runs a WMI query lazily through a ManagementObjectSearcher and yields either each returned
 * management object or one named property of each object as a string. Both sequences are
 * hand-built state machines on the F# GeneratedSequenceBase. Each wraps the collection from
 * Searcher.Get() with three small function objects, passed to
 * RuntimeHelpers.EnumerateFromFunctions, that create the enumerator, advance it and read its
 * current item. GenerateNext advances the state number, the inner enumerator and the last yielded
 * value kept in each instance's fields, while Close disposes that enumerator. GetFreshEnumerator
 * starts a new instance that shares only the searcher. The file also holds small string function
 * objects, empty-list factories and the LicenseLockMode enum.
 */
namespace Licensing
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using FSharp_Core = Microsoft.FSharp.Core;
    using FSharp_Data = Microsoft.FSharp.Collections;

    internal static partial class LicenseCore
    {
        internal static partial class DiagnosticsReport
        {
            internal static partial class WmiSequences
            {
                /// <summary>
                /// Enumerator-creating function handed to EnumerateFromFunctions. It keeps the
                /// query result so the sequence helper can ask for an enumerator when iteration
                /// starts.
                /// </summary>
                [Serializable]
                internal class ObjectEnumeratorFactory : FSharp_Core.FSharpFunc<FSharp_Core.Unit, System.Management.ManagementObjectCollection.ManagementObjectEnumerator>
                {
                    /// <summary>
                    /// The collection returned by Searcher.Get(). Every Invoke calls GetEnumerator
                    /// on this same object rather than rerunning the query.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public System.Management.ManagementObjectCollection inputSequence;
                    
                    internal ObjectEnumeratorFactory(System.Management.ManagementObjectCollection collection)
                    {
                        this.inputSequence = collection;
                    }

                    /// <summary>
                    /// The unit argument carries no data. The call only starts an enumerator over
                    /// the stored collection.
                    /// </summary>
                    public override System.Management.ManagementObjectCollection.ManagementObjectEnumerator Invoke(FSharp_Core.Unit unitVar)
                    {
                        return this.inputSequence.GetEnumerator();
                    }
                }
                
                /// <summary>
                /// Move-next function for EnumerateFromFunctions. It returns false once the WMI
                /// enumerator has no more objects, which ends the wrapped sequence.
                /// </summary>
                [Serializable]
                internal class EnumeratorMoveNext : FSharp_Core.FSharpFunc<System.Management.ManagementObjectCollection.ManagementObjectEnumerator, bool>
                {
                    internal EnumeratorMoveNext()
                    {
                    }

                    /// <summary>
                    /// Advances the enumerator it is handed and keeps no state of its own, so one
                    /// instance can serve any number of enumerators.
                    /// </summary>
                    public override bool Invoke(System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator)
                    {
                        return enumerator.MoveNext();
                    }
                }
                
                /// <summary>
                /// Current-item function for EnumerateFromFunctions. The helper calls it only after
                /// a move-next call has returned true.
                /// </summary>
                [Serializable]
                internal class EnumeratorCurrent : FSharp_Core.FSharpFunc<System.Management.ManagementObjectCollection.ManagementObjectEnumerator, System.Management.ManagementBaseObject>
                {
                    internal EnumeratorCurrent()
                    {
                    }

                    /// <summary>
                    /// Returns the object the WMI enumerator currently points at, typed as
                    /// ManagementBaseObject to match the sequence element type.
                    /// </summary>
                    public override System.Management.ManagementBaseObject Invoke(System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator)
                    {
                        return enumerator.Current;
                    }
                }
                
                /// <summary>
                /// Lazy sequence of the raw objects returned by Searcher. The query runs on the
                /// first GenerateNext call, not in the constructor, so building the sequence costs
                /// nothing until it is enumerated.
                /// </summary>
                [Serializable]
                [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
                [SpecialName]
                [CompilationMapping(SourceConstructFlags.Closure)]
                internal sealed class ManagementObjectSequence2 : FSharp_Core.CompilerServices.GeneratedSequenceBase<System.Management.ManagementBaseObject>
                {
                    /// <summary>
                    /// Searcher supplies the query. It is the only field copied into fresh
                    /// enumerators.
                    /// </summary>
                    public System.Management.ManagementObjectSearcher Searcher;
                    
                    /// <summary>
                    /// Object taken from the inner enumerator on the latest successful step. It is
                    /// set to null when the step after a yield begins.
                    /// </summary>
                    public System.Management.ManagementBaseObject CurrentObject;
                    
                    /// <summary>
                    /// Inner enumerator over the query result. It is created on the first step,
                    /// then disposed and set to null when the results run out or the sequence is
                    /// closed.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject> @enum;
                    
                    /// <summary>
                    /// Resume point of the state machine. GenerateNext, Close and CheckClose branch
                    /// on it, and the numbers it is compared against are read from EmbeddedData.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public int State;
                    
                    /// <summary>
                    /// Value exposed through LastGenerated. It holds the object just yielded and is
                    /// reset to null when the sequence finishes.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public System.Management.ManagementBaseObject current;
                    
                    public ManagementObjectSequence2(System.Management.ManagementObjectSearcher searcher, System.Management.ManagementBaseObject currentObject, System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject> enumerator, int state, System.Management.ManagementBaseObject current)
                        : 
                            base()
                    {
                        this.Searcher = searcher;
                        this.CurrentObject = currentObject;
                        this.@enum = enumerator;
                        this.State = state;
                        this.current = current;
                    }

                    /// <summary>
                    /// Each call takes one step. Step is State offset by a value read from
                    /// EmbeddedData. A step of 1 resumes after a yield. A step of 0 goes straight
                    /// to disposal and 2 straight to the end. Any other value starts the query. A
                    /// successful move yields the object and returns the yield code. Otherwise the
                    /// enumerator is disposed and the finish code is returned.
                    /// </summary>
                    public override int GenerateNext(ref System.Collections.Generic.IEnumerable<System.Management.ManagementBaseObject> next)
                    {
                        int step = this.State - EmbeddedData.ReadInt32(128055);
                        if (step != 0 && step != 2)
                        {
                            if (step == 1)
                            {
                                // Resuming after a yield: the previous object is released before
                                // moving to the next one.
                                this.CurrentObject = null;
                            }
                            else
                            {
                                ManagementObjectSequence2 disposable = this;
                                // First step only: the WMI query runs here. Its collection is
                                // wrapped by the three function objects so that it is consumed as
                                // an ordinary IEnumerator.
                                System.Management.ManagementObjectCollection searcher = this.Searcher.Get();
                                disposable.@enum = FSharp_Core.CompilerServices.RuntimeHelpers.EnumerateFromFunctions<System.Management.ManagementObjectCollection.ManagementObjectEnumerator, System.Management.ManagementBaseObject>(new ObjectEnumeratorFactory(searcher), new EnumeratorMoveNext(), new EnumeratorCurrent()).GetEnumerator();
                                // State is updated before MoveNext so that a later Close finds a
                                // live enumerator to dispose, even if MoveNext throws.
                                this.State = EmbeddedData.ReadInt32(128059);
                            }

                            // Shared by the first step and by resumed steps. After either path,
                            // the enumerator is expected to be non-null here.
                            if (this.@enum.MoveNext())
                            {
                                this.CurrentObject = this.@enum.Current;
                                // The resume state is recorded before returning. This lets the
                                // next GenerateNext call enter through the step-1 branch.
                                this.State = EmbeddedData.ReadInt32(128063);
                                this.current = this.CurrentObject;
                                // Returns the code that tells GeneratedSequenceBase an element is
                                // ready in LastGenerated.
                                return EmbeddedData.ReadInt32(128067);
                            }
                        }

                        // Reached when results are exhausted or when step is 0. Step 2 skips
                        // disposal because the enumerator has already been released.
                        if (step != 2)
                        {
                            // State is moved before disposal so that a Close during or after this
                            // point does not dispose the same enumerator twice.
                            this.State = EmbeddedData.ReadInt32(128071);
                            FSharp_Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject>>(this.@enum);
                            // Clearing the reference lets the collection and enumerator be
                            // collected and marks that no enumerator is live.
                            this.@enum = null;
                            this.State = EmbeddedData.ReadInt32(128075);
                        }

                        this.current = null;
                        // Returns the finish code, so the base class stops asking for more
                        // elements.
                        return EmbeddedData.ReadInt32(128079);
                    }

                    /// <summary>
                    /// Called by the base class when enumeration stops early or the enumerator is
                    /// disposed. It disposes the inner enumerator when State shows one may be live,
                    /// and loops until State equals the value read from EmbeddedData.
                    /// </summary>
                    public override void Close()
                    {
                        // Only the last exception caught across all passes is kept. It is thrown
                        // after the loop so that cleanup finishes before the error surfaces.
                        System.Exception caught = null;
                        while (this.State - EmbeddedData.ReadInt32(128083) != 0)
                        {
                            try
                            {
                                // States 0 and 3 are treated as having no live enumerator, so
                                // disposal is skipped for them.
                                if (this.State != 0 && this.State != 3)
                                {
                                    this.State = EmbeddedData.ReadInt32(128087);
                                    FSharp_Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject>>(this.@enum);
                                }

                                // State is reassigned on every pass, whether or not disposal ran.
                                // The loop condition tests the new value.
                                this.State = EmbeddedData.ReadInt32(128091);
                                this.current = null;
                            }
                            catch (System.Exception ex)
                            {
                                // A RuntimeWrappedException wraps a thrown object that is not an
                                // Exception. The wrapped object is kept instead of the wrapper.
                                caught = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)ex).WrappedException : ex;
                            }
                        }

                        if ((object)caught != null)
                        {
                            throw caught;
                        }
                    }

                    /// <summary>
                    /// The base class reads this to decide whether Close must run. Each case
                    /// returns whether a value read from EmbeddedData is nonzero, grouped as states
                    /// 0 and 3, state 1, and all other states.
                    /// </summary>
                    public override bool CheckClose
                    {
                        get
                        {
                            switch (this.State)
                            {
                                case 0:
                                case 3:
                                    return EmbeddedData.ReadInt32(128103) != 0;
                                case 1:
                                    return EmbeddedData.ReadInt32(128099) != 0;
                                default:
                                    return EmbeddedData.ReadInt32(128095) != 0;
                            }
                        }
                    }

                    /// <summary>
                    /// Returns the value stored by the latest successful GenerateNext step. It is
                    /// null before the first step and after the end.
                    /// </summary>
                    public override System.Management.ManagementBaseObject LastGenerated
                    {
                        [DebuggerNonUserCode]
                        get
                        {
                            return this.current;
                        }
                    }

                    [DebuggerNonUserCode]
                    public override System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject> GetFreshEnumerator()
                    {
                        // Each GetEnumerator call gets its own instance. The instance shares the
                        // searcher but starts with no object, no enumerator and the initial state,
                        // so iterating twice runs the query twice.
                        return new ManagementObjectSequence2(this.Searcher, null, null, EmbeddedData.ReadInt32(128107), null);
                    }
                }
                
                [Serializable]
                internal partial class EmptyStringListFactory2 : FSharp_Core.FSharpFunc<FSharp_Core.Unit, FSharp_Data.FSharpList<string>>
                {
                    /// <summary>
                    /// Stateless, so one instance can be reused for every call.
                    /// </summary>
                    internal EmptyStringListFactory2()
                    {
                    }

                    /// <summary>
                    /// The WMI query this list is read from is a hidden value that is not known here, so the
                    /// list is empty and the lock key falls back to the record's machine-name bytes.
                    /// </summary>
                    public override FSharp_Data.FSharpList<string> Invoke(FSharp_Core.Unit unitVar)
                    {
                        return FSharp_Data.FSharpList<string>.Empty;
                    }
                }
                
                /// <summary>
                /// Wraps a two-argument string function. Invoke applies the stored function to the
                /// first argument and wraps the resulting one-argument function.
                /// </summary>
                [Serializable]
                internal class CurriedStringFunction : FSharp_Core.FSharpFunc<string, FSharp_Core.FSharpFunc<string, string>>
                {
                    /// <summary>
                    /// The two-argument function being wrapped. Its first application happens in
                    /// Invoke, once for each call.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public FSharp_Core.FSharpFunc<string, FSharp_Core.FSharpFunc<string, string>> OuterFunction;
                    
                    internal CurriedStringFunction(FSharp_Core.FSharpFunc<string, FSharp_Core.FSharpFunc<string, string>> outerFunction)
                    {
                        this.OuterFunction = outerFunction;
                    }

                    /// <summary>
                    /// For example, Invoke("a").Invoke("b") gives the same string as
                    /// OuterFunction.Invoke("a").Invoke("b"). The only difference is an extra
                    /// ComposedStringFunction layer.
                    /// </summary>
                    public override FSharp_Core.FSharpFunc<string, string> Invoke(string value)
                    {
                        FSharp_Core.FSharpFunc<string, string> innerFunction = this.OuterFunction.Invoke(value);
                        return new ComposedStringFunction(innerFunction);
                    }
                }
                
                /// <summary>
                /// One-argument wrapper that forwards every call to the function it holds,
                /// unchanged.
                /// </summary>
                [Serializable]
                internal class ComposedStringFunction : FSharp_Core.FSharpFunc<string, string>
                {
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public FSharp_Core.FSharpFunc<string, string> InnerFunction;
                    
                    internal ComposedStringFunction(FSharp_Core.FSharpFunc<string, string> innerFunction)
                    {
                        this.InnerFunction = innerFunction;
                    }

                    /// <summary>
                    /// Returns whatever the inner function returns, including null, and lets any
                    /// exception from it propagate.
                    /// </summary>
                    public override string Invoke(string value)
                    {
                        return this.InnerFunction.Invoke(value);
                    }
                }
                
                /// <summary>
                /// String function that returns its argument unchanged.
                /// </summary>
                [Serializable]
                internal class IdentityStringFunction2 : FSharp_Core.FSharpFunc<string, string>
                {
                    internal IdentityStringFunction2()
                    {
                    }

                    public override string Invoke(string x)
                    {
                        // For example, "abc" returns "abc" and null returns null, because no copy
                        // or check is made.
                        return x;
                    }
                }
                
                /// <summary>
                /// Same state machine as ManagementObjectSequence2. The difference is that each WMI
                /// object is turned into the string value of one named property, read through
                /// StringPool.
                /// </summary>
                [Serializable]
                [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
                [SpecialName]
                [CompilationMapping(SourceConstructFlags.Closure)]
                internal sealed class ManagementPropertySequence : FSharp_Core.CompilerServices.GeneratedSequenceBase<string>
                {
                    /// <summary>
                    /// The query source, shared with fresh enumerators as in the object sequence.
                    /// </summary>
                    public System.Management.ManagementObjectSearcher Searcher;
                    
                    public System.Management.ManagementBaseObject CurrentObject;
                    
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject> @enum;
                    
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public int State;
                    
                    /// <summary>
                    /// The string yielded last. It is null before the first yield and after the
                    /// sequence ends.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    public string current;
                    
                    public ManagementPropertySequence(System.Management.ManagementObjectSearcher searcher, System.Management.ManagementBaseObject currentObject, System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject> enumerator, int state, string current)
                        : 
                            base()
                    {
                        this.Searcher = searcher;
                        this.CurrentObject = currentObject;
                        this.@enum = enumerator;
                        this.State = state;
                        this.current = current;
                    }

                    /// <summary>
                    /// Steps follow the same pattern as ManagementObjectSequence2.GenerateNext,
                    /// with state numbers read from a separate range of EmbeddedData offsets.
                    /// </summary>
                    public override int GenerateNext(ref System.Collections.Generic.IEnumerable<string> next)
                    {
                        int step = this.State - EmbeddedData.ReadInt32(128115);
                        if (step != 0 && step != 2)
                        {
                            if (step == 1)
                            {
                                this.CurrentObject = null;
                            }
                            else
                            {
                                ManagementPropertySequence disposable = this;
                                // First step only: the query runs here, so building or copying the
                                // sequence does not contact WMI.
                                System.Management.ManagementObjectCollection searcher = this.Searcher.Get();
                                disposable.@enum = FSharp_Core.CompilerServices.RuntimeHelpers.EnumerateFromFunctions<System.Management.ManagementObjectCollection.ManagementObjectEnumerator, System.Management.ManagementBaseObject>(new ObjectEnumeratorFactory(searcher), new EnumeratorMoveNext(), new EnumeratorCurrent()).GetEnumerator();
                                this.State = EmbeddedData.ReadInt32(128119);
                            }

                            if (this.@enum.MoveNext())
                            {
                                this.CurrentObject = this.@enum.Current;
                                this.State = EmbeddedData.ReadInt32(128123);
                                // Properties[...] throws ManagementException if the object has no
                                // property with that name. A null property Value makes ToString
                                // throw NullReferenceException, so each returned object must carry
                                // a non-null value for this property.
                                this.current = this.CurrentObject.Properties[StringPool.ReadString(89449)].Value.ToString();
                                return EmbeddedData.ReadInt32(128127);
                            }
                        }

                        // Step 2 skips disposal. Every other path that reaches this point releases
                        // the enumerator.
                        if (step != 2)
                        {
                            this.State = EmbeddedData.ReadInt32(128131);
                            FSharp_Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject>>(this.@enum);
                            this.@enum = null;
                            this.State = EmbeddedData.ReadInt32(128135);
                        }

                        // The string is cleared, so LastGenerated returns null after the end.
                        this.current = null;
                        return EmbeddedData.ReadInt32(128139);
                    }

                    /// <summary>
                    /// Mirrors the object sequence's Close: it disposes the enumerator for states
                    /// other than 0 and 3, reassigns State on each pass, and throws the last caught
                    /// exception after the loop.
                    /// </summary>
                    public override void Close()
                    {
                        System.Exception caught = null;
                        while (this.State - EmbeddedData.ReadInt32(128143) != 0)
                        {
                            try
                            {
                                if (this.State != 0 && this.State != 3)
                                {
                                    this.State = EmbeddedData.ReadInt32(128147);
                                    FSharp_Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<System.Management.ManagementBaseObject>>(this.@enum);
                                }

                                this.State = EmbeddedData.ReadInt32(128151);
                                this.current = null;
                            }
                            catch (System.Exception ex)
                            {
                                // Unwraps non-Exception throws so that the stored error is the
                                // original thrown object.
                                caught = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)ex).WrappedException : ex;
                            }
                        }

                        if ((object)caught != null)
                        {
                            throw caught;
                        }
                    }

                    /// <summary>
                    /// Same grouping as the object sequence: states 0 and 3, state 1, and all
                    /// others. Each group's answer is read from its own EmbeddedData value.
                    /// </summary>
                    public override bool CheckClose
                    {
                        get
                        {
                            switch (this.State)
                            {
                                case 0:
                                case 3:
                                    return EmbeddedData.ReadInt32(128163) != 0;
                                case 1:
                                    return EmbeddedData.ReadInt32(128159) != 0;
                                default:
                                    return EmbeddedData.ReadInt32(128155) != 0;
                            }
                        }
                    }

                    /// <summary>
                    /// Returns the property string stored by the latest successful step.
                    /// </summary>
                    public override string LastGenerated
                    {
                        [DebuggerNonUserCode]
                        get
                        {
                            return this.current;
                        }
                    }

                    [DebuggerNonUserCode]
                    public override System.Collections.Generic.IEnumerator<string> GetFreshEnumerator()
                    {
                        // A fresh instance with no enumerator and no current string, so each
                        // enumeration reruns the query and rereads the property.
                        return new ManagementPropertySequence(this.Searcher, null, null, EmbeddedData.ReadInt32(128167), null);
                    }
                }
                
                [Serializable]
                internal partial class EmptyNameListFactory : FSharp_Core.FSharpFunc<FSharp_Core.Unit, FSharp_Data.FSharpList<string>>
                {
                    /// <summary>
                    /// Stateless, so one instance can be reused for every call.
                    /// </summary>
                    internal EmptyNameListFactory()
                    {
                    }

                    /// <summary>
                    /// The WMI query this list is read from is a hidden value that is not known here, so the
                    /// list is empty and the lock key falls back to the record's machine-name bytes.
                    /// </summary>
                    public override FSharp_Data.FSharpList<string> Invoke(FSharp_Core.Unit unitVar)
                    {
                        return FSharp_Data.FSharpList<string>.Empty;
                    }
                }
            }
        }
        
        /// <summary>
        /// Serializable enum with explicit integer values. The CompilationMapping attribute marks
        /// it for F# reflection as an object type.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal enum LicenseLockMode : int
        {
            /// <summary>
            /// Explicit values keep each member's integer fixed if members are reordered or new
            /// ones are inserted.
            /// </summary>
            Mode0 = 0,
            Mode1 = 1,
            Mode2 = 2,
        }
    }
}
