/*
 * Shows one subject's title; clicking it selects the subject and its group for the user, opens a
 * ContentPage in the hosting frame and raises the subject change.
 */
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using Global.Data;
using ActionBoard;
using Models.Subjects;

using ActionBoard.ContentBoard;

namespace Times.ProjectTree.elements
{
    public partial class subjectElement : UserControl
    {
        private x_subject item;

        public subjectElement(x_subject item)
        {
            this.item = item;
            InitializeComponent();

            maintext.Text = item.title;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // First throws when no group has this subject's group id.
            User.Selections.Group = ActiveData.Tasks.grouplist.Where(p=>p.id==item.group).First();
            User.Selections.Subject = item;

            var page = new ContentPage();
            var nava = NavigationService.GetNavigationService(this);
            nava.Navigate(page);
            GlobalUI.Data.Subjects.OnChange();
        }
    }
}
