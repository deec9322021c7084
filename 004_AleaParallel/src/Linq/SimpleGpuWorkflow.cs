/*
 * A workflow whose Run just invokes the settable _Run delegate with the given session.
 */
using System;
using System.Threading.Tasks;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public class SimpleGpuWorkflow<T> : IGpuWorkflow<T>
    {
        public Func<Session, T> _Run { get; set; }

        public T Run(Session session)
        {
            return _Run(session);
        }
    }
}
