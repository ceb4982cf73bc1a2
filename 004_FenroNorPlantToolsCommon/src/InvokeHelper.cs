/*
 * Queues delegates to run asynchronously on a single UI thread through a hidden Control owned by
 * the lazily created singleton. The control and its handle are created on the first PostMessage
 * call, so the thread making that call owns them. Every later delegate runs on that thread, which
 * needs a running message loop. BeginInvoke returns at once; exceptions raised while queuing are
 * logged and swallowed, but exceptions thrown inside the delegate are not caught here.
 */
namespace FenroNor.PlantToolsCommon
{
    using System;
    using System.Windows.Forms;
    using log4net;
    using FenroNor.PlantToolLogger;

    public class InvokeHelper
    {
        public delegate void VoidNoArgMethodDelegate();

        public delegate bool BoolNoArgMethodDelegate();

        private Control _control;

        private static InvokeHelper _instance;
        private static ILog Log => LogHelper.Log();

        public static InvokeHelper Instance { get { return _instance ?? (_instance = new InvokeHelper()); } }

        public void PostMessage(System.Delegate method)
        {
            try
            {
                this.Initialize();
                this._control.BeginInvoke(method);
            }
            catch (Exception ex)
            {
                Log.Error("[PostMessage] - caught ex", ex);
            }
        }

        public void PostMessage(System.Delegate method, params object[] args)
        {
            try
            {
                this.Initialize();
                this._control.BeginInvoke(method, args);
            }
            catch (Exception ex)
            {
                Log.Error("[PostMessage(args)] - caught ex", ex);
            }
        }

        private void Initialize()
        {
            if (this._control == null)
            {
                this._control = new Control();
                if (!this._control.IsHandleCreated)
                {
                    this._control.CreateControl();
                }
            }
        }
    }
}
