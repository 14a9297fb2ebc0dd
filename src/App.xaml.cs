using System;
using System.Windows;

namespace Times
{
    public class App : Application
    {
        public App()
        {
            this.Startup += StartApplication;
            this.DispatcherUnhandledException += App_DispatcherUnhandledException;
        }

		private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.ToString());
		}

		private void StartApplication(object sender, StartupEventArgs e)
        {
            var mwin = new MainWindow();
            mwin.Show();
        }

		[System.STAThreadAttribute()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
		public static void Main()
		{
			App app = new App();
			app.Run();
		}
	}
}
