/*
 * Edits the four stored connection values. The constructor builds one label and text box per key,
 * each prefilled with what RegistrySettings holds, and Save writes each box back under the key at
 * the same index. strRegKeys, txtSettings and the captions must keep the same length and order,
 * since the loops pair them by index.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;

namespace DataAccess.UIL
{
    /// <summary>
    /// Connection settings form: saves server, database, user and password under the names that
    /// BLDataAccess.GetRegistry reads.
    /// </summary>
    public class frmDataAccess : Form
    {
        private string[] strRegKeys = { "DBServer", "DBName", "DBUser", "DBPassword" };
        /// <summary>
        /// Sized to match strRegKeys. The fixed index 3 below is the password box.
        /// </summary>
        private TextBox[] txtSettings = new TextBox[4];

        public frmDataAccess()
        {
            string[] strCaptions = { "Server", "Database", "User", "Password" };
            Text = "Connection Settings";
            ClientSize = new System.Drawing.Size(320, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;

            for (int i = 0; i < strRegKeys.Length; i++)
            {
                Controls.Add(new Label { Text = strCaptions[i], Left = 12, Top = 15 + i * 30, Width = 80 });
                txtSettings[i] = new TextBox { Left = 100, Top = 12 + i * 30, Width = 200 };
                txtSettings[i].Text = RegistrySettings.GetRegistry(strRegKeys[i]);
                Controls.Add(txtSettings[i]);
            }
            txtSettings[3].UseSystemPasswordChar = true;

            Button btnSave = new Button { Text = "Save", Left = 225, Top = 135 };
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            AcceptButton = btnSave;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < strRegKeys.Length; i++)
            {
                // The new values reach BLDataAccess only when its GetRegistry is called again.
                RegistrySettings.SaveRegistry(strRegKeys[i], txtSettings[i].Text);
            }
            MessageBox.Show(RegistrySettings.ValidationMessage);
        }
    }
}
