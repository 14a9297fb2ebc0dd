/*
 * Shows the short git status of the active project's root folder in a text box. Git runs once,
 * hidden and without the shell, when the control is created, so a later change of
 * ActiveDirectory.RootPath is not reflected.
 */
using System.Diagnostics;
using System.Windows.Controls;
using Global.Data;

namespace ActionBoard.FolderPreview.TempFinder
{
    /// <summary>
    /// Interaction logic for TempPreview.xaml
    /// </summary>
    public partial class TempPreview : UserControl
    {
        public TempPreview()
        {
            // This must run first, because it creates txtStatus, which receives git's output
            // below.
            InitializeComponent();

            // git's own message, such as "not a git repository", is shown the same way.
            var info = new ProcessStartInfo("git", "status --short") { WorkingDirectory = ActiveDirectory.RootPath
                                                                      , UseShellExecute = false
                                                                      , CreateNoWindow = true
                                                                      , RedirectStandardOutput = true
                                                                      , RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                this.txtStatus.Text = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            }
        }
    }
}
