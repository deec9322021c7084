/*
 * Holds one parameter set to test, with its result, profit and status flags.
 */
using EvoAI.Classes.Contants;
using System.Collections.Generic;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjMT4OptimisationTask
    {
        public int id;
        public List<ObjParameter> parameters;
        public bool done;
        public ObjMT4Result result;
        public double profit;
        public string status = "";
        public bool good = true;

        /// <summary>
        /// Replaces the list with a deep copy made through Clone, so later edits to the source list
        /// or to its entries do not reach this task.
        /// </summary>
        public void SetParameters(List<ObjParameter> settings)
        {
            parameters = new List<ObjParameter>();
            for(int i = 0; i < settings.Count;i++)
            {
                parameters.Add(settings[i].Clone());
            }
        }
    }
}
