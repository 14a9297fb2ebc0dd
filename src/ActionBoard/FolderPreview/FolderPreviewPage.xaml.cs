/*
 * Lists the names of the entries directly inside one folder and opens an entry in the shell on
 * double-click or by command. The constructor reads the folder at once and throws if it is
 * missing, which is why ContentPage checks Directory.Exists before navigating here.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;

namespace ActionBoard.FolderPreview
{
    /// <summary>
    /// Interaction logic for FolderPreviewPage.xaml
    /// </summary>
    public partial class FolderPreviewPage : Page
    {
        private string folder;

        public FolderPreviewPage(string folder)
        {
            this.folder = folder;
            InitializeComponent();

            this.txtFolder.Text = folder;
            foreach (var entry in Directory.GetFileSystemEntries(folder))
            {
                this.lstEntries.Items.Add(Path.GetFileName(entry));
            }
        }

        private void lstEntries_MouseDoubleClick( object sender , MouseButtonEventArgs e )
        {
            if (this.lstEntries.SelectedItem != null)
            {
                HandleCommand((string)this.lstEntries.SelectedItem);
            }
        }

        /// <summary>
        /// Opens the file or folder of that name in the shell.
        /// </summary>
        public void HandleCommand(string name)
        {
            // Only names are listed, so the folder is joined back on; a rooted name is kept whole
            // by Path.Combine.
            var path = Path.Combine(folder, name);
            if (File.Exists(path) || Directory.Exists(path))
            {
                Process.Start(path);
            }
        }
    }
}
