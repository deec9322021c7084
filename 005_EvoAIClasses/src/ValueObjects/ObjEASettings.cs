/*
 * Wraps a parameter list in one object so it serialises as a single JSON document.
 */
using System.Collections.Generic;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjEASettings
    {
        private List<ObjParameter> _settings;

        public List<ObjParameter> settings
        {
            get { return _settings; }
            set { _settings = value; }
        }
    }
}
