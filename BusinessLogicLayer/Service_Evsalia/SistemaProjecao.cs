using System;
using System.Text;
using System.Windows.Forms;

namespace Service_Evsalia
{
    public class SistemaProjecao
    {

        private SistemaProjecao() { }
        public delegate void Movimento();
        public static event SistemaProjecao.Movimento SistemaMovimentou;
        /// <summary>
        /// Home frame: 0x00, 'H' and a "+0000" field.
        /// </summary>
        private static byte[] home = new byte[] { 0x00, (byte)'H', (byte)'+', (byte)'0', (byte)'0', (byte)'0', (byte)'0' };
        private static Coordenada posicionamentoAtual = new Coordenada(0,0);
        /// <summary>
        /// Default centre before GravarCentro or stored values change it.
        /// </summary>
        private static Coordenada centroFix = new Coordenada(300,300);
        private static Coordenada coordenadaRCFix = new Coordenada(0, 0);
        /// <summary>
        /// Motor position must stay within 0 to these limits on both axes; CalculaPosicaoInc
        /// enforces it.
        /// </summary>
        public static int MaxCoordX = 650;
        public static int MaxCoordY = 650;
        
        /// <summary>
        /// Posição atual no plano XY
        /// </summary>
        public static  Coordenada PosicaoAtual { get { return posicionamentoAtual; } } //Coordenada em relação ao Motor 0,0
        /// <summary>
        /// Posição atual em plano RC
        /// </summary>
        public static Coordenada CoordenadaRC { get { return coordenadaRCFix; } } // Em relação ao centro fixado
        /// <summary>
        /// Fixa o centro de origem
        /// </summary>
        public static Coordenada CentroFix { get { return centroFix; } set { centroFix = value; } }
        /// <summary>
        /// Posiciona uma coordenada XY sem apresentar estimulo
        /// </summary>
        /// <param name="posicao">Coordenadas que dese posicionar em XY</param>
        /// <param name="dictionary">Dicionario salvo passado para tradução da mensagem</param>
        public static async System.Threading.Tasks.Task PlotarXY( Coordenada posicao, DataAccessLayer.EvsaliaDictionary dictionary)
        {
            int pX = 0; int pY = 0;
            // Both branches compute posicao minus the current position, e.g. current 100 and
            // target 40 gives -60.
            if (posicionamentoAtual.X > posicao.X) pX = posicao.X - posicionamentoAtual.X;
            else pX = -(posicionamentoAtual.X - posicao.X);
            if (posicionamentoAtual.Y > posicao.Y) pY = posicao.Y - posicionamentoAtual.Y;
            else pY = -(posicionamentoAtual.Y - posicao.Y);
            // The relative step is what is sent, not the absolute target.
            Coordenada posicaoFinal = new Coordenada( pX,pY);

            try
            {
                // Updates the tracked position before sending; if the send then times out, the
                // step is taken back below.
                posicao = CalculaPosicaoInc(posicaoFinal, dictionary);
                OnMovimento();                
                byte[] enviar = CriarByteEnviar( posicaoFinal);
                // Byte 17 is the stimulus flag: '0' moves without showing light.
                enviar[17] = (byte)'0';
                byte[] resp = await Fluxo.EnviarAsync(enviar);
                // The "ERRO" marker means the device did not move, so the tracked position steps
                // back.
                if (resp != null && resp[0] == 'E' && resp[1] == 'R' && resp[2] == 'R' && resp[3] == 'O') { CalculaPosicaoInc(new Coordenada(-posicaoFinal.X, -posicaoFinal.Y), dictionary); OnMovimento(); }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, dictionary.getTranslation("Erro ao posicionar [Sistema de Projeção]"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Plota uma coordenada RCFix para o sistema de projeção executar...
        /// </summary>
        /// <param name="coord">Coordenada em referencia a RCFix (Centro)</param>
        /// <param name="dictionary">Dicionario passado para tradução da mensagem</param>
        public static async System.Threading.Tasks.Task PlotarCoordendaRCFix(Coordenada coord, DataAccessLayer.EvsaliaDictionary dictionary)
        {
            int x = coord.X + centroFix.X;
            int y = coord.Y + centroFix.Y;
            await PlotarXY(new Coordenada(x, y), dictionary);
        }
        /// <summary>
        /// Executa o posicionamento no plano XY da coordenada desejada com a intensidade selecionada
        /// </summary>
        /// <param name="posicao">Coordenada desejada</param>
        /// <param name="intensidade">Intensidade do estimulo</param>
        /// <returns>
        ///  0 - Faixa ok
        ///  1 - Faixa ultrapassada
        ///  2 - Sem comunicação
        ///  3 - Erro fatal (Ultrapassou o número de passos...)
        /// </returns>
        public static async System.Threading.Tasks.Task<int> TestaEstimuloXY(Coordenada posicao, double intensidade, DataAccessLayer.EvsaliaDictionary dictionary)
        {
            int pX = 0; int pY = 0;
            if (posicionamentoAtual.X > posicao.X) pX = posicao.X - posicionamentoAtual.X;
            else pX = -(posicionamentoAtual.X - posicao.X);
            if (posicionamentoAtual.Y > posicao.Y) pY = posicao.Y - posicionamentoAtual.Y;
            else pY = -(posicionamentoAtual.Y - posicao.Y);
            Coordenada posicaoFinal = new Coordenada(pX, pY);
            try
            {
                posicao = CalculaPosicaoInc(posicaoFinal, dictionary);
                OnMovimento();
                // Attenuation must be set before CriarByteEnviar reads AtenuacaoPWM into the
                // frame.
                Estimulo.Atenuacao = intensidade;
                byte[] enviar = CriarByteEnviar(posicaoFinal);
                enviar[17] = (byte)'1';

                byte[] resp = await Fluxo.EnviarAsync(enviar);
                // A reply starting "ERRO" means the device rejected the request at this intensity
                // or did not answer; it did not move, so the tracked position steps back.
                if (resp[0] == 'E' && resp[1] == 'R' && resp[2] == 'R' && resp[3] == 'O') { CalculaPosicaoInc(new Coordenada(-posicaoFinal.X, -posicaoFinal.Y), dictionary); OnMovimento(); return 1; } //Passou dos limites... Diminuir intensidade
                else return 0;
            }
            catch (TimeoutException e)
            {
                MessageBox.Show(e.Message + dictionary.getTranslation("\nVerifique os cabos e se o dispositivo está conectado"),
                    dictionary.getTranslation("Estourou tempo limite [Sistema de Projeção]"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 2;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, dictionary.getTranslation("Erro ao posicionar [Sistema de Projeção]"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 3;
            }
        }
        /// <summary>
        /// Plota uma coordenada RCFix para o sistema de projeção executar...
        /// </summary>
        /// <param name="coord">Coordenada em referencia a RCFix (Centro)</param>
        /// <param name="intensidade">Intensidade do estimulo</param>
        public static async System.Threading.Tasks.Task<int> TestaEstimuloRCFix(Coordenada coord, double intensidade, DataAccessLayer.EvsaliaDictionary dictionary)
        {
            // Converts from centre-relative to motor coordinates, e.g. (10,-20) with centre
            // (300,300) gives (310,280).
            int x = coord.X + centroFix.X;
            int y = coord.Y + centroFix.Y;
            int resp = 5;
            int contador = 0;
            // Tries at most twice and stops once a call returns 0.
            while (resp > 0 && contador < 2)
            {
                resp = await TestaEstimuloXY(new Coordenada(x, y), intensidade, dictionary);
                contador++;
            }
            // Returns the joystick status from Fluxo, not the code from TestaEstimuloXY.
            return Fluxo.StatusJoystick;
        } 
        /// <summary>
        /// Cria um array de bytes pronto para ser enviado para o sistema de projeção para fazer um posicionamento e apresentar um estimulo
        /// </summary>
        /// <param name="coord">Coordenada destino (passos)</param>
        /// <returns></returns>
        private static byte[] CriarByteEnviar(Coordenada coord)
        {
            // Move frame of 18 bytes: 0x00 'P', X at 2 to 6, Y at 7 to 11, attenuation at 12 to
            // 16, stimulus flag at 17.
            byte[] arrayretorno = new byte[18];
            byte[] atenuacao = Estimulo.AtenuacaoPWM; // 0 a 255
            Array.Copy(new byte[] { 0x00, (byte)'P' }, 0, arrayretorno, 0, 2);
            Array.Copy(coord.BX, 0, arrayretorno, 2, coord.BX.Length);
            Array.Copy(coord.BY, 0, arrayretorno, 7, coord.BY.Length);
            // Assumes AtenuacaoPWM is at most five bytes so it ends before the flag at 17.
            Array.Copy(atenuacao, 0, arrayretorno, 12, atenuacao.Length);
            Array.Copy(new byte[] { (byte)'0' }, 0, arrayretorno, 17, 1);
            return arrayretorno;
        }
        /// <summary>
        /// Reseta o motor X e Y, ou seja, faz o sistema de projeção ir para o 0,0 XY no plano
        /// </summary>
        public static async System.Threading.Tasks.Task ResetarMotores()
        {
            // The tracked position is zeroed before the home command is sent, so it is reported as
            // home even if the send fails.
            posicionamentoAtual.X = 0; posicionamentoAtual.Y = 0;
            coordenadaRCFix.X = posicionamentoAtual.X - centroFix.X;
            coordenadaRCFix.Y = posicionamentoAtual.Y - centroFix.Y;
            OnMovimento();
            // Home is sent twice with 200 ms pauses between.
            await Fluxo.EnviarAsync(home);
            await System.Threading.Tasks.Task.Delay(200);
            await Fluxo.EnviarAsync(home);
            await System.Threading.Tasks.Task.Delay(200);
        }
        /// <summary>
        /// Calcula o próximo passo para int e passa o passo para o plano XY 
        /// Calcula o passo da coordenada
        /// </summary>
        /// <param name="passos">Passos desejados</param>
        /// <returns>Próxima posição desejada em coordenadas XY</returns>
        private static Coordenada CalculaPosicaoInc(Coordenada passos, DataAccessLayer.EvsaliaDictionary dictionary)
        {
            // Adds relative steps to the current position; the result must lie within 0 to
            // MaxCoordX and 0 to MaxCoordY.
            int x = posicionamentoAtual.X + passos.X;
            int y = posicionamentoAtual.Y + passos.Y;
            if (x >= 0 && x <= MaxCoordX && y >= 0 && y <= MaxCoordY)
            {
                posicionamentoAtual.X = x;
                posicionamentoAtual.Y = y;
                coordenadaRCFix.X = posicionamentoAtual.X - centroFix.X;
                coordenadaRCFix.Y = posicionamentoAtual.Y - centroFix.Y;
                return new Coordenada( passos.X,passos.Y);
            }
            else
            {
                // Raises before any state changes, so an out-of-range move leaves the tracked
                // position as it was.
                throw new Exception(dictionary.getTranslation("Ultrapassou o numero de passos."));
            }
        }
        /// <summary>
        /// Configura a velocidade do motor (Padrao 150HZ)
        /// </summary>
        /// <param name="veloc">Valor da velocidade</param>
        public static void VelocidadeMotores(int veloc)
        {
            // Only BX, the positive speed, goes into both frames; the negated Y value is unused.
            Coordenada VelM = new Coordenada(veloc,-veloc);
            byte[] Vel_M1 = new byte[7];
            byte[] Vel_M2 = new byte[7];
            Array.Copy(new byte[] { 0x00, (byte)'e' }, 0, Vel_M1, 0, 2);
            Array.Copy(VelM.BX, 0, Vel_M1, 2, VelM.BX.Length);
            Array.Copy(new byte[] { 0x00, (byte)'e' }, 0, Vel_M2, 0, 2);
            Array.Copy(VelM.BX, 0, Vel_M2, 2, VelM.BX.Length);
            Fluxo.EnviarComando(Vel_M1);
            Fluxo.EnviarComando(Vel_M2);
        }


        /// <summary>
        /// Grava e atualiza o parametros.ini o ponto de centro atual
        /// </summary>
        public static void GravarCentro(bool Full)
        {
            // Copies the current motor position as the new centre and saves it under the full-step
            // or half-step keys.
            centroFix = posicionamentoAtual;
            if (Full)
            {
                BusinessLogicLayer.Parametros.UpdateIni("CentroXF", centroFix.X.ToString());
                BusinessLogicLayer.Parametros.UpdateIni("CentroYF", centroFix.Y.ToString());
            }
            else
            {
                BusinessLogicLayer.Parametros.UpdateIni("CentroXH", centroFix.X.ToString());
                BusinessLogicLayer.Parametros.UpdateIni("CentroYH", centroFix.Y.ToString());
            }
        }
        /// <summary>
        /// Posiciona o ponto central fixado
        /// </summary>
        /// <param name="dictionary">Dicionario passado para que ele possa traduzir as mensagens de erro</param>
        public static async System.Threading.Tasks.Task PosicionaCentro(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            await ResetarMotores();
            // Extra 500 ms after homing before moving to the centre.
            await System.Threading.Tasks.Task.Delay(500);
            await SistemaProjecao.PlotarXY(centroFix, dictionary);
        }
        /// <summary>
        /// Muda o modo do motor para full step
        /// </summary>
        public static void ModoFull() { Fluxo.EnviarComando(new byte[] { 0x00, (byte)'M', (byte)'F'}); }
        /// <summary>
        /// Muda o modo do motor para half step
        /// </summary>
        public static void ModoHalf() { Fluxo.EnviarComando(new byte[] { 0x00, (byte)'M', (byte)'H'}); }
        /// <summary>
        /// Solta o motor fazendo com que os motores não possa segura-lo
        /// </summary>
        public static void ModoFree() { Fluxo.EnviarComando(new byte[] { 0x00, (byte)'D' }); }
        /// <summary>
        /// Trava o eixo no motor
        /// </summary>
        public static void ModoHold() { Fluxo.EnviarComando(new byte[] { 0x00, (byte)'O' }); }
        /// <summary>
        /// Configura a folga do motor
        /// </summary>
        /// <param name="folga"></param>
        public static void AtivarFolga(int folga)
        {
            // The leading '0' is a placeholder overwritten by 0x00; values above 9999 give a
            // longer frame.
            string s = "0MC" + folga.ToString("0000");
            byte[] b = Encoding.UTF8.GetBytes(s);
            b[0] = 0x00;
            Fluxo.EnviarComando(b);
        }
        /// <summary>
        /// Configura a taxa de decremento (como se fosse uma aceleração ao iniciar movimento)
        /// </summary>
        /// <param name="taxa"></param>
        public static void TaxaDecrementoDelay(int taxa)
        {
            string s = "0MA" + taxa.ToString("0000");
            byte[] b = Encoding.UTF8.GetBytes(s);
            b[0] = 0x00;
            Fluxo.EnviarComando(b);
        }
        /// <summary>
        /// Configura o delay entre os passos no fim do movimento
        /// </summary>
        /// <param name="delay"></param>
        public static void DelayMotor(int delay)
        {
            string s = "0Me" + delay.ToString("0000");
            byte[] b = Encoding.UTF8.GetBytes(s);
            b[0] = 0x00;
            Fluxo.EnviarComando(b);
        }
        /// <summary>
        /// Evento que informa de um deslocamento do sistema de projeção
        /// </summary>
        private static void OnMovimento()
        { if (SistemaMovimentou != null) SistemaMovimentou(); }
    }
}
