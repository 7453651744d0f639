/*
 * Entry point that, when given the "license" argument, attaches a loader for the wizard library
 * and shows the license registration wizard; any exception is shown in a message box.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_7_3628_12;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        /// <summary>
        /// Runs wizard to set license.
        /// </summary>
        /// <param name="args">"license" argument to run wizard and set the license.</param>
        /// <returns>Returns 1 if no argument was given, otherwise 0.</returns>
        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                if (args.Length < 1)
                {
                    return 1;
                }

                if (args[0] == "license")
                {
                    // Attached before the wizard is used so that a request for any version of the
                    // wizard assembly can be served from the copy beside this executable.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

                    Application.EnableVisualStyles();
                    // This must run before the first window is created, which is why it precedes
                    // the wizard.
                    Application.SetCompatibleTextRenderingDefault(false);

                    RunRegWizard();

                    return 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Reached when the first argument is not "license" or after an exception has been
            // shown.
            return 0;
        }

        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The case-insensitive prefix match ignores version and culture, so a versioned name
            // still loads the single unversioned file.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The escaped code base is turned into a Uri so that LocalPath yields a plain file
                // path to this executable's folder.
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));
            }

            return null;
        }

        /// <summary>
        /// Keeping the wizard call in its own method means the wizard type is only referenced once
        /// this method runs, after the resolve handler is attached.
        /// </summary>
        private static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
