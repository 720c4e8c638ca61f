using System;
using System.Windows.Forms;

namespace SmartSuite
{
    static class SmartProtect
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new ConfigMain());
        }
    }
}
