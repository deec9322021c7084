namespace Alea.IL.PDB
{
    /// <summary>
    /// A named local variable of a scope; Id is its index among the method's locals.
    /// </summary>
    public class SourceSlot
    {
        public string Name { get; private set; }
        public int Id { get; private set; }

        internal SourceSlot(string name, int id)
        {
            Name = name;
            Id = id;
        }
    }
}
