/*
 * Base for background helpers that tracks completion and raises progress and completion events.
 * When the model's window reports InvokeRequired, each event is raised through the window's Invoke
 * so subscribers run on the window's thread; otherwise it is raised directly on the calling
 * thread.
 */
using System;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.ValueObjects;

namespace EvoAI.Classes.Helpers
{
  public class HelperBase
  {
    public Guid id = Guid.NewGuid();

    private bool _complete = false;
    internal Model.Model _model = Model.Model.GetInstance();
    internal object _lock = new object();

    public bool complete { get { return _complete; } }

    internal delegate void ProgressHandler(double progress, string text);
    internal event ProgressHandler OnProgress;

    internal delegate void CompleteHandler();
    internal event CompleteHandler OnComplete;

    public void Execute()
    {

    }

    internal void Progress(double progress, string text)
    {
      if (OnProgress != null)
      {
        if (_model.window.InvokeRequired)
        {
          // The handler delegate and its boxed arguments go to Invoke, so the window's thread runs
          // every subscriber.
          _model.window.Invoke(OnProgress, new object[] { progress, text });
        }
        else
        {
          OnProgress(progress, text);
        }
      }
    }

    internal void Complete()
    {
      // The flag is set before raising, so handlers already see complete as true.
      _complete = true;
      if (OnComplete != null)
      {
        if (_model.window.InvokeRequired)
        {
          _model.window.Invoke(OnComplete, new object[] { });
        }
        else
        {
          OnComplete();
        }
      }
    }

  }
}
