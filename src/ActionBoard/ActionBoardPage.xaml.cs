using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Global.Data;
using ActionBoard.SubjectBox;
using ActionBoard.ContentBoard;

namespace ActionBoard
{
    /// <summary>
    /// Interaction logic for ActionBoardPage.xaml
    /// </summary>
    public partial class ActionBoardPage : Page
    {
        public ActionBoardPage()
        {
            InitializeComponent();

            this.SubjectFrame.Content = new SupjectPage();
            this.ContentFrame.Content = new ContentPage();
        }

        /// <summary>
        /// Reads the project just set up; the selection of the previous project is dropped.
        /// </summary>
        public void ShowCurrentProjectData()
        {
            ActiveData.Load();
            User.Selections.Group = null;
            User.Selections.Subject = null;
        }

        /// <summary>
        /// Lists the subjects by last run, the longest unrun first.
        /// </summary>
        public void ShowAlarm()
        {
            var lines = ActiveData.Tasks.subjectlist.OrderBy(s => s.lastrun).Select(s => s.title + "  " + s.lastrun.ToString("g")).ToList();
            MessageBox.Show(lines.Any() ? String.Join(Environment.NewLine, lines) : "This project has no subjects.", "Alarms");
        }

        /// <summary>
        /// A subject's title selects it; any other text goes to the menu navigation.
        /// </summary>
        public void HandleCommand(string text)
        {
            var s = ActiveData.Tasks.subjectlist.FirstOrDefault(p => String.Equals(p.title, text, StringComparison.OrdinalIgnoreCase));
            if (s != null)
            {
                SupjectPage.Select(s);
                return;
            }
            GlobalUI.MainBoard.MainWindow.MenuNavigation(text);
        }
    }
}
