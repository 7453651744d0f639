// Stand-in for the vendor's registration wizard, which can't be had here. It only lets the program
// run: it shows a License window and, like a license server that can't be reached, accepts no license.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_7_3628_12
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            var form = new Form { Text = "License" };
            var license = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) => MessageBox.Show("The license was not accepted: the license server can't be reached.");
            form.Controls.Add(license);
            form.Controls.Add(ok);
            Application.Run(form);
        }
    }
}
