/*
 * Hosts the help viewer: a Frame named mainFrame shows pages from the /Pages/ folder, and
 * clickable labels choose which page it shows. On load, the window opens the page named by the
 * first command-line argument (App.Args), or the presentation page when there is none. Each label
 * handler starts a frame navigation and sets the wait cursor. mainFrame_LoadCompleted sets the
 * cursor back to the arrow once the page has loaded. Backspace steps back through the frame's
 * history, and the search box highlights matches inside the FlowDocument of the page being shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Windows.Input;

namespace EvsaliaHelpV2
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the wait cursor for the whole window; it stays until mainFrame_LoadCompleted sets
        /// the arrow again after the new page loads.
        /// </summary>
        private void AlterarCursor()
        {
            this.Cursor = Cursors.Wait;
        }

        private void DockPanel_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// NavigationService.GoBack throws InvalidOperationException when the journal has no back
        /// entry, so the empty catch makes Backspace on the first page do nothing.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Back)
                {
                    mainFrame.NavigationService.GoBack();
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on every key press in the box, but it only acts on Enter. Enter with text
        /// highlights matches, and Enter on an empty box clears all highlighting.
        /// </summary>
        private void textboxProcurar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Expects the current page's root to be a Grid whose first child is a
                // FlowDocumentScrollViewer. If the page has any other layout, a cast throws and
                // the catch below makes the key press do nothing.
                Page p = (Page)this.mainFrame.Content;
                Grid g = (Grid)p.Content;
                FlowDocumentScrollViewer fds = (FlowDocumentScrollViewer)g.Children[0];
                FlowDocument flowDocument = fds.Document;

                if (e.Key == Key.Enter)
                {
                    if (textboxProcurar.Text.Length > 0)
                    {
                        string searchText = textboxProcurar.Text;
                        TextPointer position = flowDocument.ContentStart;

                        // Walks the document from one context position to the next, so each
                        // TextRange is a single run or an element boundary. Text is only matched
                        // inside one run, and only the first match in each run is highlighted,
                        // because IndexOf is called once per run.
                        while (position != null)
                        {

                            TextPointer nextPointer = position.GetNextContextPosition(LogicalDirection.Forward);
                            if (nextPointer == null)
                                break;
                            TextRange foundText = new TextRange(position, nextPointer);
                            // IndexOf(string) is case-sensitive and culture-sensitive; for
                            // example, searching "exame" in a run "Novo exame" gives i = 5.
                            int i = foundText.Text.IndexOf(searchText);
                            if (i >= 0)
                            {
                                // Inside a plain text run each character is one symbol, so the
                                // offsets mark the match exactly; with i = 5 and "exame", the
                                // range runs from offset 5 to offset 10.
                                TextPointer pointer1 = position.GetPositionAtOffset(i);
                                TextPointer pointer2 = position.GetPositionAtOffset(i + searchText.Length);
                                TextRange retText = new TextRange(pointer1, pointer2);
                                // The highlight stays in the FlowDocument until an Enter on an
                                // empty search box resets it.
                                retText.ApplyPropertyValue(TextElement.BackgroundProperty, new SolidColorBrush(Colors.Aquamarine));
                            }

                            position = nextPointer;
                        }
                    }
                    else
                    {
                        // Sets the background of the whole document to transparent. This removes
                        // every earlier highlight, and also any background the page content set
                        // itself.
                        TextPointer startPointer = flowDocument.ContentStart;
                        TextPointer endPointer = flowDocument.ContentEnd;

                        TextRange myTextRange = new TextRange(startPointer, endPointer);
                        myTextRange.ApplyPropertyValue(TextElement.BackgroundProperty, new SolidColorBrush(Colors.Transparent));
                    }

                }
            }
            catch { }
            


        }

        /// <summary>
        /// Navigate only starts loading the page; the wait cursor set afterwards stays until
        /// LoadCompleted fires for the new page.
        /// </summary>
        private void lblApresentacao_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/Apresentacao.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblMedico_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/CadastroMedico.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblPaciente_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/Paciente.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblNovoExame_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/NovoExame.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblExameAndamento_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/ExameAndamento.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblProblemasFrequentes_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/ProblemasFrequentes.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblReverExame_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/ReverExame.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblClinica_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/Clinica.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblAjuda_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/Ajuda.xaml", UriKind.Relative));
            AlterarCursor();

        }

        private void lblBackupRestauracao_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/BackupRestore.xaml", UriKind.Relative));
            AlterarCursor();
        }

        private void lblSair_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// App.Args holds the first command-line argument, taken as a file name under /Pages/. For
        /// example, the argument "Ajuda.xaml" opens /Pages/Ajuda.xaml.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (App.Args.Length > 0)
                this.mainFrame.Navigate(new Uri("/Pages/" + App.Args, UriKind.Relative));
            else
                this.mainFrame.Navigate(new Uri("/Pages/Apresentacao.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Fires after every completed frame navigation, including the startup page and back
        /// navigation.
        /// </summary>
        private void mainFrame_LoadCompleted(object sender, NavigationEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void lblIndicesConf_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.mainFrame.Navigate(new Uri("/Pages/IndicesConfiabilidade.xaml", UriKind.Relative));
            AlterarCursor();
        }
    }
}
