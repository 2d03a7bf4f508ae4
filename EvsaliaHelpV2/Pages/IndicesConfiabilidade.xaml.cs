/*
 * Code-behind for a page whose content is defined entirely in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace EvsaliaHelpV2.Pages
{
    public partial class IndicesConfiabilidade : Page
    {
        public IndicesConfiabilidade()
        {
            InitializeComponent();
        }
    }
}
