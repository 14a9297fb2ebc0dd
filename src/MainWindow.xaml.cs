/*
 * Hosts the main shell: a frame for pages, a sidebar frame and a command text box. The constructor
 * wires GlobalUI.MainBoard events, so other pages can navigate this frame, open or close the
 * sidebar, toggle minimizing and switch projects. Typed commands, and buttons with a Uid, go
 * through HandleCommand. It tries prefix commands first, then fixed commands, then passes the text
 * to the current page, chosen by its Title. Choosing a project, typed or picked in the folder
 * browser, ends in CommandNavigation, which records it as recent and shows its action board.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

using ActionBoard;
using Global.Data;
using GlobalUI.Data;

using Times.Management.phase01;
using Times.Screen;
using Times.ProjectTree;

namespace Times
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
			
			// Spans the primary screen's width and sits on the bottom of the work area, using the
			// Height set in markup: with a work area 1040 high and Height 200, Top is 840.
			this.Left = SystemParameters.WorkArea.Left;
			this.Width = SystemParameters.MaximizedPrimaryScreenWidth;
			this.Top = SystemParameters.WorkArea.Height - this.Height;

			GlobalUI.MainBoard.SidebarEvents.Close += CloseSideBar;
			GlobalUI.MainBoard.SidebarEvents.Navigate += NavigateSideBar;
			// Hide is a toggle: a minimized window is restored and any other state is minimized,
			// so paired calls hide the window and then bring it back.
			GlobalUI.MainBoard.MainWindow.Hide += () => { 

				if(this.WindowState == WindowState.Minimized) {
					this.WindowState = WindowState.Normal;
					return;
				}
				this.WindowState = WindowState.Minimized;
			};
			GlobalUI.MainBoard.MainWindow.Navigate += (x => MainFrame.Navigate(x));
			GlobalUI.MainBoard.MainWindow.CommandNavigation += CommandNavigation;
			GlobalUI.MainBoard.MainWindow.MenuNavigation += MenuNavigation;
			
			NavigateTo(new HomeScreen());

			this.Loaded += MainWindow_Loaded;

			GlobalUI.MainBoard.CommandLine.Input = txtCommands;
		}

		private void CommandNavigation(GlobalUI.MainBoard.InternalCommands cmd, string path)
		{
			switch(cmd)
			{
				// Records the path under the same "project" recent key that ProjectSwitchMode and
				// "select project <name>" use, then loads the project.
				case GlobalUI.MainBoard.InternalCommands.project:
					var recent = new FolderBrowser.appData.RecentSelections("project");
					recent.update(path);
					showtheme(path);
					break;
			}
		}
		private void MenuNavigation(string txt)
		{
			if (txt.ToUpper() == "PM")
			{
				this.NavigateTo(new pgTreeView());
			}
			else if (txt.ToUpper() == "TASK")
			{
				NavigateTo(new Management.phase01.Intro() { ImmadiateAction = "TASK" });
			}
		}
		private void NavigateTo(System.Windows.Controls.Page page)
		{
			MainFrame.Navigate(page);
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			txtCommands.Focus();
		}

		private void btnFullScreen_Click(object sender, RoutedEventArgs e)
		{
			if (this.WindowStyle == WindowStyle.SingleBorderWindow)
			{
				this.WindowStyle = WindowStyle.None;
				return;
			}

			this.WindowStyle = WindowStyle.SingleBorderWindow;
		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Visibility = Visibility.Hidden;
			Close();

			CloseAndExit();
		}
		/// <summary>
		/// Ends the process with exit code 0 from a worker thread, after btnClose_Click has hidden
		/// and closed the window.
		/// </summary>
		private void CloseAndExit()
		{
			var worker = new BackgroundWorker();
			worker.DoWork += (a, b) => { 
				  System.Environment.Exit(0);
				  System.Windows.Application.Current.Shutdown();
			};
			worker.RunWorkerAsync();
		}

		private void btnShowAlarms_Click(object sender, RoutedEventArgs e)
		{
			// Alarms, the folder, PowerShell and the subject board all need a project root, so
			// these buttons do nothing until one is set.
			if (ActiveDirectory.RootPath == null || ActiveDirectory.RootPath.Length == 0)
			{
				return;
			}

			var actionBoard = new ActionBoardPage();
			actionBoard.ShowAlarm();
		}

		private void btnFolder_Click(object sender, RoutedEventArgs e)
		{
			if(ActiveDirectory.RootPath==null || ActiveDirectory.RootPath.Length==0)
			{
				return;
			}

			Process.Start(ActiveDirectory.ProjectPath);
		}

		private void ProjectNavigate(object sender, RoutedEventArgs e)
		{
			// The button's Uid is run as command text, so the button acts like the same words
			// typed in the command box.
			var uid = (sender as Button).Uid;
			HandleCommand(uid);
		}

		private void PowerShell_Open(object sender, RoutedEventArgs e)
		{
			if(ActiveDirectory.RootPath==null ||  ActiveDirectory.RootPath.Length == 0)
			{
				return;
			}

			// Single quotes are doubled so the path stays inside the single-quoted PowerShell
			// literal given to Set-Location.
			Process.Start("powershell","-NoExit -Command \"Set-Location '" + ActiveDirectory.RootPath.Replace(@"\", @"\\").Replace("'", "''") + "'\"");
		}

		private void ProjectTree_Click(object sender, RoutedEventArgs e)
		{
			MenuNavigation("PM");
		}

		public void CloseSideBar()
		{
			sidebar.Visibility = Visibility.Hidden;
			sidebarFrame.Content = null;
		}
		private void NavigateSideBar(Page pg,string theme)
		{
			// theme is a colour string such as "#CCFF90", converted to a brush for the sidebar
			// border before the page is shown.
			sidebarborder.Background = (SolidColorBrush)new BrushConverter().ConvertFrom(theme);
			sidebarFrame.Navigate(pg);
			sidebar.Visibility = Visibility.Visible;
		}

		private void btnCloseSideBar_Click(object sender, RoutedEventArgs e)
		{
			CloseSideBar();
		}

		private void txtCommands_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Enter) {
				// Only a handled command clears the box; a false result leaves the text for
				// editing.
				if(HandleCommand(txtCommands.Text.Trim())) {
					e.Handled = true;
					txtCommands.Text = "";
				}
			}
		}

		bool HandleCommand(string text)
		{
			// For "install foo", every install.js, install.cmd and install.exe under
			// External-Call\apps\foo in the program folder is started, grouped in that order by
			// type.
			if(text.StartsWith("install ")) {
				string domain = AppDomain.CurrentDomain.BaseDirectory;
				string appName = text.Substring("install ".Length);
				string appDr = Path.Combine(domain, @"External-Call\apps", appName);
				// An app without a folder is not consumed, so its text stays for editing.
				if(!Directory.Exists(appDr)) {
					return false;
				}

				var samples = System.IO.Directory.GetFiles(appDr, "*.js", SearchOption.AllDirectories).Where(q => q.EndsWith("install.js")).ToList();
				var samples2 = System.IO.Directory.GetFiles(appDr, "*.cmd", SearchOption.AllDirectories).Where(q => q.EndsWith("install.cmd")).ToList();
				var samples3 = System.IO.Directory.GetFiles(appDr, "*.exe", SearchOption.AllDirectories).Where(q => q.EndsWith("install.exe")).ToList();

				foreach (var f in samples.Concat(samples2).Concat(samples3)) {
					Process.Start(f);
				}

				return true;
			}
			else if(text.StartsWith("init --")) {
				// For "init --web", each line of External-Call\commands\web-init-package.txt is
				// run as a command, skipping blank lines and lines starting with "--". The lines'
				// own results are ignored, and true is returned whenever the file exists.
				string domain = AppDomain.CurrentDomain.BaseDirectory;
				string appName = text.Substring("init --".Length);
				string ipFile = Path.Combine(domain, @"External-Call\commands", appName + "-init-package.txt");
				if(File.Exists(ipFile)) {
					var dat = File.ReadAllLines(ipFile);
					foreach (var d in dat) {
						if(d.Trim().Length == 0) {
							continue;
						}

						if (d.Trim().StartsWith("--")) {
							continue;
						}

						HandleCommand(d);
					}
					return true;
				}
				return false;
			}
			else if(text.StartsWith("select project") && 
				text.Substring("select project".Length).Trim().Length>0) 
			{
				// Matches the name against recent project paths by file name without extension,
				// ignoring case, so "select project alpha" finds a path ending in Alpha. With no
				// match, the text falls through to the checks below.
				var pname = text.Substring("select project".Length).Trim();
				var recent = new FolderBrowser.appData.RecentSelections("project");
				var pitem = recent.item.recentlist.Where(px => Path.GetFileNameWithoutExtension(px.path).ToLower() == pname.ToLower()).FirstOrDefault();
				if(pitem!=null) {
					GlobalUI.MainBoard.MainWindow.CommandNavigation(GlobalUI.MainBoard.InternalCommands.project, pitem.path);
					return true;
				}  
			}
			switch(text)
			{
				case "home page":
					NavigateTo(new HomeScreen());
					return true;
				case "select project":
					ProjectSwitchMode();
					return true;
				case "current":
					// Returning false keeps the caller from clearing the box, so the page title
					// stays visible in it.
					txtCommands.Text = (MainFrame.Content as Page).Title;
					return false;
				case "help":
					Process.Start(@"html\index.html");
					return true;
			}

			// Anything else goes to the page in MainFrame, found by its Title; pages with other
			// titles leave the command unhandled.
			switch((MainFrame.Content as Page).Title)
			{
				case "ActionBoardPage":
				    (MainFrame.Content as ActionBoardPage).HandleCommand(text);
					return true;
				case "FolderBrowser":
					(MainFrame.Content as FolderBrowser.FolderBrowser).HandleCommand(text);
					return true;
				case "FolderPreviewPage":
					(MainFrame.Content as ActionBoard.FolderPreview.FolderPreviewPage).HandleCommand(text);
					return true;
			}
			return false;
		}

		private void ProjectSwitchMode()
		{
			var browser = new FolderBrowser.FolderBrowser("project");
			browser.TextMarker = "xTimes";
			MainFrame.Navigate(browser);

			// An accepted folder goes through the shared CommandNavigation event, which reaches
			// CommandNavigation here through the constructor's subscription.
			browser.OnAccept += (x) => {
				GlobalUI.MainBoard.MainWindow.CommandNavigation(GlobalUI.MainBoard.InternalCommands.project, x);
			};
		}

		
		private void showtheme(string p)
		{
			// Shows the path in the title with each backslash turned into " / ", then sets up the
			// project folder before the action board loads its data.
			this.Title = p.Replace(@"\", " / ");

			new Global.Data.Paths.Checking.DirectoryChecking().SetupDirectory(p);
			
			var actionBoard = new ActionBoardPage();
			actionBoard.ShowCurrentProjectData();

			MainFrame.Navigate(actionBoard);
			MainFrame.NavigationService.RemoveBackEntry();
		}

		private void btnChangeSubject_Click(object sender, RoutedEventArgs e)
		{
			if (ActiveDirectory.RootPath == null || ActiveDirectory.RootPath.Length == 0)
			{
				return;
			}

			var actionBoard = new ActionBoardPage();
			MainFrame.Navigate(actionBoard);
			MainFrame.NavigationService.RemoveBackEntry();
		}
		private void btnProjectNote_Click(object sender, RoutedEventArgs e)
		{
			if(ActiveDirectory.RootPath!=null)
			{
				if(ActiveDirectory.RootPath.Length>0)
				{
					
				}
			}
		}

		private void btnHomeScreen_Click(object sender, RoutedEventArgs e)
		{
			NavigateTo(new HomeScreen());
		}

		private void btntest_Click(object sender, RoutedEventArgs e)
		{
		}

		private void btnGit_Click(object sender, RoutedEventArgs e)
		{
			new Window() { Content = new ActionBoard.FolderPreview.TempFinder.TempPreview() }.Show();
		}
	}
}
