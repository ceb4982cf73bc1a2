/*
 * Disposable type whose constructor takes an optional logger, level, extra text and
 * compiler-supplied caller name; constructor and Dispose perform no work.
 */
using log4net;
using System;
using System.Runtime.CompilerServices;
using FenroNor.PlantToolLogger;

namespace FenroNor.PlantToolsCommon
{
  public class ExecutionTimeLogger : IDisposable
  {
    private static ILog Log => LogHelper.Log();

    public ExecutionTimeLogger(ILog? logger = null, int logLevel = 0, string additional = "", [CallerMemberName] string methodName = "")
    {
    }

    #region IDisposable Support
    public void Dispose()
    {
    }
    #endregion
  }
}
