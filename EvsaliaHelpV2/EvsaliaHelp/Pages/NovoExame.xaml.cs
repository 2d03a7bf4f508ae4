/*
 * Code-behind for a page whose content is defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelp.Pages
{
    public partial class NovoExame : Page
    {
        public NovoExame()
        {
            InitializeComponent();
        }
    }
}
