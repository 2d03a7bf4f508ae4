/*
 * Turns per-point exam results held in shared static arrays into one translated verdict text.
 * GHT_laudo first calls AtribuiIndicesDasAreas, which picks point indices for five zones, each
 * split into an upper and a lower group, from the exam program and the eye code; every later check
 * reads those index arrays. The verdict then comes from a fixed order of tests: a count of high
 * deviations, the largest upper-minus-lower score gap, a per-zone ratio against reference sums,
 * and the GH offset. All input comes in through the public static fields, which must be filled
 * before GHT_laudo runs.
 */
using System;
namespace BusinessLogicLayer
{
    public class GHT
    {
        Funcoes funcoes;
        DataAccessLayer.EvsaliaDictionary dictionary;

        /// <summary>
        /// Static and 76 entries long, so every GHT instance reads the same per-point data; the
        /// zone indices used below reach at most 70, so they always fall inside these arrays.
        /// </summary>
        public static float[] probabilidadeGHT = new float[76];
        public static short[] desvioPadrao = new short[76];
        /// <summary>
        /// Offset added to every desvioPadrao value in GH99_5; it is also compared directly with 6
        /// in GHT_laudo and with -2 in GH0_5.
        /// </summary>
        public static int GH = 0;
        public static int[] baseEstatistica05Porcento = new int[76];
        public static int[] baseEstatistica10Porcento = new int[76];
        public static int[] baseEstatistica20Porcento = new int[76];
        public static int[] baseEstatistica50Porcento = new int[76];
        public static short[] vetLimiaresPaciente = new short[76];

        /// <summary>
        /// Paired upper and lower index groups for five zones. The starting sizes match the arrays
        /// AtribuiIndicesDasAreas assigns, and those sizes add up to the 44 slots of allRegion.
        /// </summary>
        private int[] A1Sup = new int[3];
        private int[] A1Inf = new int[3];
        private int[] A2Sup = new int[4];
        private int[] A2Inf = new int[4];
        private int[] A3Sup = new int[5];
        private int[] A3Inf = new int[5];
        private int[] A4Sup = new int[6];
        private int[] A4Inf = new int[6];
        private int[] A5Sup = new int[4];
        private int[] A5Inf = new int[4];
        private int[] allRegion = new int[44];
        /// <summary>
        /// Scratch list that is reused on every call to AtribuiIndicesDasAreas to build allRegion.
        /// </summary>
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Creates the Funcoes helper only when a dictionary is given, but GHT_laudo calls
        /// getTranslation on the dictionary for every outcome, so it needs a non-null dictionary.
        /// </summary>
        public GHT(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
            if (dictionary != null)
                funcoes = new Funcoes(dictionary);
            else
                funcoes = null;
        }

        /// <summary>
        /// Upper-minus-lower reference sums per zone, set only by
        /// CalculaDeltaBaseReferenciaUmPorcento.
        /// </summary>
        private int deltaBase1 { get; set; }
        private int deltaBase2 { get; set; }
        private int deltaBase3 { get; set; }
        private int deltaBase4 { get; set; }
        private int deltaBase5 { get; set; }

        /// <summary>
        /// Upper-minus-lower patient scores per zone, rewritten by calculaDeltaProbPaciente on each
        /// Delta call.
        /// </summary>
        private float deltaProbPaciente1 { get; set; }
        private float deltaProbPaciente2 { get; set; }
        private float deltaProbPaciente3 { get; set; }
        private float deltaProbPaciente4 { get; set; }
        private float deltaProbPaciente5 { get; set; }

        #region Processo de separar as áreas anatômicas pelo programa
        /// <summary>
        /// Fills the ten zone arrays and allRegion from the program and eye code. If neither
        /// program matches, or Olho is not 0 or 1, nothing is assigned, and the arrays keep the
        /// contents from the previous call or from construction.
        /// </summary>
        private void AtribuiIndicesDasAreas()
        {

            if (Dados.DadosExame.Programa == Constantes.Central30)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case 1: //OE
                        A1Sup = new int[] { 31, 32, 33 };
                        A1Inf = new int[] { 41, 42, 43 };
                        A2Sup = new int[] { 21, 22, 23, 24 };
                        A2Inf = new int[] { 51, 52, 53, 54 };
                        A3Sup = new int[] { 19, 20, 28, 29, 30 };
                        A3Inf = new int[] { 38, 39, 40, 49, 50 };
                        A4Sup = new int[] { 5, 6, 11, 12, 13, 14 };
                        A4Inf = new int[] { 59, 60, 61, 62, 67, 68 };
                        A5Sup = new int[] { 7, 8, 15, 16 };
                        A5Inf = new int[] { 63, 64, 69, 70 };

                        // Clear is needed because list is a field; without it, a second call would
                        // append to the old indices and allRegion would grow past 44.
                        list.Clear();
                        list.AddRange(A1Sup);
                        list.AddRange(A1Inf);
                        list.AddRange(A2Sup);
                        list.AddRange(A2Inf);
                        list.AddRange(A3Sup);
                        list.AddRange(A3Inf);
                        list.AddRange(A4Sup);
                        list.AddRange(A4Inf);
                        list.AddRange(A5Sup);
                        list.AddRange(A5Inf);

                        // allRegion holds all ten groups in zone order, upper before lower, and is
                        // what GH99_5 scans.
                        allRegion = list.ToArray();
                        break;

                    case 0: //OD
                        // For eye code 0, A2Sup and A2Inf are the same as for code 1, while the
                        // other zones use the neighbouring points on the other side.
                        A1Sup = new int[] { 32, 33, 34 };
                        A1Inf = new int[] { 42, 43, 44 };
                        A2Sup = new int[] { 21, 22, 23, 24 };
                        A2Inf = new int[] { 51, 52, 53, 54 };
                        A3Sup = new int[] { 25, 26, 35, 36, 37 };
                        A3Inf = new int[] { 45, 46, 47, 55, 56 };
                        A4Sup = new int[] { 7, 8, 13, 14, 15, 16 };
                        A4Inf = new int[] { 61, 62, 63, 64, 69, 70 };
                        A5Sup = new int[] { 5, 6, 11, 12 };
                        A5Inf = new int[] { 59, 60, 67, 68 };


                        list.Clear();
                        list.AddRange(A1Sup);
                        list.AddRange(A1Inf);
                        list.AddRange(A2Sup);
                        list.AddRange(A2Inf);
                        list.AddRange(A3Sup);
                        list.AddRange(A3Inf);
                        list.AddRange(A4Sup);
                        list.AddRange(A4Inf);
                        list.AddRange(A5Sup);
                        list.AddRange(A5Inf);

                        allRegion = list.ToArray();
                        break;
                }
            }
            else if (Dados.DadosExame.Programa == Constantes.Central24)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case 1: //OE
                        // Indices here stop at 53, lower than in the Central30 layout, because
                        // each program numbers its own points.
                        A1Sup = new int[] { 21, 22, 23 };
                        A1Inf = new int[] { 30, 31, 32 };
                        A2Sup = new int[] { 12, 13, 14, 15 };
                        A2Inf = new int[] { 38, 39, 40, 41 };
                        A3Sup = new int[] { 10, 11, 18, 19, 20 };
                        A3Inf = new int[] { 27, 28, 29, 36, 37 };
                        A4Sup = new int[] { 0, 1, 4, 5, 6, 7 };
                        A4Inf = new int[] { 44, 45, 46, 47, 50, 51 };
                        A5Sup = new int[] { 2, 3, 8, 9 };
                        A5Inf = new int[] { 48, 49, 52, 53 };

                        list.Clear();
                        list.AddRange(A1Sup);
                        list.AddRange(A1Inf);
                        list.AddRange(A2Sup);
                        list.AddRange(A2Inf);
                        list.AddRange(A3Sup);
                        list.AddRange(A3Inf);
                        list.AddRange(A4Sup);
                        list.AddRange(A4Inf);
                        list.AddRange(A5Sup);
                        list.AddRange(A5Inf);

                        allRegion = list.ToArray();
                        break;

                    case 0: //OD
                        // Here A1 and A2 match the eye code 1 layout exactly; only A3 to A5 change
                        // with the eye.
                        A1Sup = new int[] { 21, 22, 23 };
                        A1Inf = new int[] { 30, 31, 32 };
                        A2Sup = new int[] { 12, 13, 14, 15 };
                        A2Inf = new int[] { 38, 39, 40, 41 };
                        A3Sup = new int[] { 16, 17, 24, 25, 26 };
                        A3Inf = new int[] { 33, 34, 35, 42, 43 };
                        A4Sup = new int[] { 2, 3, 6, 7, 8, 9 };
                        A4Inf = new int[] { 46, 47, 48, 49, 52, 53 };
                        A5Sup = new int[] { 0, 1, 4, 5 };
                        A5Inf = new int[] { 44, 45, 50, 51 };

                        list.Clear();
                        list.AddRange(A1Sup);
                        list.AddRange(A1Inf);
                        list.AddRange(A2Sup);
                        list.AddRange(A2Inf);
                        list.AddRange(A3Sup);
                        list.AddRange(A3Inf);
                        list.AddRange(A4Sup);
                        list.AddRange(A4Inf);
                        list.AddRange(A5Sup);
                        list.AddRange(A5Inf);

                        allRegion = list.ToArray();
                        break;
                }
            }
        }
        #endregion

        #region Diagnóstico GHT
        public string GHT_laudo()
        {
            string txt = "";
            // Must run before any check, because every test below reads the zone arrays and
            // allRegion.
            AtribuiIndicesDasAreas();

            // The first test that matches decides the text, so the order of these branches is the
            // order of priority.
            if (GH99_5() || GH > 6)
                txt = dictionary.getTranslation("Sensibilidade Anormalmente Elevada");
            else
            {
                if (Delta(100))
                    txt = dictionary.getTranslation("Fora dos Limites Normais");
                else
                {
                    if (sum())
                        txt = dictionary.getTranslation("Fora dos Limites Normais");
                    else
                    {
                        // This is reached only when Delta(100) was false, so a true result here
                        // means some absolute zone gap lies above 50 but at most 100.
                        if (Delta(50))
                        {
                            // Each of the two lower verdicts has a variant chosen by GH0_5, that
                            // is, by GH being -3 or below.
                            if (GH0_5())
                                txt = dictionary.getTranslation("Linha de Fronteira - Redução Geral da Sensibilidade");
                            else
                                txt = dictionary.getTranslation("Linha de Fronteira");
                        }
                        else
                        {
                            if (GH0_5())
                                txt = dictionary.getTranslation("Redução Geral da Sensibilidade");
                            else
                                txt = dictionary.getTranslation("Dentro dos Limites Normais");
                        }
                    }
                }
            }
            return txt;
        }

        /// <summary>
        /// Counts the allRegion points whose deviation plus GH exceeds 0, and those that exceed 5.
        /// Any point over 5 is also over 0, so the result depends only on the second count being
        /// above five. Example: with GH = 2, six points with deviation 4 each give 6 &gt; 5, so
        /// counter2 = 6 and the method returns true; five such points return false.
        /// </summary>
        private bool GH99_5()
        {
            int counter = 0;
            int counter2 = 0;
            for (int i = 0; i < allRegion.Length; i++)
            {
                if ((desvioPadrao[allRegion[i]] + GH) > 0)
                    counter += 1;

                if ((desvioPadrao[allRegion[i]] + GH) > 5)
                    counter2 += 1;
            }

            if (counter == 0 || counter2 == 0)
                return false;
            else if (counter2 > 5)
                return true;
            else
                return false;
        }
        
        //Método Delta
        public bool Delta(float limite)
        {
            // Recomputed on every call, so Delta(100) and Delta(50) in GHT_laudo each recompute
            // the same five gaps from the current static data.
            calculaDeltaProbPaciente();

            // Checks zones 1 to 5 in order and stops at the first one whose absolute gap is
            // strictly above limite. Example: upper 47 and lower 12 give 35, which fails both 50
            // and 100.
            if (Math.Abs(deltaProbPaciente1) > limite)
                return true;

            else if (Math.Abs(deltaProbPaciente2) > limite)
                return true;

            else if (Math.Abs(deltaProbPaciente3) > limite)
                return true;

            else if (Math.Abs(deltaProbPaciente4) > limite)
                return true;

            else if (Math.Abs(deltaProbPaciente5) > limite)
                return true;

            else
                return false;
        }

        //Método Delta de probabilidade*
        public void calculaDeltaProbPaciente()
        {
            // Each gap is upper score minus lower score, so the sign shows which half scored
            // higher; Delta uses only the magnitude.
            deltaProbPaciente1 = SomatoriaProbabilidadeLimiaresPaciente(A1Sup) - SomatoriaProbabilidadeLimiaresPaciente(A1Inf);
            deltaProbPaciente2 = SomatoriaProbabilidadeLimiaresPaciente(A2Sup) - SomatoriaProbabilidadeLimiaresPaciente(A2Inf);
            deltaProbPaciente3 = SomatoriaProbabilidadeLimiaresPaciente(A3Sup) - SomatoriaProbabilidadeLimiaresPaciente(A3Inf);
            deltaProbPaciente4 = SomatoriaProbabilidadeLimiaresPaciente(A4Sup) - SomatoriaProbabilidadeLimiaresPaciente(A4Inf);
            deltaProbPaciente5 = SomatoriaProbabilidadeLimiaresPaciente(A5Sup) - SomatoriaProbabilidadeLimiaresPaciente(A5Inf);
        }

        //Método soma da probabilidade dos limiares*
        public int SomatoriaProbabilidadeLimiaresPaciente(int[] area)
        {
            int pontuacao = 0;
            int total = 0;
            for (int i = 0; i < area.Length; i++)
            {                                                      //para cada ponto dessa área, pega-se sua probabilidade e soma
                // Scores each point by its probability band: 0 at 1.0 or above, 2 from 0.05 up to
                // 1.0, 5 from 0.02, five times the absolute deviation from 0.01, and ten times it
                // below that. Example: probabilities 0.5, 0.03 and 0.005, with deviation -4 on the
                // last, add up to 2 + 5 + 40 = 47.
                if (probabilidadeGHT[area[i]] >= 1.0f)
                    pontuacao = 0;
                else if (probabilidadeGHT[area[i]] >= 0.05f)
                    pontuacao = 2;
                else if (probabilidadeGHT[area[i]] >= 0.02f)
                    pontuacao = 5;
                else if (probabilidadeGHT[area[i]] >= 0.01f)
                    pontuacao = 5 * Math.Abs(desvioPadrao[area[i]]);
                else
                    pontuacao = 10 * Math.Abs(desvioPadrao[area[i]]);
                total += pontuacao;
            }
            return total;
        }

        /// <summary>
        /// Builds per-zone upper-minus-lower reference sums into the deltaBase fields, reading
        /// baseEstatistica10Porcento through SumLimBase01. GHT_laudo does not call it.
        /// </summary>
        public void CalculaDeltaBaseReferenciaUmPorcento()
        {
            deltaBase1 = SumLimBase01(A1Sup) - SumLimBase01(A1Inf);
            deltaBase2 = SumLimBase01(A2Sup) - SumLimBase01(A2Inf);
            deltaBase3 = SumLimBase01(A3Sup) - SumLimBase01(A3Inf);
            deltaBase4 = SumLimBase01(A4Sup) - SumLimBase01(A4Inf);
            deltaBase5 = SumLimBase01(A5Sup) - SumLimBase01(A5Inf);
        }

        #region somatoria dos limiares Padrão
        /// <summary>
        /// Adds ten times the absolute reference value of each point. Example: values -3, 2 and -5
        /// give 30 + 20 + 50 = 100. sum divides by this total.
        /// </summary>
        public int SumLimBase01(int[] area)
        {
            int total = 0;
            for (int i = 0; i < area.Length; i++)
                total += 10 * Math.Abs(baseEstatistica10Porcento[area[i]]);
            return total;
        }
        #endregion

        #region somatoria
        /// <summary>
        /// A zone fails only when both its upper and lower halves score above 1.2% of the
        /// reference. The percentage is taken in decimal, so 30 * 100 / 2000 gives 1.5, which
        /// counts.
        /// </summary>
        public bool sum()
        {
            decimal confianca = 1.2m;                //valores ajustados depois de testes
            // Zones are tried in order and the first that passes returns true. Because &&
            // short-circuits, the lower half is scored only when the upper half passes. A
            // reference total of zero makes the decimal division throw DivideByZeroException.
            // Example: a score of 47 over a reference of 4000 gives 1.175, which does not exceed
            // 1.2.
            if ((SomatoriaProbabilidadeLimiaresPaciente(A1Sup) * 100m / SumLimBase01(A1Sup) > confianca) && ((SomatoriaProbabilidadeLimiaresPaciente(A1Inf) * 100m) / SumLimBase01(A1Inf) > confianca))
                return true;

            else if ((SomatoriaProbabilidadeLimiaresPaciente(A2Sup) * 100m / SumLimBase01(A2Sup) > confianca) && ((SomatoriaProbabilidadeLimiaresPaciente(A2Inf) * 100m) / SumLimBase01(A2Inf) > confianca))
                return true;

            else if ((SomatoriaProbabilidadeLimiaresPaciente(A3Sup) * 100m / SumLimBase01(A3Sup) > confianca) && ((SomatoriaProbabilidadeLimiaresPaciente(A3Inf) * 100m) / SumLimBase01(A3Inf) > confianca))
                return true;

            else if ((SomatoriaProbabilidadeLimiaresPaciente(A4Sup) * 100m / SumLimBase01(A4Sup) > confianca) && ((SomatoriaProbabilidadeLimiaresPaciente(A4Inf) * 100m) / SumLimBase01(A4Inf) > confianca))
                return true;

            else if ((SomatoriaProbabilidadeLimiaresPaciente(A5Sup) * 100m / SumLimBase01(A5Sup) > confianca) && ((SomatoriaProbabilidadeLimiaresPaciente(A5Inf) * 100m) / SumLimBase01(A5Inf) > confianca))
                return true;

            else
                return false;
        }
        #endregion

        /// <summary>
        /// GH must be -3 or lower; GH = -2 returns false.
        /// </summary>
        public bool GH0_5()
        {
            if (GH < -2) return true;
            else return false;
        }
        #endregion
    }
}
