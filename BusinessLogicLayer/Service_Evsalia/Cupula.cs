using BusinessLogicLayer;
using System;
using System.ComponentModel;

namespace Service_Evsalia {
    /// <summary>
    /// Holds the dome's colour and intensity levels in static state shared by the whole program.
    /// Every setter raises PropertyChanged so that the interface can refresh.
    /// </summary>
    public class Cupula : INotifyPropertyChanged {
        /// <summary>
        ///  Variáveis que guardam a Cor atual e os níveis do estímulo usados pela classe.
        /// </summary>
        static private string corAtual;
        static private Estagios brancoEstagios;
        static private uint amareloIntensidade = 1023;

        /// <summary>
        /// Propriedade da cor atual do estímulo, que dispara uma notificação ao ser alterada.
        /// </summary>
        public static string CorAtual {
            get {
                return corAtual;
            }
            private set {
                corAtual = value;
                NotifyPropertyChanged("CorAtual");
            }
        }

        /// <summary>
        /// Propriedade que guarda a intensidade do estimulo da cor branca, necessária
        /// pelo fato de que é não inversamente proporcional e o estimulo será lido 
        /// com 2 faixas de atenuações.
        /// Dispara uma notificação ao ser atualizada.
        /// </summary>
        public static uint BrancoLow {
            get {
                return brancoEstagios.Low;
            }
            set {
                brancoEstagios.Low = value;
                NotifyPropertyChanged("BrancoLow");
            }
        }

        /// <summary>
        /// Propriedade que guarda a intensidade do estimulo da cor branca, necessária
        /// pelo fato de que é não inversamente proporcional e o estimulo será lido 
        /// com 2 faixas de atenuações.
        /// Dispara uma notificação ao ser atualizada.
        /// </summary>
        public static uint BrancoHigh {
            get {
                return brancoEstagios.High;
            }
            set {
                brancoEstagios.High = value;
                NotifyPropertyChanged("BrancoHigh");
            }
        }
        /// <summary>
        /// Propriedade que guarda a intensidade do estimulo da cor amarela.
        /// Dispara uma notificação ao ser atualizada.
        /// </summary>
        public static uint AmareloIntensidade {
            get {
                return amareloIntensidade;
            }
            set {
                amareloIntensidade = value;
                NotifyPropertyChanged("AmareloIntensidade");
            }
        }

        /// <summary>
        /// Transforma o valor da intensidade para vetor de bytes.
        /// </summary>
        static private byte[] ConverterIntensidade(int intensidade) {
            // Returns four ASCII digits, zero-padded. Example: 250 gives "0250" = 0x30 0x32 0x35
            // 0x30. Values above 9999 or below zero produce more than four characters, which
            // overrun this array.
            byte[] intensityByte = new byte[] { 0x30, 0x30, 0x30, 0x30 };
            int cont = 0;
            string Aux = intensidade.ToString("0000");
            for(int i = 0; i < Aux.Length; i++) {
                char caracter = Aux[i];
                intensityByte[cont] = (byte)caracter;
                cont++;
            }

            return intensityByte;
        }

        /// <summary>
        /// Envia o comando dde configuração da cor amarela na cupula para o DataAccessLayer.
        /// </summary>
        static public void CorAmarela(int intensidade) {
            byte[] COLOR = new byte[] { 0x00, 0x79, 0x2B, 0x30, 0x30, 0x30, 0x30 };
            byte[] digitos = ConverterIntensidade(intensidade);

            // The four digits overwrite the ASCII zero placeholders at indexes 3 to 6 of the
            // command.
            Array.Copy(digitos, 0, COLOR, 3, digitos.Length);
            CorAtual = "Amarela";
            Fluxo.EnviarComando(COLOR);
        }

        /// <summary>
        /// Envia o comando dde configuração da cor branca na cupula para o DataAccessLayer.
        /// </summary>
        static public void CorBranca(int intensidade) {
            byte[] COLOR = new byte[] { 0x00, 0x42, 0x2B, 0x30, 0x30, 0x30, 0x30 };
            byte[] digitos = ConverterIntensidade(intensidade);

            Array.Copy(digitos, 0, COLOR, 3, digitos.Length);
            CorAtual = "Branca";
            Fluxo.EnviarComando(COLOR);
        }

        /// <summary>
        /// Evento ouvido pela interface de usuário que será disparado toda vez que uma propriedade da cupula for alterada.
        /// A cada chamada de NotifyPropertyChanged, chamadas especificas nas propriedades, o evento será disparado com algumas informações da classe.
        /// </summary>
        public static event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The interface event is forwarded to the static event, so a subscription through any
        /// instance reaches every notification.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged {
            add {
                PropertyChanged += value;
            }
            remove {
                PropertyChanged -= value;
            }
        }

        /// <summary>
        /// Método que dispara o Evento.
        /// </summary>
        /// <param name="propriedade">Propriedade que foi alterada.</param>
        static private void NotifyPropertyChanged(string propriedade) {
            if(PropertyChanged != null) {
                // The sender is the string "Cupula" and not an instance, because the event and its
                // properties are static.
                PropertyChanged("Cupula",new PropertyChangedEventArgs(propriedade));
            }
        }

        /// <summary>
        /// Lê os estágios da cupula do arquivo de configuração.
        /// </summary>
        static public void LerEstagiosIni() {
            // Convert.ToUInt32 throws if a key holds a value that is not numeric or is negative.
            AmareloIntensidade=Convert.ToUInt32(Parametros.SearchValue("BowlYellow"));
            BrancoLow= Convert.ToUInt32(Parametros.SearchValue("BowlWhiteLow"));
            BrancoHigh = Convert.ToUInt32(Parametros.SearchValue("BowlWhiteHigh"));
        }
    }

    /// <summary>
    /// Pair of PWM levels, one for each attenuation range. It is a value type, so an assigned copy
    /// does not track later changes to its source.
    /// </summary>
    internal struct Estagios {
        uint estagio1;
        uint estagio2;

        public Estagios(uint est1, uint est2) {
            this.estagio1 = est1;
            this.estagio2 = est2;
        }

        public uint Low {
            get {
                return this.estagio1;

            }
            set {
                this.estagio1 = value;
            }
        }

        public uint High {
            get {
                return this.estagio2;
            }
            set {
                this.estagio2 = value;
            }
        }
    }
}
