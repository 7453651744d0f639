/*
 * Runs the Program assembly's entry point through reflection and checks its exit codes: 1 with no
 * arguments, 0 for "other", and 0 for "license" once a window titled License opens.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProgramTests
{
    static int Main(params string[] args) =>
        (int)Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { args });

    [Fact]
    public void NoArgumentReturnsOneAndAnotherReturnsZero()
    {
        Assert.Equal(1, Main());
        Assert.Equal(0, Main("other"));
    }

    [Fact]
    public void LicenseOpensTheWizardAndReturnsZero()
    {
        string title = null;
        // Closing the first open form on Idle ends the message loop, so Main can return.
        Application.Idle += (sender, e) =>
        {
            if (title == null && Application.OpenForms.Count > 0)
            {
                title = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            }
        };

        Assert.Equal(0, Main("license"));
        Assert.Equal("License", title);
        Assert.Equal("ITHit.WebDAV.Server.Wizard", Assembly.Load("ITHit.WebDAV.Server.Wizard5_7_3628_12").GetName().Name);
    }
}
