/*
 * Stores a key, an email and a path as text, with plain getters and setters and no checks,
 * defaults or formatting.
 */
namespace EvoAI.Classes.ValueObjects
{
    public class ObjLicense
    {
        private string _key;
        private string _email;
        private string _path;

        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
    }
}
