/*
 * Draws the project's groups side by side on a canvas, each as a GroupElement, with a "+" button
 * after them for adding a group. Web mode minimizes the main window, writes groups and subjects as
 * JSON into the html folder, starts a local listener on port 1750 and opens it in the browser. A
 * pick there selects the subject and opens its ContentPage, while an abort goes back.
 */
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using Global.Data;
using Models.Subjects;
using System.IO;
using System.Web.Script.Serialization;
using Times.api;

namespace Times.ProjectTree
{
    public partial class pgTreeView : Page
    {
        public pgTreeView()
        {
            InitializeComponent();

            this.Loaded += PgTreeView_Loaded;
        }

        private void PgTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps repeated Loaded events, such as after GoBack, from duplicating groups.
            elc.Children.Clear();
            // Each group column is 330 wide, so the third group sits at 660 and the "+" button
            // follows the last one.
            int leftmover = 0;
            foreach (var tx in ActiveData.Tasks.grouplist.OrderBy(y=>y.row).ToList()) 
            {
                var element = new elements.GroupElement(tx);
                Canvas.SetLeft(element,leftmover);
                elc.Children.Add(element);
                leftmover += 330;
            }

            var nb = new Button() { Content = "+" };
            Canvas.SetLeft(nb, leftmover);
            nb.Click += NewGroup_Click;
            elc.Children.Add(nb);

            CheckPMDisplay();
        }

        private void StartWeb()
        {
            mainwebNavigate();
            var hl = new ProtocolListener.HtmlListener();
            // Each listener callback calls Hide once more, which as a toggle restores the window
            // that Button_Click minimized.
            hl.OnSelectItem += (groupId,subjectId) => { 
                // select subject

                GlobalUI.MainBoard.MainWindow.Hide?.Invoke();

                // Ids arrive from the listener as strings; int.Parse throws on non-numbers and
                // First throws on unknown ids.
                Global.Data.User.Selections.Group = ActiveData.Tasks.grouplist.Where(p=>p.id==int.Parse(groupId)).First(); 
                Global.Data.User.Selections.Subject = ActiveData.Tasks.subjectlist.Where(p=>p.id==int.Parse(subjectId)).First();

                var page = new ActionBoard.ContentBoard.ContentPage();
                NavigationService.Navigate(page);
                GlobalUI.Data.Subjects.OnChange();
            };

            hl.OnAbort += () => {
                NavigationService.GoBack();
                GlobalUI.MainBoard.MainWindow.Hide?.Invoke();
            };
            hl.setup(new string[] { "http://localhost:1750/" });
            hl.starting();
            // starting() is listening when it returns, so the browser's first request is answered.
            System.Diagnostics.Process.Start("http://localhost:1750/");
        }

        private void mainwebNavigate()
        {
            // Groups and subjects go out ordered by row, wrapped in the api types group and
            // subject.
            var jsonData =  new JavaScriptSerializer().Serialize(
                ActiveData.Tasks.grouplist.OrderBy(y=>y.row).Select(y => new group(y)).ToList()
            );
            var jsonData2 = new JavaScriptSerializer().Serialize(
                ActiveData.Tasks.subjectlist.OrderBy(y => y.row).Select(y => new subject(y)).ToList()
            );
            // The listener serves html\ from the program folder.
            string domain = System.AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(domain, @"html\api\group.json"), jsonData);
            File.WriteAllText(Path.Combine(domain, @"html\api\subject.json"), jsonData2);
        }

        private void NewGroup_Click(object sender, RoutedEventArgs e)
        {
            // An id of -1 marks a group not yet stored; its row goes after the last one, so rows 1
            // and 4 give 5, and an empty list gives 1.
            var group = new x_group(true) { id = -1 };
            var lgroup = ActiveData.Tasks.grouplist;
            group.row = (lgroup.Any() ? lgroup.Max(p => p.row) + 1 : 1);
            var page = new TaskManager.TaskBox.TaskEditorPage(group);
            GlobalUI.MainBoard.SidebarEvents.Navigate(page,"#CCFF90");
            return;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
		{
            GlobalUI.MainBoard.MainWindow.Hide?.Invoke();
            StartWeb();
		}

        private void btnSupport_Click(object sender, RoutedEventArgs e)
        {
            // The project folder is created on first use and the button is relabelled, matching
            // what CheckPMDisplay shows when the folder already exists.
            if(!Directory.Exists(Global.Data.ActiveDirectory.GetFolder(FolderPaths.Project)))
            {
                Directory.CreateDirectory(Global.Data.ActiveDirectory.GetFolder(FolderPaths.Project));
                btnSupport.Content = "Project Page";
            }
            OpenWizard();
        }

        private void OpenWizard()
        {
            NavigationService.Navigate(
                new Management.phase01.Intro()
            );
        }

        private void CheckPMDisplay()
        {
            if (Directory.Exists(Global.Data.ActiveDirectory.GetFolder(FolderPaths.Project))) { 
                btnSupport.Content = "Project Page";
            }
        }
    }
}
