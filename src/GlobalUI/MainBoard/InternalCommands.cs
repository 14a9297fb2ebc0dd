/*
 * Names the commands that MainWindow.CommandNavigation takes together with a string argument.
 */
namespace GlobalUI.MainBoard
{
    public enum InternalCommands
    {
        project
    }
}
