/*
 * Lazily runs a WMI search and yields each management object it returns, and turns objects into
 * formatted text. Each of the two sequence classes is a state machine over GeneratedSequenceBase.
 * Its Searcher, @enum, ProgramCounter and current fields are shared by GenerateNext, Close and
 * CheckClose, which all branch on ProgramCounter. The query runs on the first GenerateNext call,
 * not at construction, and the collection is walked through three small function objects handed to
 * EnumerateFromFunctions. The TryFormatObjectName classes read two or three trimmed properties
 * from an object into a pooled printf format, yielding None whenever reading or formatting throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace Licensing
{
	internal static partial class LicenseCore
	{
		internal static partial class DiagnosticsReport
		{
			internal static partial class WmiSequences
			{
				internal sealed partial class ManagementObjectSequence : GeneratedSequenceBase<ManagementBaseObject>
				{
					/// <summary>
					/// Stores the full machine state as given. GetFreshEnumerator passes null for
					/// the object, enumerator and current value, so a new instance has no search
					/// result yet.
					/// </summary>
					public ManagementObjectSequence(ManagementObjectSearcher searcher, ManagementBaseObject currentObject, IEnumerator<ManagementBaseObject> enumerator, int programCounter, ManagementBaseObject currentValue)
					{
						Searcher = searcher;
						CurrentObject = currentObject;
						@enum = enumerator;
						ProgramCounter = programCounter;
						current = currentValue;
					}

					/// <summary>
					/// Advances one step, choosing the path from ProgramCounter minus an embedded
					/// offset. A state of 2 skips straight to clearing current and returning the
					/// end code. A state of 0 skips MoveNext and goes to disposal. A state of 1
					/// resumes after a yielded item. Any other state starts a new enumeration. The
					/// returned code follows GeneratedSequenceBase's convention, which tells the
					/// caller whether an item was produced or the sequence ended.
					/// </summary>
					public override int GenerateNext(ref IEnumerable<ManagementBaseObject> next)
					{
						int state = ProgramCounter - EmbeddedData.ReadInt32(127935);
						if (state != 2)
						{
							if (state != 0)
							{
								if (state == 1)
								{
									// Resuming after a yield: the previous object is dropped
									// before asking the enumerator for the next one.
									CurrentObject = null;
								}
								else
								{
									// First step: the WMI query runs here, so building the
									// sequence costs nothing until it is enumerated. The
									// enumerator is stored in @enum so later steps and Close can
									// reach it.
									ManagementObjectCollection collection = Searcher.Get();
									@enum = RuntimeHelpers.EnumerateFromFunctions<ManagementObjectCollection.ManagementObjectEnumerator, ManagementBaseObject>(new CollectionEnumeratorFunction(collection), new EnumeratorMoveNextFunction(), new EnumeratorCurrentFunction()).GetEnumerator();
									ProgramCounter = EmbeddedData.ReadInt32(127939);
								}
								// Reached both on the first step and on resume. A true result
								// yields the object and saves the state for the next call. A false
								// result falls through to disposal.
								if (@enum.MoveNext())
								{
									CurrentObject = @enum.Current;
									ProgramCounter = EmbeddedData.ReadInt32(127943);
									current = CurrentObject;
									return EmbeddedData.ReadInt32(127947);
								}
							}
							// End of results: ProgramCounter is updated before and after Dispose
							// so Close and CheckClose see the right phase if Dispose throws. @enum
							// is then nulled so the finished enumerator is not kept.
							ProgramCounter = EmbeddedData.ReadInt32(127951);
							LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ManagementBaseObject>>(@enum);
							@enum = null;
							ProgramCounter = EmbeddedData.ReadInt32(127955);
						}
						// Every ending path clears current so LastGenerated holds nothing stale
						// once the sequence is done.
						current = null;
						return EmbeddedData.ReadInt32(127959);
					}

					/// <summary>
					/// Loops until ProgramCounter minus an embedded offset reaches zero. Each pass
					/// disposes the enumerator unless ProgramCounter is 0 or 3, then sets the final
					/// state and clears current. An exception from a pass is kept instead of
					/// escaping, and only the last one is rethrown after the loop, so cleanup runs
					/// before any failure is reported.
					/// </summary>
					public override void Close()
					{
						Exception error = null;
						while (ProgramCounter - EmbeddedData.ReadInt32(127963) != 0)
						{
							try
							{
								if (ProgramCounter != 0 && ProgramCounter != 3)
								{
									ProgramCounter = EmbeddedData.ReadInt32(127967);
									LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ManagementBaseObject>>(@enum);
								}
								ProgramCounter = EmbeddedData.ReadInt32(127971);
								current = null;
							}
							catch (Exception exception)
							{
								// A RuntimeWrappedException is replaced by the object it wraps
								// before being stored.
								object unwrapped = exception is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
								error = (Exception)unwrapped;
							}
						}
						if (error != null)
						{
							throw error;
						}
					}

					/// <summary>
					/// Reports whether Close still has work to do. States 0 and 3, state 1, and all
					/// others each map to their own flag. The flag values are read from embedded
					/// data rather than fixed here.
					/// </summary>
					public override bool CheckClose
					{
						get
						{
							switch (ProgramCounter)
							{
								case 0:
								case 3:
									return EmbeddedData.ReadInt32(127983) != 0;
								case 1:
									return EmbeddedData.ReadInt32(127979) != 0;
								default:
									return EmbeddedData.ReadInt32(127975) != 0;
							}
						}
					}

					[DebuggerNonUserCode]
					public override ManagementBaseObject LastGenerated
					{
						get
						{
							return current;
						}
					}

					[DebuggerNonUserCode]
					public override IEnumerator<ManagementBaseObject> GetFreshEnumerator()
					{
						// Shares the searcher but starts with no enumerator, so each enumeration
						// of the sequence runs its own WMI query.
						return new ManagementObjectSequence(Searcher, null, null, EmbeddedData.ReadInt32(127987), null);
					}
				}

				[Serializable]
				internal partial class EmptyStringListFactory : FSharpFunc<Unit, FSharpList<string>>
				{
					internal EmptyStringListFactory()
					{
					}

					/// <summary>
					/// The WMI query this list is read from is a hidden value that is not known here, so the
					/// list is empty and the lock key falls back to the record's machine-name bytes.
					/// </summary>
					public override FSharpList<string> Invoke(Unit unitVar)
					{
						return FSharpList<string>.Empty;
					}
				}

				[Serializable]
				internal class IdentityStringFunction : FSharpFunc<string, string>
				{
					internal IdentityStringFunction()
					{
					}

					/// <summary>
					/// Continuation for PrintFormatToStringThen: returning the text unchanged makes
					/// the formatter's final result the formatted string itself.
					/// </summary>
					public override string Invoke(string x)
					{
						return x;
					}
				}

				[Serializable]
				internal class StringFunctionWrapper : FSharpFunc<string, string>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public FSharpFunc<string, string> Inner;

					internal StringFunctionWrapper(FSharpFunc<string, string> inner)
					{
						Inner = inner;
					}

					/// <summary>
					/// Forwards the last argument of a curried format call to the wrapped function.
					/// </summary>
					public override string Invoke(string arg20)
					{
						return Inner.Invoke(arg20);
					}
				}

				[Serializable]
				internal class CurriedStringFunctionWrapper : FSharpFunc<string, FSharpFunc<string, string>>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public FSharpFunc<string, FSharpFunc<string, string>> Inner;

					internal CurriedStringFunctionWrapper(FSharpFunc<string, FSharpFunc<string, string>> inner)
					{
						Inner = inner;
					}

					/// <summary>
					/// Applies the first argument, then wraps the partial result so the second
					/// argument goes through StringFunctionWrapper.
					/// </summary>
					public override FSharpFunc<string, string> Invoke(string arg10)
					{
						FSharpFunc<string, string> partial = Inner.Invoke(arg10);
						return new StringFunctionWrapper(partial);
					}
				}

				[Serializable]
				internal class TryFormatObjectName : FSharpFunc<ManagementBaseObject, FSharpOption<string>>
				{
					internal TryFormatObjectName()
					{
					}

					/// <summary>
					/// Reads two named properties, converts each with ToString and trims it, then
					/// applies both to the pooled two-argument format. A missing property, or a
					/// property whose Value is null, throws inside the try, and the result is null,
					/// which is F# None. One bad object therefore yields None instead of stopping
					/// the caller.
					/// </summary>
					public override FSharpOption<string> Invoke(ManagementBaseObject mo)
					{
						FSharpOption<string> result;
						try
						{
							string first = mo.Properties[StringPool.ReadString(88993)].Value.ToString().Trim();
							string second = mo.Properties[StringPool.ReadString(89157)].Value.ToString().Trim();
							// PrintFormatToStringThen with the identity continuation gives a
							// curried two-argument function. InvokeFast then supplies first and
							// second together.
							FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new IdentityStringFunction(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(89041)));
							result = FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFunctionWrapper(format), first, second));
						}
						catch (Exception)
						{
							result = null;
						}
						return result;
					}
				}

				[Serializable]
				internal class CollectionEnumeratorFunction : FSharpFunc<Unit, ManagementObjectCollection.ManagementObjectEnumerator>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public ManagementObjectCollection inputSequence;

					internal CollectionEnumeratorFunction(ManagementObjectCollection collection)
					{
						inputSequence = collection;
					}

					/// <summary>
					/// Called once when EnumerateFromFunctions starts, giving a new enumerator over
					/// the collection captured right after Searcher.Get.
					/// </summary>
					public override ManagementObjectCollection.ManagementObjectEnumerator Invoke(Unit unitVar)
					{
						return inputSequence.GetEnumerator();
					}
				}

				[Serializable]
				internal class EnumeratorMoveNextFunction : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, bool>
				{
					internal EnumeratorMoveNextFunction()
					{
					}

					public override bool Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
					{
						// Used as the move-next step of EnumerateFromFunctions, which decides when
						// the WMI results run out.
						return enumerator.MoveNext();
					}
				}

				[Serializable]
				internal class EnumeratorCurrentFunction : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, ManagementBaseObject>
				{
					internal EnumeratorCurrentFunction()
					{
					}

					public override ManagementBaseObject Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
					{
						// Used as the current-item step, read only after a MoveNext that returned
						// true.
						return enumerator.Current;
					}
				}

				[Serializable]
				[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
				[System.Runtime.CompilerServices.SpecialName]
				[CompilationMapping(SourceConstructFlags.Closure)]
				internal sealed class SearchResultSequenceVariant : GeneratedSequenceBase<ManagementBaseObject>
				{
					/// <summary>
					/// The searcher whose Get call supplies the results. It is kept across
					/// GetFreshEnumerator so each enumeration repeats the query.
					/// </summary>
					public ManagementObjectSearcher Searcher;

					/// <summary>
					/// The object most recently taken from the enumerator, cleared when stepping
					/// past it.
					/// </summary>
					public ManagementBaseObject CurrentObject;

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public IEnumerator<ManagementBaseObject> @enum;

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public int ProgramCounter;

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public ManagementBaseObject current;

					public SearchResultSequenceVariant(ManagementObjectSearcher searcher, ManagementBaseObject currentObject, IEnumerator<ManagementBaseObject> enumerator, int programCounter, ManagementBaseObject currentValue)
					{
						Searcher = searcher;
						CurrentObject = currentObject;
						@enum = enumerator;
						ProgramCounter = programCounter;
						current = currentValue;
					}

					/// <summary>
					/// Steps exactly like ManagementObjectSequence.GenerateNext: 2 ends at once, 0
					/// disposes, 1 resumes and any other state starts the query. Only the offset
					/// and the codes, read from a different range of embedded data, differ.
					/// </summary>
					public override int GenerateNext(ref IEnumerable<ManagementBaseObject> next)
					{
						int state = ProgramCounter - EmbeddedData.ReadInt32(127995);
						if (state != 2)
						{
							if (state != 0)
							{
								if (state == 1)
								{
									CurrentObject = null;
								}
								else
								{
									ManagementObjectCollection collection = Searcher.Get();
									// The Alt helpers wrap the collection the same way as the
									// non-Alt helpers.
									@enum = RuntimeHelpers.EnumerateFromFunctions<ManagementObjectCollection.ManagementObjectEnumerator, ManagementBaseObject>(new CollectionEnumeratorFunctionAlt(collection), new EnumeratorMoveNextFunctionAlt(), new EnumeratorCurrentFunctionAlt()).GetEnumerator();
									ProgramCounter = EmbeddedData.ReadInt32(127999);
								}
								if (@enum.MoveNext())
								{
									CurrentObject = @enum.Current;
									ProgramCounter = EmbeddedData.ReadInt32(128003);
									current = CurrentObject;
									return EmbeddedData.ReadInt32(128007);
								}
							}
							// Same two-phase state update around Dispose as the first sequence, so
							// cleanup state stays consistent if Dispose throws.
							ProgramCounter = EmbeddedData.ReadInt32(128011);
							LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ManagementBaseObject>>(@enum);
							@enum = null;
							ProgramCounter = EmbeddedData.ReadInt32(128015);
						}
						current = null;
						return EmbeddedData.ReadInt32(128019);
					}

					/// <summary>
					/// Same cleanup loop as ManagementObjectSequence.Close. The enumerator is
					/// disposed unless the state is 0 or 3, and only the last exception is rethrown
					/// after the loop finishes.
					/// </summary>
					public override void Close()
					{
						Exception error = null;
						while (ProgramCounter - EmbeddedData.ReadInt32(128023) != 0)
						{
							try
							{
								if (ProgramCounter != 0 && ProgramCounter != 3)
								{
									ProgramCounter = EmbeddedData.ReadInt32(128027);
									LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ManagementBaseObject>>(@enum);
								}
								ProgramCounter = EmbeddedData.ReadInt32(128031);
								current = null;
							}
							catch (Exception exception)
							{
								object unwrapped = exception is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
								error = (Exception)unwrapped;
							}
						}
						if (error != null)
						{
							throw error;
						}
					}

					/// <summary>
					/// Same mapping of states 0 and 3, state 1, and all others to flags, read from
					/// this class's own embedded entries.
					/// </summary>
					public override bool CheckClose
					{
						get
						{
							switch (ProgramCounter)
							{
								case 0:
								case 3:
									return EmbeddedData.ReadInt32(128043) != 0;
								case 1:
									return EmbeddedData.ReadInt32(128039) != 0;
								default:
									return EmbeddedData.ReadInt32(128035) != 0;
							}
						}
					}

					[DebuggerNonUserCode]
					public override ManagementBaseObject LastGenerated
					{
						get
						{
							return current;
						}
					}

					[DebuggerNonUserCode]
					public override IEnumerator<ManagementBaseObject> GetFreshEnumerator()
					{
						// Starts a new state machine over the same searcher with no enumerator
						// yet.
						return new SearchResultSequenceVariant(Searcher, null, null, EmbeddedData.ReadInt32(128047), null);
					}
				}

				[Serializable]
				internal partial class EmptyStringListFactoryAlt : FSharpFunc<Unit, FSharpList<string>>
				{
					internal EmptyStringListFactoryAlt()
					{
					}

					/// <summary>
					/// The WMI query this list is read from is a hidden value that is not known here, so the
					/// list is empty and the lock key falls back to the record's machine-name bytes.
					/// </summary>
					public override FSharpList<string> Invoke(Unit unitVar)
					{
						return FSharpList<string>.Empty;
					}
				}

				[Serializable]
				internal class IdentityStringFunctionAlt : FSharpFunc<string, string>
				{
					internal IdentityStringFunctionAlt()
					{
					}

					public override string Invoke(string x)
					{
						return x;
					}
				}

				[Serializable]
				internal class StringFunctionWrapperAlt : FSharpFunc<string, string>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public FSharpFunc<string, string> Inner;

					internal StringFunctionWrapperAlt(FSharpFunc<string, string> inner)
					{
						Inner = inner;
					}

					/// <summary>
					/// Final stage of the three-argument curried format call.
					/// </summary>
					public override string Invoke(string arg30)
					{
						return Inner.Invoke(arg30);
					}
				}

				[Serializable]
				internal class CurriedStringFunctionWrapperAlt : FSharpFunc<string, FSharpFunc<string, string>>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public FSharpFunc<string, FSharpFunc<string, string>> Inner;

					internal CurriedStringFunctionWrapperAlt(FSharpFunc<string, FSharpFunc<string, string>> inner)
					{
						Inner = inner;
					}

					/// <summary>
					/// Second stage: applies the middle argument and passes the rest to
					/// StringFunctionWrapperAlt.
					/// </summary>
					public override FSharpFunc<string, string> Invoke(string arg20)
					{
						FSharpFunc<string, string> partial = Inner.Invoke(arg20);
						return new StringFunctionWrapperAlt(partial);
					}
				}

				[Serializable]
				internal class CurriedStringFunctionWrapperTwo : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

					internal CurriedStringFunctionWrapperTwo(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
					{
						Inner = inner;
					}

					/// <summary>
					/// First stage: applies the first argument and returns
					/// CurriedStringFunctionWrapperAlt. A three-argument call therefore passes
					/// through three wrapper levels.
					/// </summary>
					public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
					{
						FSharpFunc<string, FSharpFunc<string, string>> partial = Inner.Invoke(arg10);
						return new CurriedStringFunctionWrapperAlt(partial);
					}
				}

				[Serializable]
				internal class TryFormatObjectNameAlt : FSharpFunc<ManagementBaseObject, FSharpOption<string>>
				{
					internal TryFormatObjectNameAlt()
					{
					}

					/// <summary>
					/// Three-property form of TryFormatObjectName. Its second property name comes
					/// from the same pool entry as the first property read by TryFormatObjectName.
					/// Any missing or null property, or any failure while formatting, gives None
					/// instead of an exception.
					/// </summary>
					public override FSharpOption<string> Invoke(ManagementBaseObject mo)
					{
						FSharpOption<string> result;
						try
						{
							string first = mo.Properties[StringPool.ReadString(89289)].Value.ToString().Trim();
							string second = mo.Properties[StringPool.ReadString(88993)].Value.ToString().Trim();
							string third = mo.Properties[StringPool.ReadString(89300)].Value.ToString().Trim();
							FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(new IdentityStringFunctionAlt(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(StringPool.ReadString(89319)));
							// InvokeFast with two type arguments applies all three strings through
							// CurriedStringFunctionWrapperTwo.
							result = FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string, string>(new CurriedStringFunctionWrapperTwo(format), first, second, third));
						}
						catch (Exception)
						{
							result = null;
						}
						return result;
					}
				}

				[Serializable]
				internal class CollectionEnumeratorFunctionAlt : FSharpFunc<Unit, ManagementObjectCollection.ManagementObjectEnumerator>
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					public ManagementObjectCollection inputSequence;

					internal CollectionEnumeratorFunctionAlt(ManagementObjectCollection collection)
					{
						inputSequence = collection;
					}

					/// <summary>
					/// Gives a fresh enumerator over the collection that
					/// SearchResultSequenceVariant fetched.
					/// </summary>
					public override ManagementObjectCollection.ManagementObjectEnumerator Invoke(Unit unitVar)
					{
						return inputSequence.GetEnumerator();
					}
				}

				[Serializable]
				internal class EnumeratorMoveNextFunctionAlt : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, bool>
				{
					internal EnumeratorMoveNextFunctionAlt()
					{
					}

					public override bool Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
					{
						return enumerator.MoveNext();
					}
				}

				[Serializable]
				internal class EnumeratorCurrentFunctionAlt : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, ManagementBaseObject>
				{
					internal EnumeratorCurrentFunctionAlt()
					{
					}

					public override ManagementBaseObject Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
					{
						return enumerator.Current;
					}
				}
			}
		}
	}
}
