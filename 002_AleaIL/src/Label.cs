/*
 * Pairs a byte position in the method body with a display name, and derives the standard label
 * name for a position.
 */
namespace Alea.IL
{
    /// <summary>
    /// Represent a jump label.
    /// </summary>
    public class Label
    {
        public virtual int Position { get; private set; }

        public string Name { get; private set; }

        public Label(int position, string name)
        {
            Position = position;
            Name = name;
        }

        /// <exception cref="System.ArgumentException">Position must be greater or equal zero.</exception>
        public static string L_(int position)
        {
            if (position < 0)
                throw new System.ArgumentException("Position must be zero or greater when computing label name.");
            // D4 pads to at least four digits, so position 42 gives L_0042 and position 12345
            // gives L_12345.
            return string.Format("L_{0:D4}", position);
        }

        public override string ToString()
        {
            // A label with a null or empty name prints as a placeholder instead of an empty
            // string.
            if (string.IsNullOrEmpty(Name))
                return "(Unknown)";
            return Name;
        }
    }
}
