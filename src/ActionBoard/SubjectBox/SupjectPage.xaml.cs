/*
 * Shows one button per subject, ordered by row and labelled with its group's title and its own,
 * and turns a click into the shared selection. Select is static so ActionBoardPage can select by
 * title without this page; it writes User.Selections and then raises Subjects.Change, which
 * ContentPage follows.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Global.Data;
using Models.Subjects;

namespace ActionBoard.SubjectBox
{
    /// <summary>
    /// Interaction logic for SupjectPage.xaml
    /// </summary>
    public partial class SupjectPage : Page
    {
        public SupjectPage()
        {
            InitializeComponent();
            Loaded += SupjectPage_Loaded;
        }

        private void SupjectPage_Loaded( object sender , RoutedEventArgs e )
        {
            // Loaded can fire each time the page is shown, so old buttons go first.
            this.container.Children.Clear();
            foreach (var s in ActiveData.Tasks.subjectlist.OrderBy(p => p.row).ToList())
            {
                var g = ActiveData.Tasks.grouplist.FirstOrDefault(p => p.id == s.group);
                var b = new Button() { Content = g?.title + " / " + s.title, HorizontalContentAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 2, 0, 2) };
                b.Click += (x, y) => Select(s);
                this.container.Children.Add(b);
            }
        }

        /// <summary>
        /// Makes the subject and its group the selection and tells the pages.
        /// </summary>
        public static void Select(x_subject s)
        {
            User.Selections.Subject = s;
            User.Selections.Group = ActiveData.Tasks.grouplist.FirstOrDefault(p => p.id == s.group);
            // Raised last, so handlers read the new selection.
            GlobalUI.Data.Subjects.OnChange();
        }
    }
}
