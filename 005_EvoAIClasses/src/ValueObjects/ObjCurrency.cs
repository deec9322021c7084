/*
 * Mutable pair of a currency code and a rate, each a plain property over its backing field.
 */
namespace EvoAI.Classes.ValueObjects
{
    public class ObjCurrency
    {
        private string _code;
        private double _rate;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public double rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public ObjCurrency() { }

    }
}
