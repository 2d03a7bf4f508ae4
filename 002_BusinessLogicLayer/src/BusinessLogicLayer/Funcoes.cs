using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Eye under test, as Dados.DadosExame.Olho holds it. NLoadNormalRef mirrors the stored normal
    /// table only for eye 0, and eye 1 keeps the blind spot at indices 35 and 45 of the 30-2
    /// layout. Constantes.Direito and Constantes.Esquerdo carry the opposite numbers and are not
    /// used for the eye.
    /// </summary>
    public enum OlhoPaciente
    {
        Direito = 0,
        Esquerdo = 1
    }

    /// <summary>
    /// Test programs that have a normal table, as Dados.DadosExame.Programa holds them. The values
    /// match Constantes.Central30 and Constantes.Central24.
    /// </summary>
    public enum TipoPrograma
    {
        Programa30_2 = 0,
        Programa24_2 = 1
    }

    /// <summary>
    /// Helpers shared by the exam strategies and the normal reference. The dictionary compares
    /// translated texts in every language.
    /// </summary>
    public class Funcoes
    {
        private EvsaliaDictionary dictionary;

        public Funcoes(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
        }

        /// <summary>
        /// Arms the false-negative catch trial on the point VerifyFalseNegative drew into
        /// Dados.gPontoFN. The exam loop presents the trial and clears the flag.
        /// </summary>
        public void EnableFalseNegative()
        {
            Dados.gFalseNegative = true;
        }

        /// <summary>
        /// Turns the 76-value Central 30 normal vector into the 54-value 24-2 vector. olho is an eye
        /// label in any language: "Olho Esquerdo" drops the left-eye list of ReduzBase24, any other
        /// label the right-eye list. The input array is not changed.
        /// </summary>
        public static short[] eliminaPontos(short[] vetor, string olho, EvsaliaDictionary dictionary)
        {
            return NormalRefClass.ReduzBase24(vetor, dictionary.compareAtEveryLanguage(olho, "Olho Esquerdo"));
        }
    }
}
