/*
 * Shows a modal sign-in dialog prefilled with the given user and password, centered on screen when
 * it has no parent or owner, and copies the entered values back only on OK.
 */
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public class SignIn
    {
        public bool Do(string projectName, ref string user, ref string password)
        {
            SignInForm frm = new SignInForm(projectName, user, password);
            if (frm.Parent == null || frm.Owner == null)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                user = frm.User;
                password = frm.Password;
                return true;
            }
            return false;
        }
    }
}
