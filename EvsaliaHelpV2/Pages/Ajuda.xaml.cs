/*
 * Code-behind for a page whose content is defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelpV2.Pages
{
    public partial class Ajuda : Page
    {
        public Ajuda()
        {
            InitializeComponent();
        }
    }
}
