/*
 * Shows one group's title and one subjectElement for each of its subjects. It highlights the group
 * the user selected and hides the folder icon when the group has no folder under the project root.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Models.Subjects;

namespace Times.ProjectTree.elements
{
    public partial class GroupElement : UserControl
    {
        private x_group item;

        public List<x_subject> Subjects
        {
            get
            {
                // Recomputed from the shared subject list on each read: subjects whose group
                // matches this id, ordered by row.
                return Global.Data.ActiveData.Tasks.subjectlist.Where(p1 => p1.group == item.id).OrderBy(p => p.row).ToList();
            }
        }

		public string GroupDirectory
		{
			// The group's folder is named by its title, directly under the project root.
			get { return System.IO.Path.Combine(Global.Data.ActiveDirectory.RootPath, item.title); }
		}

        public GroupElement(x_group item)
        {
            this.item = item;

            InitializeComponent();

            this.Loaded += GroupElement_Loaded;
        }

        private void GroupElement_Loaded(object sender, RoutedEventArgs e)
        {
            this.groupName.Text = item.title;
			// With no selected group, nothing is highlighted.
			if(Global.Data.User.Selections.Group!=null)
			{
				if (Global.Data.User.Selections.Group.id == item.id)
				{
					this.Background = System.Windows.Media.Brushes.LightYellow;
				}
			}
			
			if(!System.IO.Directory.Exists(GroupDirectory))
			{
				this.txtFolderIcon.Visibility = Visibility.Hidden;
			}
			// Clearing first keeps repeated Loaded events from duplicating subjects.
			container.Children.Clear();
			foreach(var s in Subjects) 
            {
                var se = new subjectElement(s);
                container.Children.Add(se);
            }
        }
    }
}
