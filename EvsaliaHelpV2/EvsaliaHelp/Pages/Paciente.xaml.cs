/*
 * Code-behind for a page whose layout and content come from its XAML; its constructor only loads
 * that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace EvsaliaHelp.Pages
{
    public partial class Paciente : Page
    {
        public Paciente()
        {
            InitializeComponent();
        }
        private void image1_1_MouseMove_1(object sender, MouseEventArgs e)
        {
        }
    }
}
