using System;
using Microsoft.FSharp.Core;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace Alea.Instrumentation
{
    /// <summary>
    /// The module being instrumented, the method in work, and the caller's log callbacks. A
    /// callback left null drops its messages. Debug messages go to the info callback only when
    /// the assembly's or the current method's Debug setting is on.
    /// </summary>
    internal class Context
    {
        internal ModuleDefinition Module;
        internal FSharpOption<MethodDefinition> MethodDefinitionOpt;
        internal Action<string> LogInfoDel;
        internal Action<string> LogErrorDel;
        internal Action<string, SequencePoint> LogErrorPointDel;

        internal Context(ModuleDefinition module, FSharpOption<MethodDefinition> methodDefinitionOpt, Action<string> logInfo, Action<string> logError, Action<string, SequencePoint> logErrorPoint)
        {
            Module = module;
            MethodDefinitionOpt = methodDefinitionOpt;
            LogInfoDel = logInfo;
            LogErrorDel = logError;
            LogErrorPointDel = logErrorPoint;
        }

        internal void LogInfo(string message)
        {
            LogInfoDel?.Invoke(message);
        }

        internal void LogDebug(string message)
        {
            if (Common.Param.Get(Module.Assembly).Debug || (MethodDefinitionOpt != null && Common.MethodParam.Get(MethodDefinitionOpt.Value).Debug))
            {
                LogInfo(message);
            }
        }

        internal void LogError(Exception exn)
        {
            LogError(null, exn);
        }

        /// <summary>
        /// The message names the method in work, if any. With a source location and a point
        /// callback the location goes with it; otherwise the plain error callback gets it.
        /// </summary>
        internal void LogError(FSharpOption<SequencePoint> sequencePointOpt, Exception exn)
        {
            string message = MethodDefinitionOpt != null ? string.Format("{0}: {1}", MethodDefinitionOpt.Value, exn.Message) : exn.Message;
            if (sequencePointOpt != null && LogErrorPointDel != null)
            {
                LogErrorPointDel(message, sequencePointOpt.Value);
            }
            else
            {
                LogErrorDel?.Invoke(message);
            }
        }
    }
}
