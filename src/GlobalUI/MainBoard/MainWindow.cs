using System;

namespace GlobalUI.MainBoard
{
    /// <summary>
    /// Hooks that the main window fills in, so other classes reach it without naming it.
    /// </summary>
    public static class MainWindow
    {
        public static Action Hide;
        public static Action<object> Navigate;
        public static Action<InternalCommands, string> CommandNavigation;
        public static Action<string> MenuNavigation;
    }
}
