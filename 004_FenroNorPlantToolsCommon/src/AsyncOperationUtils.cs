/*
 * Creates an AsyncOperation that posts its callbacks through the calling thread's synchronization
 * context, making sure such a context exists first.
 */
using System.ComponentModel;
using System.Threading;

using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.PlantToolsCommon
{
    public static class AsyncOperationUtils
    {
        private static ILog Log => LogHelper.Log();
        public static AsyncOperation CreateOperation(object userSuppliedState)
        {
            System.Windows.Forms.Form dummyForm = null;
            try
            {
                if (SynchronizationContext.Current == null)
                {
                    Log.Warn("[CreateOperation] - current synch context is null");
                    // Constructing a WinForms control installs a
                    // WindowsFormsSynchronizationContext on this thread, which CreateOperation
                    // then captures; the form serves only that purpose and is disposed afterwards.
                    dummyForm = new System.Windows.Forms.Form();
                }

                return AsyncOperationManager.CreateOperation(userSuppliedState);
            }
            finally
            {
                dummyForm?.Dispose();
            }
        }
    }
}
