/*
 * Pairs an id with a display label. The constructor sets both, and both can be changed later with
 * no checks.
 */
namespace EvoAI.Classes.ValueObjects
{
    public class ObjOptimisationType
    {
        private string _label;
        private string _id;
        public string label
        {
            get { return _label; }
            set { _label = value; }
        }
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public ObjOptimisationType(string id, string label) {
            this.id = id;
            this.label = label;
        }
    }
}
