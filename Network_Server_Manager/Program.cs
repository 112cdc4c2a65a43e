using System;
using System.Windows.Forms;

namespace Network_Server_Manager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Windows Forms needs the single-threaded apartment that STAThread on Main provides.
            new App().Run(args);
	    }



    }
}
