/*
 * Carries a new LinkMode state and an optional error to event handlers. The constructor sets
 * nothing, so code in the same assembly fills the internal fields after construction. createdAt
 * and changedAt have no public property.
 */
using Alea;
using System;

namespace Licensing
{
  #region Class Definitions

  class StateChangeEventArgs : EventArgs
  {
    #region Constructors

    internal StateChangeEventArgs()
    {
    }

    #endregion

    #region Public Properties

    public LinkMode NewState
    {
      get
      {
        return this.newState;
      }
    }

    public Exception Error
    {
      get
      {
        return this.error;
      }
    }
    #endregion

    #region Internal Fields

    internal Exception error;

    internal LinkMode newState;

    internal DateTime createdAt;

    internal DateTime changedAt;
    #endregion
  }
  #endregion
}
