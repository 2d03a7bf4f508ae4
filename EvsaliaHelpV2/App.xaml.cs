using System;
using System.Linq;
using System.Windows;
namespace EvsaliaHelpV2
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Holds the first command-line argument only; stays empty when none is given.
        /// </summary>
        public static string Args = "";
        protected override void OnStartup(StartupEventArgs e)
        {
            //get the command line args to the application
            if (e.Args.Count() > 0)
                Args = e.Args[0];
        }
    }
}
