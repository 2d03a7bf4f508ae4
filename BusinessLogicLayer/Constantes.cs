/*
 * Holds the fixed values shared by the business logic: dB limits, parameter file names, strategy
 * and eye codes, blind-spot and eye-movement coordinates, macula modes and PPAF settings.
 */
namespace BusinessLogicLayer
{
    /// <summary>
    /// All members are const, so their values are copied into any assembly that uses them, and a
    /// change takes effect there only after that assembly is recompiled.
    /// </summary>
    public class Constantes
    {
        /* Limites de dB */
        public const int dbMax = 40;
        public const int dbMin = 0;
        public const int dtParada = 3;
        public const int dtMinimo = 3;

        /* Nomes dos arquivos da paraetrizacao*/
        public const string C30 = "C30.txt";						// central 10~30 -- 64 estímulos
        public const string C24OD = "C24OD.txt";					// central 09~32 -- 54 estímulos
        public const string C24OS = "C24OS.txt";
        public const string C10 = "C10.txt";						// Central 05~20 -- 61 estímulos
        public const string Macula16 = "Macula.txt";				// Central 3~08 -- 53 estímulos
        public const string C3060 = "C3060.txt";					// Peripherico 30~50 e 40~60
        public const string Personalized = "C30.txt";

        /* Constantes de Estratégia */
        public const int Central30 = 0;
        public const int Central24 = 1;
        public const int Central10 = 2;
        public const int Macula = 3;
        public const int Peri3060 = 4;
        public const int ERRO = 99;
        public const int FullThrs	= 0;
        public const int FastThrs	= 1;
        public const int Advanced	= 2;
        public const int Screening = 3;
        public const int Zone2	= 4;
        public const int Zone3	= 5;
        public const int QD	= 6;
        public const int SatFast = 7;

        /* Olhos */
        public const int Direito = 1;
        public const int Esquerdo = 0;

        /* Constantes para ponto cego */
        public const float BSCenterX = 15.5f;
        public const float BSCenterY = -1.5f;
        public const float BSStep = 2.0f;
        public const float BSMaxRange = 10.0f;

        /* Constantes para movimentos oculares */
        public const int R = 300;      //coordenadas lado direito
        public const int L = -150;     //coordenadas lado esquerdo
        public const float DENTRO_PRISMA = 24.3175f; /*teorico*/

        /* Constantes para Macula */
        public const int MAPEAMENTO = 2;
        public const int RETANGULAR = 1;
        public const int POLAR = 0;

        /* constantes do PPAF */
        public const short dbError = 3;
        public const short dbLimit = 35;
        public const float variancia = 4.0f;
        public const short deltaUp = 4;
        public const short deltaDown = 3;
        public const short bigdelta = 6;
        public const short smalldelta = 3;
    }
}
