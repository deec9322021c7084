/*
 * Typed form of a global array symbol whose element type is T. If Ptr or the indexer runs on the
 * host, it only throws. The reads themselves are built by GlobalArraySymbol's property-get
 * builder.
 */
using static Alea.Builders;
using static Alea.Constructs;

namespace Alea 
{
  [System.Serializable]
  public class 
    GlobalArraySymbol<T> : GlobalArraySymbol
  {
		public GlobalArraySymbol(string name, AddressSpace addressSpace, int length) : base(name, addressSpace, typeof(T), length)
		{
		}

		public deviceptr<T> Ptr
		{ get { throw new System.Exception($"{this}"); } }

		public T this[int idx]
		{ get { throw new System.Exception($"{this}[{idx}]"); } set { throw new System.Exception($"{this}[{idx}] -> {value}"); } }
	}
}
