/*
 * Home page that shows a command runner box for each of up to three most recently run projects
 * whose folders still exist. The three most recent are taken before the existence filter, so a
 * missing folder lowers the count instead of bringing in an older entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FolderBrowser.appData;
using FolderBrowser.models;
using System.IO;
using Times.Screen.objects;

namespace Times.Screen
{
    /// <summary>
    /// Interaction logic for HomeScreen.xaml
    /// </summary>
    public partial class HomeScreen : Page
    {
        public HomeScreen()
        {
            InitializeComponent();
            this.Loaded += HomeScreen_Loaded;
        }

        private void HomeScreen_Loaded( object sender , RoutedEventArgs e )
        {
            List<x_recent> rr = new RecentSelections("project").item.recentlist.OrderByDescending(t => t.run).Take(3).ToList();

            this.TaskRunnerContainer.Children.Clear();
            foreach (x_recent p in rr.Where(p => System.IO.Directory.Exists(p.path)))
            {
                var b = new CommandRunnerBox();
                b.project = p.path;
                // Each box is pointed at the project's xtimes\actions subfolder.
                b.actionDirectory = Path.Combine(p.path , "xtimes" ,"actions");
                b.showheader = true;
                this.TaskRunnerContainer.Children.Add(b);
            }
        }
    }
}
