/*
 * A static slot through which any class can reach the command text box.
 */
using System.Windows.Controls;

namespace GlobalUI.MainBoard
{
    public static class CommandLine
    {
        public static TextBox Input;
    }
}
