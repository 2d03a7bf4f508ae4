using BusinessLogicLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Service_Evsalia
{
    /// <summary>
    /// Static state and commands for the stimulus: colour, size and servo PWM, attenuation in two
    /// ranges, and the exposure and response timing sent to the device.
    /// </summary>
    public class Estimulo
    {
        public static event EventInt OnAlterouPWMAzul;
        public static event EventInt OnAlterouPWMBranco;
        public static event EventInt OnAlterouPWMVerde;
        public static event EventInt OnAlterouPWMVermelho;
        public static event EventInt OnAlterouPWMTamI;
        public static event EventInt OnAlterouPWMTamII;
        public static event EventInt OnAlterouPWMTamIII;
        public static event EventInt OnAlterouPWMTamIV;
        public static event EventInt OnAlterouPWMTamV;
        public static event EventInt OnAlterouTamanho;
        public static event EventString OnAlterouCor;

        private static int pwmBranco = 0;
        private static int pwmAzul = 0;
        private static int pwmVermelho = 0;
        private static int pwmVerde = 0;

        private static int pwmtamI = 0;
        private static int pwmtamII = 0;
        private static int pwmtamIII = 0;
        private static int pwmtamIV = 0;
        private static int pwmtamV = 0;
        private static double atenuacao = 0;
        /// <summary>
        /// Sign byte followed by four ASCII digits. The same array is returned by AtenuacaoPWM and
        /// copied into every E command.
        /// </summary>
        private static byte[] atenuacaoPWM = new byte[5] { 0x2B, 0x30, 0x30, 0x30, 0x30 };
        
        private static Estagios estagioAtual;
        private static Estagios estagiosAzul;
        private static Estagios estagiosBranco;
        private static Estagios estagiosVerde;
        private static Estagios estagiosVermelho;
        private static int tempoExposicaoEstimulo = 200;
        private static int tempoRespostaMin = 1000;
        private static int tempoRespostaMax = 2000;
        private static int tempoEsperaResposta = tempoRespostaMax;
        private static uint mudancaEstagio = 22;
        private static List<int> temposRepostasVistas = new List<int>();
        private const int AJUSTE_TEMPO = 5;

        public static double Atenuacao {
            set {
                atenuacao = value;
                double atenuacaoAuxiliar = value;
                // Below the stage change point the Low level is attenuated in tenths of a log
                // unit. From that point on the High level is used, measured from the change point,
                // and the sign byte becomes '-' rather than '+'. Example: Low 1000 at 10 gives
                // 1000 / 10^1 = 100, sent as "+0100".
                if(value < mudancaEstagio) {
                    // estagioAtual is a copy taken when the colour was selected, so edits to the
                    // colour stages show up only after that colour is selected again.
                    atenuacaoAuxiliar = Math.Round(estagioAtual.Low / Math.Pow(10, (0.1 * value)), 0);
                    string aux = atenuacaoAuxiliar.ToString("0000");
                    atenuacaoPWM[0] = 0x2B;
                    // Assumes the rounded value has at most four digits; a fifth digit runs past
                    // the end of the five-byte buffer.
                    for(int i = 0; i < aux.Length; i++)
                        atenuacaoPWM[i + 1] = (byte)(aux[i]);

                } else {
                    atenuacaoAuxiliar = Math.Round(estagioAtual.High / Math.Pow(10, (0.1 * (value - mudancaEstagio))), 0);
                    string aux = atenuacaoAuxiliar.ToString("0000");
                    atenuacaoPWM[0] = 0x2D;
                    for(int i = 0; i < aux.Length; i++)
                        atenuacaoPWM[i + 1] = (byte)(aux[i]);
                }
            }
            get {
                return atenuacao;
            }
        }

        /// <summary>
        /// Devolve atenuacao do pwm atual.
        /// </summary>
        public static byte[] AtenuacaoPWM {
            get {
                return atenuacaoPWM;
            }
            
        }

        

        #region PWM

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo Branco, e actuar no hardware.
        /// </summary>
        public static int PWMServoEstimuloBranco {
            get {
                return pwmBranco;
            }
            set {
                pwmBranco = value;
                // The leading '0' is only there to hold a byte; it is replaced by 0x00 on the next
                // line, which matches the other command frames.
                string comando = "0L1" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") CorBranca();
                }
                // Only white reapplies the current attenuation. The other colours reset it to 0,
                // which also overwrites the stored Atenuacao.
                AtenuaEstimulo(atenuacao);
                AlterouPWMBranco(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo Azul, e actuar no hardware.
        /// </summary>
        public static int PWMServoEstimuloAzul {
            get {
                return pwmAzul;
            }
            set {
                pwmAzul = value;
                string comando = "0L2" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") CorAzul();
                }
                AtenuaEstimulo(0);
                AlterouPWMAzul(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo Verde, e actuar no hardware.
        /// </summary>
        public static int PWMServoEstimuloVerde {
            get {
                return pwmVerde;
            }
            set {
                pwmVerde = value;
                string comando = "0L3" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") CorVerde();
                }
                AtenuaEstimulo(0);
                AlterouPWMVerde(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo Vermelho, e actuar no hardware.
        /// </summary>
        public static int PWMServoEstimuloVermelho {
            get {
                return pwmVermelho;
            }
            set {
                pwmVermelho = value;
                string comando = "0L4" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") CorVermelha();
                }
                AtenuaEstimulo(0);
                AlterouPWMVermelho(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo I, e actuar no hardware.
        /// </summary>
        public static int PWMServoTamanhoI {
            get {
                return pwmtamI;
            }
            set {
                pwmtamI = value;
                string comando = "0T1" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") TamanhoI();
                }
                AlterouPWMTI(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo II, e actuar no hardware.
        /// </summary>
        public static int PWMServoTamanhoII {
            get {
                return pwmtamII;
            }
            set {
                pwmtamII = value;
                string comando = "0T2" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") TamanhoII();
                }
                AlterouPWMTII(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo III, e actuar no hardware.
        /// </summary>
        public static int PWMServoTamanhoIII {
            get {
                return pwmtamIII;
            }
            set {
                pwmtamIII = value;
                string comando = "0T3" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") TamanhoIII();
                }
                AlterouPWMTIII(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo IV, e actuar no hardware.
        /// </summary>
        public static int PWMServoTamanhoIV {
            get {
                return pwmtamIV;
            }
            set {
                pwmtamIV = value;
                string comando = "0T4" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") TamanhoIV();
                }
                AlterouPWMTIV(value);
            }
        }

        /// <summary>
        /// Propriedade que controla o PWM do Estímulo V, e actuar no hardware.
        /// </summary>
        public static int PWMServoTamanhoV {
            get {
                return pwmtamV;
            }
            set {
                pwmtamV = value;
                string comando = "0T5" + value.ToString("0000");
                byte[] PWM = Encoding.UTF8.GetBytes(comando);
                PWM[0] = 0x00;
                Fluxo.EnviarComando(PWM);
                if(Hardware.VersaoFirmware != null) {
                    if(Hardware.VersaoFirmware == "1.0.2.0") TamanhoV();
                }
                AlterouPWMTV(value);
            }
        }

        #endregion

        /// <summary>
        /// Devolve e modifica o tempo de exposição do hardware;
        /// </summary>
        public static int TempoExposicao {
            get {
                // The getter adds back the AJUSTE_TEMPO subtracted by the setter. Example: set
                // 200, store 195, send "0195", read 200.
                return tempoExposicaoEstimulo + AJUSTE_TEMPO;
            }
            set {
                // Both limits throw when the value exceeds them. Because the minimum is never
                // above the maximum, the first check decides in practice.
                if(value > tempoRespostaMin) {
                    throw new ArgumentException("O tempo de exposição do estimulo deve ser menor que o tempo de espera mínimo.");
                }
                if(value > tempoRespostaMax) {
                    throw new ArgumentException("O tempo de exposição do estimulo deve ser menor que o tempo de espera máximo.");
                }
                tempoExposicaoEstimulo = value - AJUSTE_TEMPO;
                byte[] Min = new byte[7];
                Array.Copy(new byte[3] { 0x00, 0x74, 0x2B }, Min, 3);
                // The frame is 0x00, 't', '+' and four ASCII digits. Negative or five-digit values
                // do not fit the seven bytes.
                Array.Copy(Encoding.UTF8.GetBytes(tempoExposicaoEstimulo.ToString("0000")), 0, Min, 3, tempoExposicaoEstimulo.ToString("0000").Length);
                Fluxo.EnviarComando(Min);
            }
        }

        /// <summary>
        /// Tempo de espera da resposta, que será calculado com as respostar vistas pelo paciente.
        /// A linha "Array.Copy" insere os valores no determinado no comando a ser enviado pelo metodo "Fluxo.EnviarComando;
        /// </summary>
        public static int TempoMedioResposta {
            get {
                return tempoEsperaResposta;
            }
            set {
                tempoEsperaResposta = value;
                byte[] Min = new byte[7];
                Array.Copy(new byte[3] { 0x00, 0x4A, 0x2B }, Min, 3);
                Array.Copy(Encoding.UTF8.GetBytes(tempoEsperaResposta.ToString("0000")), 0, Min, 3, tempoEsperaResposta.ToString("0000").Length);
                Fluxo.EnviarComando(Min);
            }
        }

        #region Estrategia
        
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo azul no estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint AzulEstagio1 {
            get {
                return estagiosAzul.Low;
            }
            set {
                estagiosAzul.Low = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do Estimulo azul no sengundo estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint AzulEstagio2 {
            get {
                return estagiosAzul.High;
            }
            set {
                estagiosAzul.High = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo branco no estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint BrancoEstagio1 {
            get {
                return estagiosBranco.Low;
            }
            set {
                estagiosBranco.Low = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo branco no segundo estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint BrancoEstagio2 {
            get {
                return estagiosBranco.High;
            }
            set {
                estagiosBranco.High = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo Verde no primeiro estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint VerdeEstagio1 {
            get {
                return estagiosVerde.Low;
            }
            set {
                estagiosVerde.Low = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo Verde no segundo estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint VerdeEstagio2 {
            get {
                return estagiosVerde.High;
            }
            set {
                estagiosVerde.High = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo vermelho no primeiro estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint VermelhoEstagio1 {
            get {
                return estagiosVermelho.Low;
            }
            set {
                estagiosVermelho.Low = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o PWM do estimulo vermelho no segundo estágio inicial para leitura na faixa de atenuação desejada.
        /// </summary>
        public static uint VermelhoEstagio2 {
            get {
                return estagiosVermelho.High;
            }
            set {
                estagiosVermelho.High = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda o ponto que o estimulo vai mudar os valores de PWM para ler a outra faixa de atenuação.
        /// </summary>
        public static uint MudancaEstagio {
            get {
                return mudancaEstagio;
            }
            set {
                mudancaEstagio = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda tempo da última resposta vista para melhor calcular o tempo de espera minimo quando tiver nova resposta vista.
        /// Guarda tempos de respostas a partir de 150ms.
        /// </summary>
        public static int UltimoTempoRespostaVista {
            get {
                // Throws when the list is empty. Values below 150 ms are dropped silently.
                return temposRepostasVistas[temposRepostasVistas.Count - 1];
            }
            set {
                if(value >= 150)
                    temposRepostasVistas.Add(value);
            }
        }
        /// <summary>
        /// Propriedade que guarda todos os tempos de respostas vistas.
        /// </summary>
        public static List<int> TemposRespostasVistas {
            get {
                return temposRepostasVistas;
            }
            set {
                temposRepostasVistas = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda tempo de espera mínimo possivel para chamar o estimulo.
        /// </summary>
        public static int TempoEsperaMinimo {
            get {
                return tempoRespostaMin;
            }
            set {
                // The limits are compared with the stored exposure, which is already reduced by
                // AJUSTE_TEMPO.
                if(value < tempoExposicaoEstimulo) {
                    throw new ArgumentException("O tempo de espera mínimo deve ser maior que o tempo de exposição do estimulo.");
                }
                if(value > tempoRespostaMax) {
                    throw new ArgumentException("O tempo de espera mínimo deve ser menor que o tempo de espera máximo.");
                }
                tempoRespostaMin = value;
            }
        }
        /// <summary>
        /// Propriedade que guarda tempo de espera máximo possivel para chamar o estimulo.
        /// </summary>
        public static int TempoEsperaMaximo {
            get {
                return tempoRespostaMax;
            }
            set {
                if(value < tempoRespostaMin) {
                    throw new ArgumentException("O tempo de espera maximo deve ser maior que o tempo de espera mínino.");
                }
                if(value < tempoExposicaoEstimulo) {
                    // This guards the maximum, although the message mentions the minimum.
                    throw new ArgumentException("O tempo de espera mínimo deve ser maior que o tempo de exposição do estimulo.");
                }
                tempoRespostaMax = value;
            }
        }
        #endregion
        /// <summary>
        /// Método que atenua o estimulo, entrando na faixa correta de estágio e enviando os valores para o hardware
        /// e DataAccessLayer.
        /// </summary>
        public static void AtenuaEstimulo(Double _intensidade) {
            // Recomputes atenuacaoPWM first, because the command copies those bytes.
            Atenuacao = _intensidade;
            // The frame is 17 bytes: 0x00, 'E', then the five attenuation bytes; the rest stays
            // zero.
            byte[] cmd = new byte[17];
            byte[] Intensity = atenuacaoPWM;
            Array.Copy(new byte[1] { 0x00 }, 0, cmd, 0, 1);
            Array.Copy(Encoding.UTF8.GetBytes(new string('E', 1)), 0, cmd, 1, 1);
            Array.Copy(Intensity, 0, cmd, 2, Intensity.Length);
            Fluxo.EnviarComando(cmd);
        }

        /// <summary>
        /// Método que seta a cor branca no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void CorBranca() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x43, 0x2B, 0x30, 0x30, 0x30, 0x31 });
            estagioAtual = estagiosBranco;
            AlterouCor("branca");
        }
        /// <summary>
        /// Método que seta a cor vermelha no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void CorVermelha() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x43, 0x2B, 0x30, 0x30, 0x30, 0x34 });
            estagioAtual = estagiosVermelho;
            AlterouCor("vermelha");
        }
        /// <summary>
        /// Método que seta a cor azul no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void CorAzul() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x43, 0x2B, 0x30, 0x30, 0x30, 0x32 });
            estagioAtual = estagiosAzul;
            AlterouCor("azul");
        }
        /// <summary>
        /// Método que seta a cor verde no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void CorVerde() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x43, 0x2B, 0x30, 0x30, 0x30, 0x33 });
            estagioAtual = estagiosVerde;
            AlterouCor("verde");
        }

        /// <summary>
        /// Método que seta tamanho I no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void TamanhoI() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x53, 0x2B, 0x30, 0x30, 0x30, 0x31 });
            AlterouTamanho(1);
        }

        /// <summary>
        /// Método que seta tamanho II no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void TamanhoII() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x53, 0x2B, 0x30, 0x30, 0x30, 0x32 });
            AlterouTamanho(2);
        }

        /// <summary>
        /// Método que seta tamanho III no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void TamanhoIII() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x53, 0x2B, 0x30, 0x30, 0x30, 0x33 });
            AlterouTamanho(3);
        }

        /// <summary>
        /// Método que seta tamanho IV no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void TamanhoIV() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x53, 0x2B, 0x30, 0x30, 0x30, 0x34 });
            AlterouTamanho(4);
        }

        /// <summary>
        /// Método que seta tamanho V no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void TamanhoV() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x53, 0x2B, 0x30, 0x30, 0x30, 0x35 });
            AlterouTamanho(5);
        }

        /// <summary>
        /// Método que seta para iniciar movimento no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>

        public static void Cinetico() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x6B, 0x2B, 0x30, 0x30, 0x30, 0x30 });
        }

        /// <summary>
        /// Método que seta para parar movimento no estimulo e envia o comando para o DataAccessLayer.
        /// </summary>
        public static void Estatico() {
            Fluxo.EnviarComando(new byte[7] { 0x00, 0x73, 0x2B, 0x30, 0x30, 0x30, 0x30 });
        }

        /// <summary>
        /// Chama o método que calcula a media das respostas vistas e calcula o tempo de espera do estimulo,
        /// atribuindo o resutado ao tempo de espera minimo do estimulo.
        /// </summary>
        public static void CalcularTempoEspera() {
            // Adds 700 ms to the average of the seen responses and clamps the result to the range
            // of the wait limits. Example: average 900 gives 1600, which falls between the limits
            // 1000 and 2000.
            int media = MediaRespostasVistas() + 700;

            if (media > Estimulo.TempoEsperaMaximo) media = Estimulo.TempoEsperaMaximo;

            else if (media < Estimulo.TempoEsperaMinimo) media = Estimulo.TempoEsperaMinimo;

            Estimulo.TempoMedioResposta = media;
        }

        /// <summary>
        /// Método que calcula a media dos 5 ultimos tempos de respostas vistas.
        /// Caso a lista tenha menos de 5 itens, serão adicionados itens ao inicio da lista até esta
        /// conseguir calcular uma media mais precisa. Esses novos itens serão o tempo de espera máximo.
        /// </summary>
        public static int MediaRespostasVistas()
        {
            if (temposRepostasVistas.Count != 0)
            {
                int somatoria = 0;
                // aux is an alias, not a copy, so the padding is written into the stored list
                // itself.
                List<int> aux = temposRepostasVistas;
                // With fewer than five entries the front is padded with tempoRespostaMax up to
                // five. Example: [400, 600] becomes [2000, 2000, 2000, 400, 600], with an average
                // of 1400.
                if (temposRepostasVistas.Count < 6)
                {
                    for (int i = aux.Count; i < 5; i++)
                        aux.Insert(0, Estimulo.tempoRespostaMax);

                }
                // Only the last five responses are kept, and the stored list is replaced by them.
                // A list passed through TemposRespostasVistas is left unchanged from here on.
                aux = temposRepostasVistas.GetRange(temposRepostasVistas.Count - 5, 5);

                for (int i = 0; i < aux.Count; i++)
                    somatoria += aux[i];

                temposRepostasVistas = aux;

                // The result is an integer average that truncates, and it is 0 when no response
                // has been recorded.
                return somatoria / aux.Count;
            }
            else
                return 0;
        }

        /// <summary>
        /// Inicializa variável tempo de resposta com o valor vindo da classe Sistema.
        /// </summary>
        public static void InicializaTempoResposta(int tempo)
        {
            tempoEsperaResposta = tempo;
        }

        /// <summary>
        /// Método que altera o tamanho do estimulo caso seja inteiro.
        /// </summary>
        public static void AlterarTamanho(int tamanho)
        {
            // Sizes outside 1 to 5 are ignored and no command is sent.
            switch (tamanho)
            {
                case 1:
                    TamanhoI();
                    break;
                case 2:
                    TamanhoII();
                    break;
                case 3:
                    TamanhoIII();
                    break;
                case 4:
                    TamanhoIV();
                    break;
                case 5:
                    TamanhoV();
                    break;
            }
        }

        /// <summary>
        /// Método que altera o tamanho do estimulo caso seja string.
        /// </summary>
        public static void AlterarTamanho(string tamanho)
        {
            // Throws on a null string. Roman numerals are matched without regard to case, and
            // unknown values are ignored.
            switch (tamanho.ToUpper())
            {
                case "I":
                    TamanhoI();
                    break;
                case "II":
                    TamanhoII();
                    break;
                case "III":
                    TamanhoIII();
                    break;
                case "IV":
                    TamanhoIV();
                    break;
                case "V":
                    TamanhoV();
                    break;
            }
        }

        /// <summary>
        /// Método que atualiza a variável pwm de acordo com o que o hardware estiver configurado.
        /// </summary>
        public static async Task<bool> LerPWMPicEstimulo() {
            try {
                await Fluxo.EnviarAsync(new byte[] { 0x00, 0x3F, 0x4C });
                byte[] comando = Fluxo.UltimoComandoRcb;
                // The reply carries four three-digit ASCII fields from offset 3, in the order
                // white, blue, green, red. Only a TimeoutException is caught; a malformed reply
                // throws to the caller.
                pwmBranco = Convert.ToInt32(Encoding.UTF8.GetString(comando, 3, 3));
                AlterouPWMBranco(pwmBranco);
                pwmAzul = Convert.ToInt32(Encoding.UTF8.GetString(comando, 6, 3));
                AlterouPWMAzul(pwmAzul);
                pwmVerde = Convert.ToInt32(Encoding.UTF8.GetString(comando, 9, 3));
                AlterouPWMVerde(pwmVerde);
                pwmVermelho = Convert.ToInt32(Encoding.UTF8.GetString(comando, 12, 3));
                AlterouPWMVermelho(pwmVermelho);
                return true;
            } catch(TimeoutException) { return false; }
        }

        /// <summary>
        /// Método que atualiza as variáveis com o tamanho do estimulo de acordo com
        /// o que o hardware estiver configurado.
        /// </summary>
        public static async Task<bool> LerPWMPicTamanho() {
            try {
                await Fluxo.EnviarAsync(new byte[] { 0x00, 0x3F, 0x54 });
                byte[] comando = Fluxo.UltimoComandoRcb;
                // The five size fields are three digits each, starting at offsets 3, 6, 9, 12 and
                // 15.
                pwmtamI = Convert.ToInt32(Encoding.UTF8.GetString(comando, 3, 3));
                AlterouPWMTI(pwmtamI);
                pwmtamII = Convert.ToInt32(Encoding.UTF8.GetString(comando, 6, 3));
                AlterouPWMTII(pwmtamII);
                pwmtamIII = Convert.ToInt32(Encoding.UTF8.GetString(comando, 9, 3));
                AlterouPWMTIII(pwmtamIII);
                pwmtamIV = Convert.ToInt32(Encoding.UTF8.GetString(comando, 12, 3));
                AlterouPWMTIV(pwmtamIV);
                pwmtamV = Convert.ToInt32(Encoding.UTF8.GetString(comando, 15, 3));
                AlterouPWMTV(pwmtamV);
                return true;
            } catch(TimeoutException) { return false; }
        }

        /// <summary>
        /// Método que carrega os parametros dos PWM do arquivo de configuração.
        /// </summary>
        public static void LerPWMIniEstimulo() {
            pwmtamI = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_1"));
            pwmtamII = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_2"));
            pwmtamIII = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_3"));
            pwmtamIV = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_4"));
            pwmtamV = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_5"));

            pwmAzul = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Azul"));
            pwmBranco = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Branco"));
            pwmVerde = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Verde"));
            pwmVermelho = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Vermelho"));

            AlterouPWMTI(pwmtamI);
            AlterouPWMTII(pwmtamII);
            AlterouPWMTIII(pwmtamIII);
            AlterouPWMTIV(pwmtamIV);
            AlterouPWMTV(pwmtamV);

            AlterouPWMAzul(pwmAzul);
            AlterouPWMBranco(pwmBranco);
            AlterouPWMVerde(pwmVerde);
            AlterouPWMVermelho(pwmVermelho);
        }

        /// <summary>
        /// Método que grava os PWM no arquivo de configuração.
        /// </summary>
        public static async void GravarPWMIni() {
            Parametros.UpdateIni("PWM_Cor_Branco", pwmBranco.ToString());
            Parametros.UpdateIni("PWM_Cor_Azul", pwmAzul.ToString());
            Parametros.UpdateIni("PWM_Cor_Verde", pwmVerde.ToString());
            Parametros.UpdateIni("PWM_Cor_Vermelho", pwmVermelho.ToString());

            Parametros.UpdateIni("PWM_Tamanho_1", pwmtamI.ToString());
            Parametros.UpdateIni("PWM_Tamanho_2", pwmtamII.ToString());
            Parametros.UpdateIni("PWM_Tamanho_3", pwmtamIII.ToString());
            Parametros.UpdateIni("PWM_Tamanho_4", pwmtamIV.ToString());
            Parametros.UpdateIni("PWM_Tamanho_5", pwmtamV.ToString());
            PWMServoEstimuloAzul = pwmAzul;
            await Task.Delay(1000);
            PWMServoEstimuloBranco = pwmBranco;
            await Task.Delay(1000);
            PWMServoEstimuloVerde = pwmVerde;
            await Task.Delay(1000);
            PWMServoEstimuloVermelho = pwmVermelho;
            await Task.Delay(1000);
            PWMServoTamanhoI = pwmtamI;
            await Task.Delay(500);
            PWMServoTamanhoII = pwmtamII;
            await Task.Delay(500);
            PWMServoTamanhoIII = pwmtamIII;
            await Task.Delay(500);
            PWMServoTamanhoIV = pwmtamIV;
            await Task.Delay(500);
            PWMServoTamanhoV = pwmtamV;
            await Task.Delay(500);

        }

        /// <summary>
        /// Método que carrega as faixas de estagios de cada cor de estimulo do arquivo de configuração.
        /// </summary>
        public static void LerEstagiosIni()
        {
            // Converting to UInt16 rejects stages above 65535 even though the fields are uint.
            estagiosAzul= new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageBlue")), Convert.ToUInt16(Parametros.SearchValue("SecondStageBlue")));
            estagiosBranco = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageWhite")), Convert.ToUInt16(Parametros.SearchValue("SecondStageWhite")));
            estagiosVerde = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageGreen")), Convert.ToUInt16(Parametros.SearchValue("SecondStageGreen")));
            estagiosVermelho = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageRed")), Convert.ToUInt16(Parametros.SearchValue("SecondStageRed")));
        }

        /// <summary>
        /// Método que dispara o evento que altera o PWM azul.
        /// </summary>
        private static void AlterouPWMAzul(int valor) {
            if (OnAlterouPWMAzul != null)
                OnAlterouPWMAzul(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM branco.
        /// </summary>
        private static void AlterouPWMBranco(int valor) {
            if (OnAlterouPWMBranco != null)
                OnAlterouPWMBranco(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM verde.
        /// </summary>
        private static void AlterouPWMVerde(int valor) {
            if (OnAlterouPWMVerde != null)
                OnAlterouPWMVerde(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM vermelho.
        /// </summary>
        private static void AlterouPWMVermelho(int valor) {
            if (OnAlterouPWMVermelho != null)
                OnAlterouPWMVermelho(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM do tamanho I.
        /// </summary>
        private static void AlterouPWMTI(int valor) {
            if (OnAlterouPWMTamI != null)
                OnAlterouPWMTamI(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM do tamanho II.
        /// </summary>
        private static void AlterouPWMTII(int valor) {
            if (OnAlterouPWMTamII != null)
                OnAlterouPWMTamII(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM do tamanho III.
        /// </summary>
        private static void AlterouPWMTIII(int valor) {
            if (OnAlterouPWMTamIII != null)
                OnAlterouPWMTamIII(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM do tamanho IV.
        /// </summary>
        private static void AlterouPWMTIV(int valor) {
            if (OnAlterouPWMTamIV != null)
                OnAlterouPWMTamIV(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o PWM do tamanho V.
        /// </summary>
        private static void AlterouPWMTV(int valor) {
            if (OnAlterouPWMTamV != null)
                OnAlterouPWMTamV(valor);
        }
        /// <summary>
        /// Método que dispara o evento que altera o tamanho.
        /// </summary>
        private static void AlterouTamanho(int tamanho) {
            if(OnAlterouTamanho!=null)
            OnAlterouTamanho(tamanho);
        }
        /// <summary>
        /// Método que dispara o evento que altera a cor.
        /// </summary>
        private static void AlterouCor(string cor) {
            if(OnAlterouCor!=null)
            OnAlterouCor(cor);
        }

    }

}
