using System.ComponentModel;
using DataAccessLayer;

namespace Service_Evsalia
{
    /// <summary>
    /// Tracks the fixation light last sent to the device. The state is static, so all instances
    /// and subscribers share it.
    /// </summary>
    public class Fixacao : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the translated name of the last fixation set; null until the first call.
        /// </summary>
        private static string fixacaoAtual = null;
        public static string FixacaoAtual
        {
            get { return fixacaoAtual; }
            private set
            {
                // Notifies only on a real change, so setting the same value again raises no event.
                if (fixacaoAtual != value)
                {
                    fixacaoAtual = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public static void FixacaoCentral(EvsaliaDictionary dictionary)
        {
            var translate = dictionary.getTranslation("Central");
            // Compared across every language, so a value stored under an earlier language still
            // counts as current and the command is not resent.
            if (!dictionary.compareAtEveryLanguage(fixacaoAtual, "Central"))
            {
                Fluxo.EnviarComando(new byte[] { 0x00, 0x69, 0x2B, 0x30, 0x30, 0x30, 0x31 });
                // Recorded only while connected, as Fluxo queues the command only then;
                // otherwise the next call sends it again.
                if (Fluxo.Conexao) FixacaoAtual = translate;
            }
        }

        /// <summary>
        /// Define Fixação no Nariz - só altera caso não tenha a fixação atual
        /// </summary>
        public static void FixacaoDiamante(EvsaliaDictionary dictionary)
        {
            var translate = dictionary.getTranslation("Diamante");
            if (!dictionary.compareAtEveryLanguage(fixacaoAtual, "Diamante"))
            {
                Fluxo.EnviarComando(new byte[] { 0x00, 0x69, 0x2B, 0x30, 0x30, 0x30, 0x32 });
                if (Fluxo.Conexao) FixacaoAtual = translate;
            }
        }

        /// <summary>
        /// Define Fixação no Olho Esquerdo - só altera caso não tenha a fixação atual
        /// </summary>
        public static void FixacaoLateralEsquerdo(EvsaliaDictionary dictionary)
        {
            var translate = dictionary.getTranslation("Lateral Esquerdo");
            if (!dictionary.compareAtEveryLanguage(fixacaoAtual, "Lateral Esquerdo"))
            {
                Fluxo.EnviarComando(new byte[] { 0x00, 0x69, 0x2B, 0x30, 0x30, 0x30, 0x34 });
                if (Fluxo.Conexao) FixacaoAtual = translate;
            }
        }

        /// <summary>
        /// Define Fixação no Olho Direito - só altera caso não tenha a fixação atual
        /// </summary>
        public static void FixacaoLateralDireito(EvsaliaDictionary dictionary)
        {
            var translate = dictionary.getTranslation("Lateral Direito");
            if (!dictionary.compareAtEveryLanguage(fixacaoAtual, "Lateral Direito"))
            {
                Fluxo.EnviarComando(new byte[] { 0x00, 0x69, 0x2B, 0x30, 0x30, 0x30, 0x35 });
                if (Fluxo.Conexao) FixacaoAtual = translate;
            }
        }

        public static void ApagarLedsFixacao(EvsaliaDictionary dictionary)
        {
            var translate = dictionary.getTranslation("Apagado");
            if (!dictionary.compareAtEveryLanguage(fixacaoAtual, "Apagado"))
            {
                Fluxo.EnviarComando(new byte[] { 0x00, 0x69, 0x2B, 0x30, 0x30, 0x30, 0x33 });
                if (Fluxo.Conexao) FixacaoAtual = translate;
            }
        }

        public static event PropertyChangedEventHandler PropertyChanged;
        private static void NotifyPropertyChanged()
        {
            // The sender is the string "Fixacao" and PropertyName carries the new fixation value
            // rather than a property name; handlers read the value from there.
            if (PropertyChanged != null)
                PropertyChanged("Fixacao", new PropertyChangedEventArgs(fixacaoAtual));
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Instance subscriptions go to the static event, so they receive changes made by any
        /// caller.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        #endregion
    }
}
