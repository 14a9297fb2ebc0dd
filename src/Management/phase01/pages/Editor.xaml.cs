/*
 * Page that names a project and passes it to the onAccept callback. When the project's id is zero
 * or below, accepting reads a JSON settings file, increments its count and appends a new entry
 * under that count. It writes the file back, then gives the project that id and a folder path
 * built from it. Otherwise the id and path are taken from the text boxes.
 */
using Times.Management.phase01.xmodel.lib;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Times.Management.phase01.pages
{
    /// <summary>
    /// Interaction logic for Editor.xaml
    /// </summary>
    public partial class Editor : Page
    {
        public x_project item { get;private set;}

        /// <summary>
        /// Must be set by the caller before the register button is pressed, since btnRegister_Click
        /// invokes it in both branches.
        /// </summary>
        internal Action<x_project> onAccept;

        public Editor(x_project item)
        {
            this.item = item;

            InitializeComponent();
            Loaded += Editor_Loaded;
        }

        private void Editor_Loaded( object sender , RoutedEventArgs e )
        {
            if (item.id <= 0)
            {
                // A new project's name defaults to the last segment of the active root directory.
                this.txtName.Text = System.IO.Path.GetFileName(Global.Data.ActiveDirectory.RootPath);
            }
        }

        private void btnRegister_Click( object sender, RoutedEventArgs e )
        {
            this.item.name = this.txtName.Text;
            if (item.id <= 0)
            {

                string filePath = @"E:\STORAGE-SPACE\PROJECT-SPACE\settings.json";
                var json = File.ReadAllText(filePath);
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var data = serializer.Deserialize<Times.Management.phase01.model.projfile>(json);

                // Example: a stored count of 4 becomes 5, so the new entry and the project both
                // get id 5, and the project folder is named 5.
                data.count += 1;
                var el = new Times.Management.phase01.model.projitem() { id = data.count
                                                                        ,name = item.name
                                                                        ,create = serializer.Serialize(DateTime.Now)
                                                                        ,owner = "system"
                };
                item.id = el.id;
                item.path = String.Format(@"E:\STORAGE-SPACE\PROJECT-SPACE\{0}", item.id);

                data.projects.Add(el);
                


                File.WriteAllText(filePath, serializer.Serialize(data));
            }
            else {
                item.id = int.Parse(this.txtID.Text);
                item.path = this.txtPath.Text;
            }

            this.onAccept.Invoke(item);
        }
    }
}
