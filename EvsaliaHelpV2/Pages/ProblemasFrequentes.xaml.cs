/*
 * Code-behind for the Programas page, whose content comes from its XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelpV2.Pages
{
    public partial class Programas : Page
    {
        public Programas()
        {
            InitializeComponent();
        }
    }
}
