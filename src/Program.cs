/*
 * Starts the application by running MainForm's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace VisualCrawler {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new MainForm());
        }
    }
}
