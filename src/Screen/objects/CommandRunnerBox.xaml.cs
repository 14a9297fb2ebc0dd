/*
 * Shows an optional header and one button per file in an action folder; a click starts that file
 * through the shell with the project as working folder. project, actionDirectory and showheader
 * are read only on Loaded, so they must be set before the control loads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Times.Screen.objects
{
    /// <summary>
    /// Interaction logic for CommandRunnerBox.xaml
    /// </summary>
    public partial class CommandRunnerBox : UserControl
    {
        public String project { get; set; }
        public String actionDirectory { get; set; }
        public bool showheader { get; set; }

        public CommandRunnerBox()
        {
            InitializeComponent();
            Loaded += CommandRunnerBox_Loaded;
        }

        private void CommandRunnerBox_Loaded( object sender , RoutedEventArgs e )
        {
            this.txtHeader.Text = project;
            this.txtHeader.Visibility = showheader ? Visibility.Visible : Visibility.Collapsed;

            // One button per file; a missing action folder gives none.
            this.Actions.Children.Clear();
            // Directory.Exists also gives false for a null or empty path.
            if (!Directory.Exists(actionDirectory))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(actionDirectory))
            {
                var b = new Button() { Content = Path.GetFileName(file), Margin = new Thickness(2), Padding = new Thickness(6, 2, 6, 2) };
                // Each button captures its own file, as the foreach variable is new per pass.
                b.Click += (s, a) => Process.Start(new ProcessStartInfo(file) { WorkingDirectory = project });
                this.Actions.Children.Add(b);
            }
        }
    }
}
