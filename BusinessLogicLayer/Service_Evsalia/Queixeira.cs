/*
 * Sends the three fixed vertical-movement commands through Fluxo's fire-and-forget queue and
 * records the requested direction in Estado.
 */
namespace Service_Evsalia
{
    /// <summary>
    /// Centraliza os métodos de controle do movimento vertical do equipamento
    /// </summary>
    public class Queixeira
    {
        private static readonly byte[] movUP = { 0x00, 0x51, 0x2B, 0x30, 0x30, 0x30, 0x31 };
        private static readonly byte[] movDW = { 0x00, 0x51, 0x2B, 0x30, 0x30, 0x30, 0x32 };
        private static readonly byte[] stop  = { 0x00, 0x51, 0x2B, 0x30, 0x30, 0x30, 0x33 };
        public const int PARADA = 0x00;
        public const int DESCENDO = 0x01;
        public const int SUBINDO = 0x02;
        
        /// <summary>
        /// Set right after queuing, even when EnviarComando drops the command while disconnected,
        /// so it reflects the last request rather than any device acknowledgement.
        /// </summary>
        public static int Estado { get; set; }

        private Queixeira() { }

        public static void Subir()
        {
            Fluxo.EnviarComando(movUP);
            Estado = SUBINDO;
        }

        public static void Descer()
        {
            Fluxo.EnviarComando(movDW);
            Estado = DESCENDO;
        }

        public static void Parar()
        {
            Fluxo.EnviarComando(stop);
            Estado = PARADA;
        }
    }
}
