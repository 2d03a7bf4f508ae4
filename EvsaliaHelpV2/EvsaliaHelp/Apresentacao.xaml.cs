using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelp
{
    /// <summary>
    /// Inicio is the first page we'll see when the program is launched
    /// </summary>
    public partial class Inicio : Page
    {
        /// <summary>
        /// Opens by default when no command-line argument names a page.
        /// </summary>
        public Inicio()
        {
            InitializeComponent();
        }

        private void site_Click_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
