using System;
using System.Windows.Controls;

namespace GlobalUI.MainBoard
{
    /// <summary>
    /// Hooks that the main window fills in; Navigate shows a page in the sidebar on a background
    /// colour such as "#CCFF90".
    /// </summary>
    public static class SidebarEvents
    {
        public static Action Close;
        public static Action<Page, string> Navigate;
    }
}
