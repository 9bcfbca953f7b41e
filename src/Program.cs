/*
 * Starts the colour picker window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

static class Program
{
    //  起動
    [STAThread]
    static void Main()
    {
        Application.Run(new ColorPickerForm());
    }
}
