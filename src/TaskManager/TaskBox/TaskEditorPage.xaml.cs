/*
 * Edits the texts of one group and, on save, writes them into the group, adds a new group to the
 * project, saves subjects.xml, closes the sidebar and returns to the PM menu.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Global.Data;
using Models.Subjects;

namespace TaskManager.TaskBox
{
    /// <summary>
    /// Interaction logic for TaskEditorPage.xaml
    /// </summary>
    public partial class TaskEditorPage : Page
    {
        private x_group item;

        public TaskEditorPage(x_group item)
        {
            this.item = item;
            InitializeComponent();

            this.txtTitle.Text = item.title;
            this.txtLocation.Text = item.location;
            this.txtAbout.Text = item.about;
        }

        private void btnSave_Click( object sender , RoutedEventArgs e )
        {
            // These setters write into the group's element, so a listed group is already changed
            // in the tree before the save.
            item.title = this.txtTitle.Text;
            item.location = this.txtLocation.Text;
            item.about = this.txtAbout.Text;
            // A new group (id -1) takes the next free id, 1 in an empty project, and joins the
            // project.
            if (item.id == -1)
            {
                var groups = ActiveData.Tasks.grouplist;
                // E.g. ids 2 and 5 give 6; gaps are not reused.
                item.id = groups.Any() ? groups.Max(p => p.id) + 1 : 1;
                ActiveData.Tasks.addgroup(item);
            }
            ActiveData.Save();

            GlobalUI.MainBoard.SidebarEvents.Close();
            GlobalUI.MainBoard.MainWindow.MenuNavigation("PM");
        }
    }
}
