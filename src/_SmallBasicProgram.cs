/*
 * Asks the console user for a number, multiplies it by eight and prints the result, after giving
 * the graphics window a fixed 260 by 230 size.
 */
using Microsoft.SmallBasic.Library;
    internal sealed class _SmallBasicProgram {
        private static Primitive userinput;
        private static Primitive answer;
        internal static void _Main() {
            Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
            GraphicsWindow.CanResize = 0;
            GraphicsWindow.Width = 260;
            GraphicsWindow.Height = 230;
            GraphicsWindow.Title = "Calculator v. 1.0 by Jordan_77";
            TextWindow.WriteLine("What is the number you wish to multiply?");
            userinput = TextWindow.ReadNumber();
            // Entering 5, for example, prints "The Answer is 40".
            answer = userinput * 8;
            TextWindow.WriteLine("The Answer is " + answer);
            // Waits for a key press while the text window is visible, so the answer stays
            // readable.
            TextWindow.PauseIfVisible();
            Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
        }
    }
