/*
 * Runs Form1 on a single-threaded apartment thread until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Bravovik.WindowsInfrastructure.BravovikUpdater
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
