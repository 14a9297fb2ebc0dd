using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Global.Data;
using ActionBoard.FolderPreview;

namespace ActionBoard.ContentBoard
{
    /// <summary>
    /// Interaction logic for ContentPage.xaml
    /// </summary>
    public partial class ContentPage : Page
    {
        public ContentPage()
        {
            InitializeComponent();

            // Only a page on screen follows the selection, so pages left behind stop saving it.
            Loaded += (s, e) => { GlobalUI.Data.Subjects.Change += ShowSelection; ShowSelection(); };
            Unloaded += (s, e) => GlobalUI.Data.Subjects.Change -= ShowSelection;
        }

        private void ShowSelection()
        {
            var g = User.Selections.Group;
            var s = User.Selections.Subject;
            this.txtGroup.Text = g?.title;
            this.txtTitle.Text = s?.title;
            this.txtAbout.Text = s?.about;
            this.txtLastRun.Text = s == null ? null : "Last run: " + s.lastrun.ToString("g");
            if (s != null)
            {
                // The last run shown is the one before this showing.
                s.lastrun = DateTime.Now;
                ActiveData.Save();
            }
        }

        private void btnFolder_Click( object sender , RoutedEventArgs e )
        {
            var s = User.Selections.Subject;
            if (s == null)
            {
                return;
            }
            var path = Times.api.subject.getpath(s);
            if (Directory.Exists(path))
            {
                GlobalUI.MainBoard.MainWindow.Navigate(new FolderPreviewPage(path));
            }
        }
    }
}
