/*
 * Feeds thirteen Enter presses to Module1.Main, captures what it writes, and expects thirteen
 * non-empty rows, the last being twelve times each of 1 to 12.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Times.Tests
{
    public class Module1Tests
    {
        [Fact]
        public void PrintsThirteenRowsOnePerEnter()
        {
            var output = new StringWriter();
            // Restoring the saved streams in finally keeps the real console for later tests even
            // if Main throws.
            var stdin = Console.In;
            var stdout = Console.Out;
            Console.SetIn(new StringReader(string.Concat(Enumerable.Repeat(Environment.NewLine, 13))));
            Console.SetOut(output);
            try
            {
                Module1.Main();
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }

            var rows = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(13, rows.Length);
            // Each product is right-aligned to width 4, for example "  12  24" up to " 144".
            Assert.Equal(string.Concat(Enumerable.Range(1, 12).Select(c => (12 * c).ToString().PadLeft(4))), rows[12]);
        }
    }
}
