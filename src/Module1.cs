/*
 * Prints a multiplication table of rows 0 through 12 against multipliers 1 through 12, one line
 * per row, pausing for Enter after each line.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;

internal sealed class Module1
{
    [STAThread]
    public static void Main()
    {
        long row = 0L;
        do
        {
            // Each product is right-aligned in four characters, so 12 times 12 gives " 144";
            // PadLeft only adds spaces and never shortens.
            string col1 = Conversions.ToString(checked(row * 1L)).PadLeft(4);
            string col2 = Conversions.ToString(checked(row * 2L)).PadLeft(4);
            string col3 = Conversions.ToString(checked(row * 3L)).PadLeft(4);
            string col4 = Conversions.ToString(checked(row * 4L)).PadLeft(4);
            string col5 = Conversions.ToString(checked(row * 5L)).PadLeft(4);
            string col6 = Conversions.ToString(checked(row * 6L)).PadLeft(4);
            string col7 = Conversions.ToString(checked(row * 7L)).PadLeft(4);
            string col8 = Conversions.ToString(checked(row * 8L)).PadLeft(4);
            string col9 = Conversions.ToString(checked(row * 9L)).PadLeft(4);
            string col10 = Conversions.ToString(checked(row * 10L)).PadLeft(4);
            string col11 = Conversions.ToString(checked(row * 11L)).PadLeft(4);
            string col12 = Conversions.ToString(checked(row * 12L)).PadLeft(4);
            Console.WriteLine(col1 + col2 + col3 + col4 + col5 + col6 + col7 + col8 + col9 + col10 + col11 + col12);
            // The next row is printed only after a line of input is read.
            Console.ReadLine();
            // The test follows the body, so rows 0 to 12 all print, giving 13 lines, the first all
            // zeros.
            row = checked(row + 1L);
        }
        while (row <= 12L);
    }
}
