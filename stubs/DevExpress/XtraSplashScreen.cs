// Stand-in for DevExpress WinForms (DevExpress.XtraSplashScreen): the wait form manager, showing a
// small topmost form with a caption and a description.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual, CenterScreen }

    /// <summary>Shows and hides one wait form; the description can be changed while it shows.</summary>
    public class SplashScreenManager : IDisposable
    {
        private Form _form;
        private Label _description;

        /// <summary>The manager whose wait form is showing, if any.</summary>
        public static SplashScreenManager Default { get; private set; }

        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }
        public bool IsSplashFormVisible { get { return _form != null && _form.Visible; } }

        public static void ShowWaitForm()
        {
            if (Default == null) Default = new SplashScreenManager();
            Default.ShowWaitFormCore(null);
        }

        public static void CloseWaitForm()
        {
            Default?.CloseWaitFormCore();
        }

        public void ShowWaitForm(Form owner) { Default = this; ShowWaitFormCore(owner); }
        public void CloseWaitForm(Form owner) { CloseWaitFormCore(); }

        public void SetWaitFormDescription(string description)
        {
            if (_description == null) return;
            if (_description.InvokeRequired) _description.BeginInvoke((Action)(() => _description.Text = description));
            else _description.Text = description;
        }

        private void ShowWaitFormCore(Form owner)
        {
            if (IsSplashFormVisible) return;
            _description = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Loading..." };
            _form = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                Text = "Please wait",
                ClientSize = new Size(260, 70),
                StartPosition = SplashFormStartPosition == SplashFormStartPosition.Manual ? FormStartPosition.Manual : owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen
            };
            if (SplashFormStartPosition == SplashFormStartPosition.Manual)
            {
                // The location is the centre of the wait form.
                _form.Location = new Point(SplashFormLocation.X - _form.Width / 2, SplashFormLocation.Y - _form.Height / 2);
            }
            _form.Controls.Add(_description);
            // The form is shown on the calling thread, unlike DevExpress, which runs the wait form
            // on a thread of its own, so here it does not repaint while that thread is busy.
            _form.Show(owner);
        }

        private void CloseWaitFormCore()
        {
            _form?.Close();
            _form?.Dispose();
            _form = null;
            _description = null;
            if (Default == this) Default = null;
        }

        public void Dispose() { CloseWaitFormCore(); }
    }
}
