using System.Windows.Forms;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Asks for the user name and password of a project; SignIn.Do shows it and reads User and
    /// Password after OK.
    /// </summary>
    public class SignInForm : Form
    {
        private readonly TextBox _txbUser = new TextBox { Width = 200 };
        private readonly TextBox _txbPassword = new TextBox { Width = 200, UseSystemPasswordChar = true };

        public SignInForm(string projectName, string user, string password)
        {
            Text = projectName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            // GrowAndShrink fits the form to its layout, and the user cannot resize it.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            _txbUser.Text = user;
            _txbPassword.Text = password;

            // A button with a DialogResult closes the modal form with that result, so no click
            // handler is needed.
            Button btnOk = new Button { Text = PlantToolsResources.OKBtn, DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = PlantToolsResources.CancelBtn, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            // RightToLeft flow puts the first added control rightmost, so Cancel sits at the right
            // edge with OK to its left.
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });

            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.Add(new Label { Text = PlantToolsResources.User, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(_txbUser, 1, 0);
            layout.Controls.Add(new Label { Text = PlantToolsResources.Password, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(_txbPassword, 1, 1);
            layout.Controls.Add(buttons, 0, 2);
            // The button row spans both columns so it sits under the labels and text boxes.
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);

            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string User
        {
            get { return _txbUser.Text; }
        }

        public string Password
        {
            get { return _txbPassword.Text; }
        }
    }
}
