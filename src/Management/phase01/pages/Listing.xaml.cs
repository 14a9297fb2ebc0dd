/*
 * Page that lists every project in the user's project file as a ListingItem row, rebuilt from disk
 * each time the page loads. When ImmadiateAction equals "TASK" and at least one project exists, it
 * also opens the task web page for the first project in document order.
 */
using Times.Management.phase01.xmodel.lib;
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Global.Data;

namespace Times.Management.phase01.pages
{
    /// <summary>
    /// Interaction logic for Listing.xaml
    /// </summary>
    public partial class Listing : Page
    {
        public x_PM Contents { get; private set; }
        public String ImmadiateAction { get; internal set; }

        public Listing()
        {
            InitializeComponent();
            Loaded += Listing_Loaded;
        }

        private void Listing_Loaded( object sender , RoutedEventArgs e )
        {
            // Clearing first stops repeated Loaded events, such as navigating back to this page,
            // from duplicating rows.
            this.Container.Children.Clear();
            string path = ActiveDirectory.GetFilePath(FolderPaths.User);
            Contents = new x_PM(path);
            
                foreach (x_project p in Contents.projectlist.ToList())
                {
                    var item = new ListingItem(p);
                    this.Container.Children.Add(item);
                }

                /* requestion for immadiat action */ 
                if (this.Contents.projectlist.Any() && ImmadiateAction == "TASK"){
                    Process.Start(String.Format("http://task.example/p/{0}/{1}/",this.Contents.projectlist.First().id,this.Contents.projectlist.First().name));
                }
        }

        
    }
}
