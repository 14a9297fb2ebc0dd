/*
 * One row of the project listing, bound to a single x_project. Its buttons open the project's web
 * pages, open its folder through the shell, or export the active task groups and subjects as JSON.
 * The export goes into an api subfolder of the project path. The edit button and load handler do
 * nothing.
 */
using Times.Management.phase01.xmodel.lib;
using Models.Subjects;
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Global.Data;
using Times.api;
using System.IO;

namespace Times.Management.phase01.pages
{
    /// <summary>
    /// Interaction logic for ListingItem.xaml
    /// </summary>
    public partial class ListingItem : UserControl
    {
        x_project itm;
        public ListingItem(x_project itm )
        {
            this.itm = itm;

            
            InitializeComponent();

            this.txtName.Text = itm.name;

            Loaded += ListingItem_Loaded;
        }

        private void ListingItem_Loaded( object sender , RoutedEventArgs e )
        {
            
        }
        
        private void btnLink_Click( object sender , RoutedEventArgs e )
        {
            Process.Start(String.Format("http://pm.example/project/{0}/{1}/", this.itm.id, this.itm.name));
        }
        private void btnEdit_Click( object sender , RoutedEventArgs e )
        {
           
        }
        private void btnOpen_Click( object sender , RoutedEventArgs e )
        {
            // Hands the folder path to the shell, which opens it in the default file browser.
            Process.Start(this.itm.path);
        }

        private void btnExecute_Click( object sender , RoutedEventArgs e )
        {
            var js = new System.Web.Script.Serialization.JavaScriptSerializer();
            // Both lists are sorted by row before conversion, so the JSON arrays follow row order.
            // Each item becomes an api type that adds a physical flag telling whether its folder
            // exists on disk.
            var groups = js.Serialize(
                                      ActiveData.Tasks.grouplist
                                      .OrderBy(y => y.row)
                                      .Select(y => new api.group(y))
                                      .ToList()
                                    );

            var subjects = js.Serialize(
                ActiveData.Tasks.subjectlist
                                      .OrderBy(y => y.row)
                                      .Select(y => new api.subject(y))
                                      .ToList()
            );
            

            // The api folder is created on the first export; later exports overwrite group.json
            // and subject.json in place.
            if (!Directory.Exists(this.itm.path + "\\api"))
            {
                Directory.CreateDirectory(this.itm.path + "\\api");
            }

            File.WriteAllText( this.itm.path + "\\api\\group.json" , groups );
            File.WriteAllText(this.itm.path + "\\api\\subject.json", subjects);
        }

        private void btnLinkToTask_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(String.Format("http://task.example/p/{0}/{1}/", this.itm.id, this.itm.name));
        }
    }
}
