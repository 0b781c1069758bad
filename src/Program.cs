/*
 * Shows the main window and runs its message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace EXCEL转KML高级模式通用版本高尔夫
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
