/*
 * Chooses the first page shown in the frame once this page loads. If the user's project file
 * exists, the listing page is shown and passed ImmadiateAction. Otherwise an editor for a new
 * blank project is shown, and the project it accepts is added to that file through x_PM and saved
 * to the same path.
 */
using Global.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Times.Management.phase01
{
    /// <summary>
    /// Interaction logic for Intro.xaml
    /// </summary>
    public partial class Intro : Page
    {
        /// <summary>
        /// Must be set before the page loads, because Intro_Loaded copies it onto the Listing page;
        /// the new-project path does not use it.
        /// </summary>
        public String ImmadiateAction { get; internal set; }

        public Intro()
        {
            InitializeComponent();
            Loaded += Intro_Loaded;
        }

        private void Intro_Loaded( object sender , RoutedEventArgs e )
        {            
            if (System.IO.File.Exists(ActiveDirectory.GetFilePath(FolderPaths.User)))
            {
                var page = new Times.Management.phase01.pages.Listing() { ImmadiateAction = ImmadiateAction };
                this.MainFrame.Navigate(page);
            }
            else
            {
                this.ShowNewProject();
            }
            
        }

        private void ShowNewProject()
        {
            var page = new Times.Management.phase01.pages.Editor(new Times.Management.phase01.xmodel.lib.x_project(true));
            page.onAccept = delegate (Times.Management.phase01.xmodel.lib.x_project item) {

                string path = ActiveDirectory.GetFilePath(FolderPaths.User);

                var el = new Times.Management.phase01.xmodel.lib.x_PM(path);
                el.addproject(item);
                el.Save(path);
                

            };

            this.MainFrame.Navigate(page);
        }
    }
}
