/*
 * Runs the person editor's main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
