using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FolderBrowser.appData;

namespace FolderBrowser
{
    /// <summary>
    /// Interaction logic for FolderBrowser.xaml
    /// </summary>
    public partial class FolderBrowser : Page
    {
        private string name;
        // Null while the drives are listed.
        private string folder;

        public String TextMarker { get; set; }
        public event Action<string> OnAccept;

        public FolderBrowser(string name)
        {
            this.name = name;
            InitializeComponent();
            Loaded += FolderBrowser_Loaded;
        }

        private void FolderBrowser_Loaded(object sender, RoutedEventArgs e)
        {
            lstRecent.Items.Clear();
            foreach (var r in new RecentSelections(name).item.recentlist.OrderByDescending(p => p.run))
            {
                lstRecent.Items.Add(Entry(r.path));
            }
            Browse(folder);
        }

        private ListBoxItem Entry(string path)
        {
            // A folder holding a subfolder named TextMarker shows that name behind its path.
            bool marked = TextMarker != null && Directory.Exists(Path.Combine(path, TextMarker));
            return new ListBoxItem() { Content = marked ? path + "  [" + TextMarker + "]" : path, Tag = path };
        }

        private void Browse(string path)
        {
            folder = path;
            txtFolder.Text = path;
            lstFolders.Items.Clear();
            try
            {
                foreach (var d in path == null ? Directory.GetLogicalDrives() : Directory.GetDirectories(path))
                {
                    lstFolders.Items.Add(Entry(d));
                }
            }
            catch (UnauthorizedAccessException) { }
        }

        private void Entry_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            var entry = (sender as ListBox).SelectedItem as ListBoxItem;
            if (entry != null)
            {
                Browse((string)entry.Tag);
            }
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            if (folder != null)
            {
                OnAccept?.Invoke(folder);
            }
        }

        /// <summary>
        /// ".." goes to the parent; a folder path, or the name of a subfolder, is browsed into.
        /// </summary>
        public void HandleCommand(string text)
        {
            if (text == "..")
            {
                Browse(folder == null ? null : Directory.GetParent(folder)?.FullName);
                return;
            }
            // Combine keeps a full path as it is and puts a name under the folder being browsed.
            var path = folder == null ? text : Path.Combine(folder, text);
            if (Directory.Exists(path))
            {
                Browse(Path.GetFullPath(path));
            }
        }
    }
}
