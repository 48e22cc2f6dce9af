using System;
using System.Windows.Forms;
using System.Security.Principal;
using PricipitFX_Installer;

/// <summary>
/// Relaunching through the shell with the "runas" verb is what triggers the elevation prompt, so
/// UseShellExecute must stay true.
/// </summary>
static class ElevationLauncher {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
        // Check if we're running as admin. If not, explain to the user and restart the installer as admin  
        WindowsIdentity identity = WindowsIdentity.GetCurrent();
        WindowsPrincipal pricipal = new WindowsPrincipal(identity);
        bool isAdmin = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
        if (!isAdmin) {
            // CodeBase is the assembly location as a file URI.
            System.Diagnostics.ProcessStartInfo process = new System.Diagnostics.ProcessStartInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            process.UseShellExecute = true;
            process.Verb = "runas";
            try {
                // The unelevated instance always exits after this, whether or not the relaunch
                // starts.
                System.Diagnostics.Process.Start(process);
            } catch (Exception) {
                // Declining the elevation prompt surfaces here as an exception.
                MessageBox.Show("Sorry, this application must be run as Administrator.");
            }

        } else {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
