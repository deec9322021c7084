/*
 * Typed form of a global variable symbol whose value type is T. If Ref, Ptr or Value runs on the
 * host, it only throws with a description of the access. Reads of these are built by
 * GlobalVariableSymbol's property-get builder.
 */
using static Alea.Builders;
using static Alea.Constructs;

namespace Alea 
{
  [System.Serializable]
  public class GlobalVariableSymbol<T> : GlobalVariableSymbol
  {
		public GlobalVariableSymbol(string name, AddressSpace addressSpace) : base(name, addressSpace, typeof(T))
		{
		}

		public Microsoft.FSharp.Core.FSharpRef<T> Ref
		{ get { throw new System.Exception($"{this}"); } }

		public deviceptr<T> Ptr
		{ get { throw new System.Exception($"{this}"); } }

		public T Value
	    { get { throw new System.Exception($"{this}"); } set { throw new System.Exception($"{this} -> {value}"); } }
	}
}
