/*
 * Shared state for a run of optimisation tasks: a status text, the task list, a position that
 * starts at -1 (before the first task) and an object for callers to lock on.
 */
using System.Collections.Generic;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjMT4OptimisationJob
    {
        public string status = "";
        public List<ObjMT4OptimisationTask> tasks = new List<ObjMT4OptimisationTask>();
        public int pos = -1;
        public object objLock = new object();
    }
}
