/*
 * Window code that asks the user for a folder and hands its path to a BackupRestore object to back
 * up or restore, reporting the outcome in a message box. On close it offers to launch an external
 * executable. Key presses recolour the window by replacing the two brush resources "corPrimaria"
 * and "corSecundaria"; the A key cycles through several colour pairs over time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;

namespace BakcupRestoreTool
{
    public partial class MainWindow
    {
        public MainWindow()
        {
            // Builds the XAML-defined interface, which the handlers below rely on.
            InitializeComponent();
            
            
        }
        /// <summary>
        /// Acts only when the dialog returns OK, so cancelling does nothing. The success message
        /// appears only if Backup returns without throwing; any exception is caught here and its
        /// Message is shown instead.
        /// </summary>
        private void buttonBackup_Click(object sender, RoutedEventArgs e)
        {
            var folder = new System.Windows.Forms.FolderBrowserDialog();
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var pathdest = folder.SelectedPath;
                var backuprestore = new BackupRestore();
                try
                {
                    backuprestore.Backup(pathdest);
                    MessageBox.Show("Backup realizado em " + pathdest, "Aviso", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erro ao fazer o backup.\nDetalhes:\n" + error.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// Same flow as the backup handler, with the chosen folder passed to Restore as the source.
        /// </summary>
        private void buttonRestore_Click(object sender, RoutedEventArgs e)
        {
            var folder = new System.Windows.Forms.FolderBrowserDialog();
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var pathdest = folder.SelectedPath;
                var backuprestore = new BackupRestore();
                try
                {
                    backuprestore.Restore(pathdest);
                    MessageBox.Show("Banco de dados restaurado de " + pathdest, "Aviso", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erro ao restaurar o banco de dados.\nDetalhes:\n" + error.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// Nothing sets e.Cancel, so the window closes whatever the answer. Choosing Yes starts the
        /// executable as a separate process with the argument "Apresentacao.xaml".
        /// </summary>
        private void window_Closing(object sender, CancelEventArgs e)
        {
            var result = MessageBox.Show("Deseja abrir o software do Evsalia?", "Aviso", MessageBoxButton.YesNo, MessageBoxImage.Information);
            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    // "Evsalia.exe" is a relative name, so whether it is found depends on the
                    // working directory.
                    Process.Start("Evsalia.exe", "Apresentacao.xaml");
                }
                catch (FileNotFoundException)
                {
                    // This more specific catch has to come before the general Exception catch; C#
                    // rejects the reverse order as unreachable.
                    MessageBox.Show("Software do Evsalia não encontrado.", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erro ao abrir software do Evsalia.\nDetalhes:\n" + error.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// K, P, L and S each replace both brush entries with a fixed pair. A starts the animated
        /// cycle, and any other key does nothing.
        /// </summary>
        private void window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.K)
            {
                Resources["corPrimaria"] = Brushes.Purple;
                Resources["corSecundaria"] = Brushes.DarkSlateGray;
                return;
                
            } else if (e.Key == Key.P)
            {
                Resources["corPrimaria"] = Brushes.Black;
                Resources["corSecundaria"] = Brushes.DarkGoldenrod;
                return;
                
            }
            else if (e.Key == Key.L)
            {
                Resources["corPrimaria"] = Brushes.DarkGreen;
                Resources["corSecundaria"] = Brushes.Black;
                return;
                
            }
            else if (e.Key == Key.S)
            {
                Resources["corPrimaria"] = Brushes.LimeGreen;
                Resources["corSecundaria"] = Brushes.LightBlue;
                return;
                
            }
            else if (e.Key == Key.A)
            {
                // AllEaster is async void and is not awaited, so this handler returns at once
                // while the cycle continues. Pressing A again starts a second cycle that overlaps
                // the first.
                AllEaster();
                return;

            }
        }
        /// <summary>
        /// The loop runs 3 times with 5 delays of 80 ms each, so it takes about 3 × 5 × 80 = 1200
        /// ms in all. It ends on OrangeRed and Purple, a pair that no single key sets. After each
        /// await the code resumes on the UI thread's context, which keeps the Resources writes on
        /// that thread.
        /// </summary>
        private async void AllEaster()
        {
            for (int i = 0; i < 3; i++)
            {
                var milliseconds = 80;
                // The first colour change comes only after a delay, so the pair in place before A
                // was pressed stays visible for 80 ms.
                await Task.Delay(milliseconds);
                Resources["corPrimaria"] = Brushes.Purple;
                Resources["corSecundaria"] = Brushes.DarkSlateGray;
                await Task.Delay(milliseconds);
                Resources["corPrimaria"] = Brushes.Black;
                Resources["corSecundaria"] = Brushes.DarkGoldenrod;
                await Task.Delay(milliseconds);
                Resources["corPrimaria"] = Brushes.DarkGreen;
                Resources["corSecundaria"] = Brushes.Black;
                await Task.Delay(milliseconds);
                Resources["corPrimaria"] = Brushes.LimeGreen;
                Resources["corSecundaria"] = Brushes.LightBlue;
                await Task.Delay(milliseconds);
                Resources["corPrimaria"] = Brushes.OrangeRed;
                Resources["corSecundaria"] = Brushes.Purple;
            }
        }
	}
}
