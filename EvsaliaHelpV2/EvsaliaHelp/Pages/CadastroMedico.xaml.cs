/*
 * Code-behind for a page whose content is defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelp.Pages
{
    public partial class CadastroMedico : Page
    {
        public CadastroMedico()
        {
            InitializeComponent();
        }
    }
}
