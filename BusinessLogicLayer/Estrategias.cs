/*
 * Applies the per-answer stepping rules that move one test point's stimulus attenuation toward a
 * finished value. Each rule method takes the answer code (1 for not seen, 2 for seen), the
 * caller's TMatExame array and a point index. It updates that entry's Atenuacao, Status and
 * bracket fields in place and returns 1 when the point has ended. A point ending with Status '='
 * raises the static Dados.gContIgual counter, may be restarted by setLimiarFlutuacao for a repeat
 * measurement, and may lead to VerifyFalseNegative, which uses the Funcoes built by
 * loadDictionary. Because progress lives in the entries and in Dados, answers for a point must
 * arrive in order.
 */
using System;
using DataAccessLayer;
using System.Linq;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Status codes used throughout: '+' means the last step lowered the attenuation after a miss,
    /// '-' means it raised it after a hit, '=' means the point is finished, and 'L' means
    /// setLimiarFlutuacao has restarted the point for a repeat measurement. Exam progress is not
    /// kept in this class; methods read and write the TMatExame entry they are given and static
    /// Dados fields.
    /// </summary>
    public class Estrategias
    {
        private EvsaliaDictionary dictionary;
        /// <summary>
        /// Built only by loadDictionary and used only in VerifyFalseNegative, once a catch point
        /// has been drawn.
        /// </summary>
        private Funcoes funcoes;

        /// <summary>
        /// Goes through loadDictionary so that construction and any later dictionary swap set
        /// funcoes by the same rule, including the null case.
        /// </summary>
        public Estrategias(EvsaliaDictionary dictionary)
        {
            this.loadDictionary(dictionary);
        }

        /// <summary>
        /// A null dictionary leaves funcoes null. VerifyFalseNegative calls funcoes.EnableFalseNegative when
        /// it draws a catch trial, so a dictionary must be loaded before any threshold can finish
        /// with false-negative trials enabled.
        /// </summary>
        public void loadDictionary(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
            if (dictionary != null)
                this.funcoes = new Funcoes(dictionary);
            else
                this.funcoes = null;
        }

        /// <summary>
        /// Single-answer screening: outside LimQuad mode a miss ends the point at -1 and a hit ends
        /// it at its current attenuation, so each point takes one presentation. Only the LimQuad
        /// branch can return 0.
        /// </summary>
        public byte Screening2Z(byte paciente_viu, TMatExame[] matExame, int idPto)
        {
            // With LimQuad on, the point runs a full threshold instead of the screening rule, and
            // FullThreshold's result tells whether it is finished.
            if (Dados.LimQuad)
            {
                return FullThreshold(paciente_viu, matExame, idPto);
            }
            else
            {
                // Cleared before the answer is examined, so the entry is marked as presented even
                // when the answer code is neither 1 nor 2.
                matExame[idPto].primeiro = false;
                switch (paciente_viu)
                {
                    case 1:
                        {
                            // -1 is the value this class uses for a point that ends on a miss with
                            // nothing left to try; here a single miss is enough.
                            matExame[idPto].Atenuacao = -1;
                            matExame[idPto].Status = '=';
                            // Counted here because this branch does not go through FullThreshold,
                            // which does its own counting.
                            Dados.gContIgual++;
                        }
                        break;
                    case 2:
                        {
                            matExame[idPto].Status = '=';
                            Dados.gContIgual++;
                        }
                        break;
                }

            }
            // Reached for both answers and for any other code; with another code the entry is left
            // as it was apart from primeiro.
            return 1;
        }

        /// <summary>
        /// Two-try screening: a hit ends the point at its current attenuation, a first miss drops
        /// the stimulus to 0 and asks again, and a second miss at 0 ends the point at -1. Returns 1
        /// when finished and 0 while the retest at 0 is pending; with LimQuad set the full
        /// threshold rule decides instead.
        /// </summary>
        public byte Screening3Z(byte paciente_viu, TMatExame[] matExame, int idPto)
        {
            byte c = 0;
            if (Dados.LimQuad)
            {
                c = FullThreshold(paciente_viu, matExame, idPto);
            }
            else
            {
                matExame[idPto].primeiro = false;
                switch (paciente_viu)
                {
                    case 1:
                        {
                            // A miss at 0 attenuation, either on the retest or on a point that
                            // started at 0, ends it at -1.
                            if (matExame[idPto].Atenuacao == 0)
                            {
                                matExame[idPto].Atenuacao = -1;
                                matExame[idPto].Status = '=';
                                Dados.gContIgual++;
                                c = 1;
                            }
                            else
                            {
                                // First miss at a nonzero level: the point stays open with Status
                                // '+' and its next presentation is at 0. Example: missed at 24,
                                // retested at 0.
                                matExame[idPto].Atenuacao = 0;
                                matExame[idPto].Status = '+';
                                c = 0;
                            }

                        }
                        break;
                    case 2:
                        {
                            // Both branches finish the point at its current attenuation; the first
                            // only writes 0 over a value that is already 0. Example: missed at 24,
                            // then seen at 0, the point ends at 0.
                            if (matExame[idPto].Atenuacao == 0)
                            {
                                matExame[idPto].Atenuacao = 0;
                                matExame[idPto].Status = '=';
                                c = 1;
                                Dados.gContIgual++;
                            }
                            else
                            {
                                matExame[idPto].Status = '=';
                                Dados.gContIgual++;
                                c = 1;
                            }
                        }
                        break;
                }
            }
            // Stays 0 for an answer code other than 1 or 2.
            return c;
        }

        /// <summary>
        /// Screening with a downward staircase: a hit at or above limiarInicial ends the point at
        /// limiarInicial, while a miss opens a bracket that steps down by 6, then by 3 after the
        /// first reversal, and stops at the second reversal with the integer mean of the last
        /// missed and last seen levels. primeiro is kept until the first miss, so the 6 step is
        /// chosen once.
        /// </summary>
        public byte ScreeningQD(byte paciente_viu, TMatExame[] matExame, int idPto)
        {
            byte c = 0;
            if (Dados.LimQuad)
            {
                c = FullThreshold(paciente_viu, matExame, idPto);
            }
            else
            {
                switch (paciente_viu)
                {
                    case 1:
                        {
                            // A miss at 0 ends the point at -1.
                            if (matExame[idPto].Atenuacao == 0)
                            {
                                matExame[idPto].primeiro = false;
                                matExame[idPto].Atenuacao = -1;
                                matExame[idPto].Status = '=';
                                c = 1;
                            }

                            // laço de decremento
                            else
                            {
                                // Every miss above 0 updates the upper edge of the bracket before
                                // the next step is chosen.
                                matExame[idPto].UltAtenNaoVista = matExame[idPto].Atenuacao;

                                //primeira nao apresentacao
                                if (matExame[idPto].primeiro)
                                {
                                    matExame[idPto].primeiro = false;
                                    matExame[idPto].UltAtenVista = 0;
                                    matExame[idPto].NCruzou = 0;
                                    // The first miss opens the search with a 6 step, and
                                    // UltAtenVista starts at 0 as the lower edge until a hit is
                                    // recorded. Example: missed at 30, the next level is 24.
                                    matExame[idPto].Delta = 6;

                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                    // Levels are kept at 0 or above; a first miss at 4 gives -2,
                                    // stored as 0.
                                    if (matExame[idPto].Atenuacao <= 0)
                                        matExame[idPto].Atenuacao = 0;

                                    matExame[idPto].Status = '+';
                                    c = 0;
                                }
                                else
                                {
                                    // '-' means the previous answer was a hit that raised the
                                    // level, so this miss is a reversal; NCruzou counts reversals
                                    // and the step shrinks to 3.
                                    if (matExame[idPto].Status == '-')
                                    {
                                        //cruzou o limiar
                                        matExame[idPto].NCruzou++;
                                        matExame[idPto].Delta = 3;

                                        if (matExame[idPto].NCruzou >= 2) //parada
                                        {
                                            matExame[idPto].Status = '=';
                                            // Ends at the second reversal with the integer mean of
                                            // the bracket. Example with limiarInicial 30 and a
                                            // start at 30: miss at 30 gives 24, hit at 24 (first
                                            // reversal) gives 27, miss at 27 (second reversal)
                                            // gives (27 + 24) / 2 = 25.
                                            matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                            c = 1;
                                        }
                                        else
                                        {
                                            matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                            if (matExame[idPto].Atenuacao <= 0)
                                                matExame[idPto].Atenuacao = 0;

                                            matExame[idPto].Status = '+';
                                            c = 0;
                                        }
                                    }
                                    else
                                    {
                                        // Consecutive misses keep stepping down by the current
                                        // Delta, 6 before any reversal and 3 after.
                                        matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                        if (matExame[idPto].Atenuacao <= 0)
                                            matExame[idPto].Atenuacao = 0;

                                        matExame[idPto].Status = '+';
                                        c = 0;
                                    }
                                }
                            }
                        }
                        break;
                    case 2:
                        {
                            //laço de incremento
                            if (matExame[idPto].Atenuacao >= matExame[idPto].limiarInicial)
                            {
                                // A hit at or above limiarInicial ends the point there without
                                // bracketing; primeiro is set back to true, so a later not-seen
                                // call on this entry takes the first-miss branch again.
                                matExame[idPto].primeiro = true;
                                matExame[idPto].Atenuacao = matExame[idPto].limiarInicial;
                                matExame[idPto].Status = '=';
                                c = 1;
                            }
                            else
                            {
                                // Below limiarInicial, the hit becomes the lower edge of the
                                // bracket.
                                matExame[idPto].UltAtenVista = matExame[idPto].Atenuacao;

                                //nao foi a primeira apresentacao
                                if (matExame[idPto].Status == '+')
                                {
                                    //cruzou o limiar
                                    matExame[idPto].NCruzou++;
                                    // Status '+' means the previous answer was a miss, so this hit
                                    // is a reversal counted in NCruzou; the stop rule and trace
                                    // match the miss side.
                                    matExame[idPto].Delta = 3;

                                    if (matExame[idPto].NCruzou >= 2) //parada
                                    {
                                        matExame[idPto].Status = '=';
                                        matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                        c = 1;
                                    }
                                    else
                                    {
                                        matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                                        // Upward steps stop at Constantes.dbMax.
                                        if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                            matExame[idPto].Atenuacao = Constantes.dbMax;

                                        matExame[idPto].Status = '-';
                                        c = 0;
                                    }
                                }
                                else
                                {
                                    // Delta is not written on this path, so the step is the Delta
                                    // the entry already holds: 6 after a first miss, 3 after a
                                    // reversal, or its prior value if no miss has happened in this
                                    // method.
                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                                    if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                        matExame[idPto].Atenuacao = Constantes.dbMax;

                                    matExame[idPto].Status = '-';
                                    c = 0;
                                }

                            }
                        }
                        break;
                }
                // Counted only in the non-LimQuad branch; in the LimQuad branch FullThreshold does
                // its own counting.
                if (matExame[idPto].Status == '=')
                    Dados.gContIgual++;
            }
            return c;
        }

        /// <summary>
        /// Runs after a point reaches '=' and, while NumLimOK is below TotalLim, stores the
        /// finished level in Lim1, Lim2 or Lim3 and may restart the point with Status 'L' and
        /// primeiro true. gContFlutuacao rises for the second and third results but not the first,
        /// so gContIgual - gContFlutuacao goes up by one per point however often it is measured.
        /// Example with TotalLim 3 under FullThrs: ends at 27, restarts at 24; ends at 25, restarts
        /// at 22; the third result goes to Lim3.
        /// </summary>
        public void setLimiarFlutuacao(TMatExame[] matExame, int idPto)
        {
            if (matExame[idPto].Status == '=')
            {
                //aplica limiar de flutuacao do teste
                if (matExame[idPto].NumLimOK < matExame[idPto].TotalLim)
                {
                    switch (matExame[idPto].NumLimOK)
                    {
                        // First result: Advanced restarts from 20 and FullThrs or FastThrs from 3
                        // below the result; for any other strategy the attenuation stays at the
                        // result while Status still becomes 'L'.
                        case 0:
                            matExame[idPto].NumLimOK = 1;
                            matExame[idPto].Lim1 = matExame[idPto].Atenuacao;
                            matExame[idPto].primeiro = true;
                            matExame[idPto].Status = 'L';
                            if (Dados.DadosExame.Estrategia == Constantes.Advanced)
                                matExame[idPto].Atenuacao = 20;
                            else if (Dados.DadosExame.Estrategia == Constantes.FullThrs ||
                                Dados.DadosExame.Estrategia == Constantes.FastThrs)
                                matExame[idPto].Atenuacao = matExame[idPto].Lim1 - 3;
                            break;
                        // Second result: a third run is set up only if TotalLim allows it and only
                        // for Advanced or FullThrs; under FastThrs or any other strategy Status
                        // stays '=' and the point ends here with two results.
                        case 1:
                            matExame[idPto].NumLimOK = 2;
                            matExame[idPto].Lim2 = matExame[idPto].Atenuacao;
                            if (matExame[idPto].NumLimOK < matExame[idPto].TotalLim)
                            {
                                if (Dados.DadosExame.Estrategia == Constantes.Advanced)
                                {
                                    matExame[idPto].primeiro = true;
                                    matExame[idPto].Atenuacao = 20;
                                    matExame[idPto].Status = 'L';
                                }
                                else if (Dados.DadosExame.Estrategia == Constantes.FullThrs)
                                {
                                    matExame[idPto].primeiro = true;
                                    matExame[idPto].Atenuacao = matExame[idPto].Lim2 - 3;
                                    matExame[idPto].Status = 'L';
                                }
                            }
                            else
                                matExame[idPto].Status = '=';

                            // Counted for the second result whether or not a third run follows.
                            Dados.gContFlutuacao++;
                            break;

                        // Third result: stored and the point finishes; NumLimOK 3 is the highest
                        // value this switch handles.
                        case 2:
                            matExame[idPto].NumLimOK = 3;
                            matExame[idPto].Lim3 = matExame[idPto].Atenuacao;
                            matExame[idPto].Status = '=';
                            Dados.gContFlutuacao++;
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Threshold with a fixed 3 step that stops at the first reversal, returning the integer
        /// mean of the last missed and last seen levels. Example: seen at 25 gives 28; missed at 28
        /// ends at (28 + 25) / 2 = 26. A finished point is then counted, may be sent to
        /// setLimiarFlutuacao, and when the result is 1 with neither LF nor LimQuad set,
        /// VerifyFalseNegative runs.
        /// </summary>
        public byte FastThreshold(byte paciente_viu, TMatExame[] matExame, int idPto)
        {
            byte c = 0;

            switch (paciente_viu)
            {
                case 1:
                    {
                        // A miss at 0 ends the point at -1 whether or not it is the first
                        // presentation.
                        if (matExame[idPto].Atenuacao == 0)
                        {
                            matExame[idPto].Atenuacao = -1;
                            matExame[idPto].Status = '=';
                            c = 1;
                        }
                        else
                        {
                            matExame[idPto].UltAtenNaoVista = matExame[idPto].Atenuacao;

                            //primeira nao apresentacao
                            if (matExame[idPto].primeiro)
                            {
                                matExame[idPto].primeiro = false;
                                matExame[idPto].UltAtenVista = 0;
                                matExame[idPto].NCruzou = 0;
                                // First miss: the lower edge starts at 0 and the level drops by 3,
                                // clamped at 0. Example: missed at 25 gives 22.
                                matExame[idPto].Delta = 3;

                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                if (matExame[idPto].Atenuacao <= 0)
                                    matExame[idPto].Atenuacao = 0;

                                matExame[idPto].Status = '+';
                                c = 0;
                            }
                            else
                            {
                                // '-' means the previous answer was a hit, so this miss is the
                                // reversal that ends the point; otherwise the level keeps stepping
                                // down by 3.
                                if (matExame[idPto].Status == '-')
                                {
                                    matExame[idPto].Status = '=';
                                    // (28 + 25) / 2 is integer division giving 26, which
                                    // Math.Round leaves as 26.
                                    matExame[idPto].Atenuacao = (int)Math.Round((double)((matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2));
                                    c = 1;
                                }
                                else
                                {
                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                    if (matExame[idPto].Atenuacao <= 0)
                                        matExame[idPto].Atenuacao = 0;

                                    matExame[idPto].Status = '+';
                                    c = 0;
                                }
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // Every hit becomes the lower edge of the bracket.
                        matExame[idPto].UltAtenVista = matExame[idPto].Atenuacao;

                        //primeira apresentacao
                        if (matExame[idPto].primeiro)
                        {

                            matExame[idPto].primeiro = false;
                            matExame[idPto].NCruzou = 0;
                            // First hit: the upper edge is set to dbMax until a miss is recorded,
                            // and the level rises by 3, clamped at dbMax.
                            matExame[idPto].UltAtenNaoVista = Constantes.dbMax;
                            matExame[idPto].Delta = 3;

                            matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                            if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                matExame[idPto].Atenuacao = Constantes.dbMax;

                            matExame[idPto].Status = '-';
                            c = 0;
                        }
                        else
                        {
                            // '+' means the previous answer was a miss, so this hit ends the
                            // point. Example: missed at 25 (down to 22), then seen at 22 gives (25
                            // + 22) / 2 = 23.
                            if (matExame[idPto].Status == '+')
                            {
                                matExame[idPto].Status = '=';
                                matExame[idPto].Atenuacao = (int)Math.Round((double)((matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2));
                                c = 1;
                            }
                            else if (matExame[idPto].UltAtenVista >= Constantes.dbMax)
                            {
                                // Seen at the 40 dB maximum: there is no higher level, so the point
                                // finishes at 40.
                                matExame[idPto].Status = '=';
                                matExame[idPto].Atenuacao = Constantes.dbMax;
                                c = 1;
                            }
                            else
                            {
                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                                if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                    matExame[idPto].Atenuacao = Constantes.dbMax;

                                matExame[idPto].Status = '-';
                                c = 0;
                            }
                        }

                    }
                    break;
            }
            // Runs after the answer step for every outcome; only '=' points are counted.
            if (matExame[idPto].Status == '=')
            {
                Dados.gContIgual++;

                // Repeat measurements are requested only when gFlutuacao is on, LF is off, this
                // point's gExame entry has SF set and LimQuad is off.
                if (Dados.gFlutuacao && !Dados.DadosExame.LF && Dados.gExame[idPto].SF && !Dados.LimQuad)
                {
                    setLimiarFlutuacao(matExame, idPto);
                }
            }

            // setLimiarFlutuacao does not change c, so it is still 1 here and the method returns 1
            // even when the point has just been restarted with Status 'L'.
            if (c == 1 && !Dados.DadosExame.LF && !Dados.LimQuad)
                VerifyFalseNegative();

            return c;
        }

        /// <summary>
        /// Staircase where the first answer moves the level by 6, each reversal (a hit after '+', a
        /// miss after '-') is counted in NCruzou and sets the step to 3, and the second reversal
        /// ends the point with the integer mean of the last missed and last seen levels. Example
        /// starting at 25, with dbMax above 31: seen gives 31, missed at 31 gives 28, seen at 28
        /// ends at (31 + 28) / 2 = 29.
        /// </summary>
        public byte FullThreshold(byte paciente_viu, TMatExame[] matExame, int idPto)
        {
            byte c = 0;

            switch (paciente_viu)
            {
                case 1:
                    {
                        //laço de decremento
                        if (matExame[idPto].Atenuacao == 0)
                        {
                            matExame[idPto].Atenuacao = -1;
                            matExame[idPto].Status = '=';
                            c = 1;
                        }
                        else
                        {
                            // Each miss records the upper edge before the step is chosen.
                            matExame[idPto].UltAtenNaoVista = matExame[idPto].Atenuacao;

                            //primeira nao apresentacao
                            if (matExame[idPto].primeiro)
                            {
                                matExame[idPto].primeiro = false;
                                matExame[idPto].UltAtenVista = 0;
                                matExame[idPto].NCruzou = 0;
                                // First miss: the lower edge starts at 0 and the first step is 6.
                                // Example: missed at 25 gives 19.
                                matExame[idPto].Delta = 6;

                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                if (matExame[idPto].Atenuacao <= 0)
                                    matExame[idPto].Atenuacao = 0;

                                matExame[idPto].Status = '+';
                                c = 0;
                            }
                            else
                            {
                                // '-' means the previous hit raised the level, so this miss is a
                                // reversal.
                                if (matExame[idPto].Status == '-')
                                {
                                    //cruzou o limiar
                                    matExame[idPto].NCruzou++;
                                    matExame[idPto].Delta = 3;

                                    // NCruzou reaches 2 on the second reversal; reversals on the
                                    // miss side and the hit side count toward the same total.
                                    if (matExame[idPto].NCruzou >= 2) //parada
                                    {
                                        matExame[idPto].Status = '=';
                                        matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                        c = 1;
                                    }
                                    else
                                    {
                                        matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                        if (matExame[idPto].Atenuacao <= 0)
                                            matExame[idPto].Atenuacao = 0;

                                        matExame[idPto].Status = '+';
                                        c = 0;
                                    }
                                }
                                else
                                {
                                    // Further misses keep stepping down by the current Delta and
                                    // clamp at 0, so a point missed repeatedly reaches 0 and then
                                    // ends at -1.
                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - matExame[idPto].Delta;
                                    if (matExame[idPto].Atenuacao <= 0)
                                        matExame[idPto].Atenuacao = 0;

                                    matExame[idPto].Status = '+';
                                    c = 0;
                                }
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // Each hit records the lower edge.
                        matExame[idPto].UltAtenVista = matExame[idPto].Atenuacao;

                        //primeira apresentacao
                        if (matExame[idPto].primeiro)
                        {

                            matExame[idPto].primeiro = false;
                            matExame[idPto].NCruzou = 0;
                            // dbMax stands as the upper edge until a miss is recorded, and the
                            // early stop below averages against it.
                            matExame[idPto].UltAtenNaoVista = Constantes.dbMax;
                            matExame[idPto].Delta = 6;

                            matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                            if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                matExame[idPto].Atenuacao = Constantes.dbMax;

                            matExame[idPto].Status = '-';
                            c = 0;
                        }
                        else
                        {
                            //laço de incremento
                            if (matExame[idPto].Status == '+')
                            {
                                //cruzou o limiar
                                matExame[idPto].NCruzou++;
                                // A hit after a '+' step is a reversal; the step drops to 3 for
                                // the climb that follows.
                                matExame[idPto].Delta = 3;

                                if (matExame[idPto].NCruzou >= 2) //parada
                                {
                                    matExame[idPto].Status = '=';
                                    matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                    c = 1;
                                }
                                else
                                {
                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                                    if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                        matExame[idPto].Atenuacao = Constantes.dbMax;

                                    matExame[idPto].Status = '-';
                                    c = 0;
                                }
                            }
                            else if (matExame[idPto].UltAtenVista >= Constantes.dbMax)
                            {
                                // The early stop: seen at the 40 dB maximum, the point finishes
                                // averaged against the unseen bracket.
                                matExame[idPto].Status = '=';
                                // When no miss has been recorded since the first hit,
                                // UltAtenNaoVista is still dbMax, so the point ends at exactly
                                // dbMax.
                                matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                c = 1;
                            }
                            else
                            {
                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + matExame[idPto].Delta;
                                if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                                    matExame[idPto].Atenuacao = Constantes.dbMax;

                                matExame[idPto].Status = '-';
                                c = 0;
                            }

                        }

                    }
                    break;
            }

            if (matExame[idPto].Status == '=')
            {
                Dados.gContIgual++;

                if (Dados.gFlutuacao && !Dados.DadosExame.LF && Dados.gExame[idPto].SF && !Dados.LimQuad)
                {
                    setLimiarFlutuacao(matExame, idPto);
                }
            }

            // ThrRel is checked only here, not in the other methods that call VerifyFalseNegative.
            if (c == 1 && !Dados.DadosExame.LF && !Dados.DadosExame.ThrRel && !Dados.LimQuad)
                VerifyFalseNegative();

            return c;
        }

        /// <summary>
        /// Moves four linked points together during the traversal phase and finishes one point with
        /// a single step of 2 in the final phase; Dados.gFimsat chooses the phase. In traversal
        /// each answer shifts the point and the other three members of its mattop group by a share
        /// of each one's own limiarBaseRef, then marks all four '-' after a hit or '+' after a
        /// miss; this phase returns 0 and does no counting.
        /// </summary>
        public byte Sat(byte paciente_viu, TMatExame[] matExame, int idPto, TMatrizTop[] mattop)
        {
            byte c = 0;
            float aten = 0;
            int idPto1, idPto2, idPto3, idPto4, atenuacao = 0;
            int mt;  //matriz topográfica
            int pt; //posição na matriz topografica
            // MatTop picks the group in mattop and PtMatTop (1 to 4) says which slot this point
            // fills; the other three slots come from p1 to p4 of that group. A pt outside 1 to 4
            // changes nothing.
            mt = matExame[idPto].MatTop;
            pt = matExame[idPto].PtMatTop;

            //percorrimento (nao esta em Sat final)
            if (!Dados.gFimsat)
            {
                switch (paciente_viu)
                {
                    case 2: //Atenuaçao aumenta
                        {
                            switch (pt)
                            {
                                // Slot 1 moves by 25% of limiarBaseRef, slot 2 by 18.75%, slot 3
                                // by 12.5% and slot 4 by 6.25%. The share depends on the answering
                                // point's slot and is applied to all four points, each with its
                                // own limiarBaseRef.
                                case 1:
                                    // Each value is rounded with Math.Round, which sends halves to
                                    // the even integer. Example: Atenuacao 20 and limiarBaseRef 30
                                    // give 20 + 7.5 = 27.5, rounded to 28.
                                    aten = matExame[idPto].Atenuacao + (float)(matExame[idPto].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao + (float)(matExame[idPto2].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao + (float)(matExame[idPto3].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao + (float)(matExame[idPto4].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '-';
                                    matExame[idPto2].Status = '-';
                                    matExame[idPto3].Status = '-';
                                    matExame[idPto4].Status = '-';
                                    break;

                                case 2:
                                    aten = matExame[idPto].Atenuacao + (float)(matExame[idPto].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao + (float)(matExame[idPto1].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao + (float)(matExame[idPto3].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao + (float)(matExame[idPto4].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '-';
                                    matExame[idPto1].Status = '-';
                                    matExame[idPto3].Status = '-';
                                    matExame[idPto4].Status = '-';
                                    break;

                                case 3:
                                    aten = matExame[idPto].Atenuacao + (float)(matExame[idPto].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao + (float)(matExame[idPto2].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao + (float)(matExame[idPto1].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao + (float)(matExame[idPto4].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '-';
                                    matExame[idPto2].Status = '-';
                                    matExame[idPto1].Status = '-';
                                    matExame[idPto4].Status = '-';
                                    break;

                                case 4:
                                    // Only on the way up, slot 4 also subtracts 1. Example: 20 +
                                    // 30 × 0.0625 − 1 = 20.875, rounded to 21.
                                    aten = matExame[idPto].Atenuacao + (float)(matExame[idPto].limiarBaseRef * 0.0625) - 1;
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao + (float)(matExame[idPto2].limiarBaseRef * 0.0625) - 1;
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao + (float)(matExame[idPto3].limiarBaseRef * 0.0625) - 1;
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao + (float)(matExame[idPto1].limiarBaseRef * 0.0625) - 1;
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    matExame[idPto1].Status = '-';
                                    matExame[idPto2].Status = '-';
                                    matExame[idPto3].Status = '-';
                                    matExame[idPto].Status = '-';
                                    break;
                            }

                        }
                        break;
                    case 1: //Atenuaçao diminui
                        {
                            switch (pt)
                            {
                                case 1:
                                    // Example: 20 − 7.5 = 12.5, which rounds to 12 because the
                                    // even neighbour is taken.
                                    aten = matExame[idPto].Atenuacao - (float)(matExame[idPto].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao - (float)(matExame[idPto2].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao - (float)(matExame[idPto3].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao - (float)(matExame[idPto4].limiarBaseRef * 0.25);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '+';
                                    matExame[idPto2].Status = '+';
                                    matExame[idPto3].Status = '+';
                                    matExame[idPto4].Status = '+';
                                    break;

                                case 2:
                                    aten = matExame[idPto].Atenuacao - (float)(matExame[idPto].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao - (float)(matExame[idPto1].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao - (float)(matExame[idPto3].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao - (float)(matExame[idPto4].limiarBaseRef * 0.1875);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '+';
                                    matExame[idPto1].Status = '+';
                                    matExame[idPto3].Status = '+';
                                    matExame[idPto4].Status = '+';
                                    break;

                                case 3:
                                    aten = matExame[idPto].Atenuacao - (float)(matExame[idPto].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao - (float)(matExame[idPto2].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao - (float)(matExame[idPto1].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    idPto4 = mattop[mt].p4;
                                    aten = matExame[idPto4].Atenuacao - (float)(matExame[idPto4].limiarBaseRef * 0.125);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto4].Atenuacao = atenuacao;

                                    matExame[idPto].Status = '+';
                                    matExame[idPto2].Status = '+';
                                    matExame[idPto1].Status = '+';
                                    matExame[idPto4].Status = '+';
                                    break;

                                case 4:
                                    aten = matExame[idPto].Atenuacao - (float)(matExame[idPto].limiarBaseRef * 0.0625);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto].Atenuacao = atenuacao;

                                    idPto2 = mattop[mt].p2;
                                    aten = matExame[idPto2].Atenuacao - (float)(matExame[idPto2].limiarBaseRef * 0.0625);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto2].Atenuacao = atenuacao;

                                    idPto3 = mattop[mt].p3;
                                    aten = matExame[idPto3].Atenuacao - (float)(matExame[idPto3].limiarBaseRef * 0.0625);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto3].Atenuacao = atenuacao;

                                    idPto1 = mattop[mt].p1;
                                    aten = matExame[idPto1].Atenuacao - (float)(matExame[idPto1].limiarBaseRef * 0.0625);
                                    atenuacao = (int)Math.Round(aten);
                                    matExame[idPto1].Atenuacao = atenuacao;

                                    matExame[idPto1].Status = '+';
                                    matExame[idPto2].Status = '+';
                                    matExame[idPto3].Status = '+';
                                    matExame[idPto].Status = '+';
                                    break;
                            }
                        }
                        break;
                }  // fim percorrimento

            }

            //Sat Final
            else
            {
                // Final phase: one answer ends the point 2 below or 2 above where it stood, and
                // answers 1 and 2 both return 1.
                switch (paciente_viu)
                {
                    case 1: //Atenuaçao diminui
                        {
                            // A miss at 0 ends at -1; otherwise the level drops by 2, so missed at
                            // 15 ends at 13.
                            if (matExame[idPto].Atenuacao == 0)
                            {
                                matExame[idPto].Atenuacao = -1;
                                matExame[idPto].Status = '=';
                                c = 1;
                            }
                            else
                            {
                                matExame[idPto].Status = '=';
                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - 2;
                                c = 1;
                            }
                        }
                        break;
                    case 2: //Atenuaçao aumenta
                        {
                            // A hit at or above dbMax ends at dbMax; otherwise the point ends 2
                            // higher, so seen at 15 ends at 17.
                            if (matExame[idPto].Atenuacao >= Constantes.dbMax)
                            {
                                matExame[idPto].Atenuacao = Constantes.dbMax;
                                matExame[idPto].Status = '=';
                                c = 1;
                            }
                            else
                            {
                                matExame[idPto].Status = '=';
                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + 2;
                                c = 1;
                            }
                        }
                        break;
                }

                // The same counting, fluctuation and false-negative steps as the threshold
                // methods, applied only in the final phase.
                if (matExame[idPto].Status == '=')
                {
                    Dados.gContIgual++;

                    if (Dados.gFlutuacao && !Dados.DadosExame.LF && Dados.gExame[idPto].SF && !Dados.LimQuad)
                    {
                        setLimiarFlutuacao(matExame, idPto);
                    }
                }

                if (c == 1 && !Dados.DadosExame.LF && !Dados.LimQuad)
                    VerifyFalseNegative();

                return c;
                
            }
            // Reached only from the traversal phase, with c still 0.
            return c;
        }   // fim Sat Final

        /// <summary>
        /// Marks the current line Dados.gLin as recorded and stores it in gMatFN. Once every
        /// periodo finished thresholds, it draws one recorded slot, stores that slot's point in
        /// Dados.gPontoFN and calls funcoes.EnableFalseNegative. periodo is the floor of gMaxLin /
        /// gTotalFN. Example with periodo 10: the 1st to 9th finished thresholds fill slots 1 to 9,
        /// and the 10th fills slot 0 and triggers a draw among slots 0 to 9.
        /// </summary>
        public void VerifyFalseNegative()
        {

            // Does nothing when no false-negative trials are planned or when the current line is
            // already marked FN.
            if (Dados.gTotalFN > 0 && Dados.gExame[Dados.gLin].FN == false)
            {
                decimal periodo;
                decimal limiaresConcluidos;
                decimal posicao;
                int cont = 0;

                float intervalo;

                // intervalo is the number of lines per planned false-negative trial; 100 lines
                // with 10 trials give 10.
                intervalo = Dados.gMaxLin / Dados.gTotalFN;

                periodo = (decimal)Math.Floor(intervalo);
                // Repeat measurements are subtracted, so a point measured three times counts once,
                // because setLimiarFlutuacao raises gContFlutuacao for each repeat.
                limiaresConcluidos = Dados.gContIgual - Dados.gContFlutuacao;
                // The remainder places this line in one of periodo slots and reuses slots in later
                // cycles; 23 finished thresholds with periodo 10 go to slot 3.
                posicao = limiaresConcluidos % periodo;

                Dados.gMatFN[(int)posicao] = (short)Dados.gLin;
                Dados.gExame[Dados.gLin].FN = true;

                // A remainder of 0 closes a cycle of periodo thresholds and is the only case that
                // draws a point.
                if (posicao == 0)
                {
                    Random rnd = new Random();
                    bool sortearDeNovo;
                    do {
                        // Random.Next(periodo) gives 0 to periodo - 1, and each slot holds
                        // whichever line was last written to it.
                        posicao = rnd.Next((int)periodo); //Sorteando um ponto para descarta-lo 
                        Dados.gPontoFN = Dados.gMatFN[(int)posicao];  //Realizando o cálculo inverso para encontrar o id do ponto da matriz do exame
                        cont++;
                        // Draws again only while the drawn point has no positive seen level
                        // (UltAtenVista <= 0), its attenuation is not 0, gFalsePositive is false,
                        // and fewer than gMatFN.Count() draws have been made; that count bounds
                        // the loop.
                        sortearDeNovo = ((Dados.gExame[Dados.gPontoFN].UltAtenVista <= 0) &&
                            (cont < Dados.gMatFN.Count()) &&
                            (Dados.gExame[Dados.gPontoFN].Atenuacao != 0) &&
                            !Dados.gFalsePositive);
                    } while(sortearDeNovo);

                    // Called once per completed cycle, after the draw, and needs funcoes to have
                    // been built by loadDictionary.
                    this.funcoes.EnableFalseNegative();
                }
            }
        } // fim VerifyFalseNegative

         /// <summary>
         /// Bisection-style threshold: each step is half the gap between the last missed and last
         /// seen levels, raised to at least 3. It stops when that half-gap is 1 or less or on the
         /// third reversal, both returning the integer mean of the bracket, or at fixed shortcuts
         /// near the bottom (a miss at 5 ends at 2, a hit at 5 ends at 7). A level that drops below
         /// 0 ends at -1 on the next miss.
         /// </summary>
         public byte Advanced(byte paciente_viu, TMatExame[] matExame, int idPto) //atenuacao em dB
        {
            byte c = 0;
            int delta;
            // Floor for the step size: a half-gap of 2 is raised to 3, while a half-gap of 1 or
            // less ends the point instead.
            const int DELTA_MIN = 3;

            switch (paciente_viu) //resulta resposta do paciente no laço de decremento
            {
                case 1:
                    {

                        // Every miss updates the upper edge first, so the half-gap below already
                        // uses this level.
                        matExame[idPto].UltAtenNaoVista = matExame[idPto].Atenuacao;

                        if (matExame[idPto].primeiro) //primeira apresentaçao
                        {
                            matExame[idPto].primeiro = false;
                            matExame[idPto].UltAtenVista = 0;
                            matExame[idPto].NCruzou = 0;
                            // First miss: the lower edge is 0, so the step is half the level;
                            // missed at 20 gives 10. A first miss at 0 leaves the level at 0, and
                            // the next miss ends it at -1.
                            delta = (matExame[idPto].UltAtenNaoVista - matExame[idPto].UltAtenVista) / 2;

                            matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - delta;
                            matExame[idPto].Status = '+';
                            c = 0;
                        }
                        else
                        {
                            // A miss at 0 after the first presentation ends at -1.
                            if (matExame[idPto].Atenuacao == 0)
                            {
                                matExame[idPto].Atenuacao = -1;
                                matExame[idPto].Status = '=';
                                c = 1;

                            }
                            else
                            {
                                // A negative level, which a step of at least 3 can produce from 1
                                // or 2, falls to the else branch and also ends at -1.
                                if (matExame[idPto].Atenuacao > 0) // ainda nao atingiu o 0 = -1
                                {

                                    delta = (matExame[idPto].UltAtenNaoVista - matExame[idPto].UltAtenVista) / 2;

                                    // Example: last missed 24 and last seen 21 give (24 - 21) / 2
                                    // = 1, so the point ends at (24 + 21) / 2 = 22.
                                    if (delta <= 1) //parada
                                    {
                                        matExame[idPto].Status = '=';
                                        matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                        c = 1;
                                    }
                                    else
                                    {

                                        if (delta < DELTA_MIN)
                                        {
                                            delta = DELTA_MIN;
                                        }

                                        // '-' means the last step followed a hit, so this miss is
                                        // a reversal.
                                        if (matExame[idPto].Status == '-') //se viu na última apresentacao
                                        {
                                            matExame[idPto].NCruzou++;  //aumeta a passagem pelo limiar

                                            // Unlike FullThreshold, the point goes on after two
                                            // reversals and stops on the third.
                                            if (matExame[idPto].NCruzou > 2)  //parada
                                            {

                                                matExame[idPto].Status = '=';
                                                matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                                c = 1;
                                            }
                                            else
                                            {
                                                matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - delta;
                                                matExame[idPto].Status = '+';
                                                c = 0;
                                            }

                                        }
                                        else
                                        {



                                            // Not a reversal: a miss at exactly 10 jumps straight
                                            // to 0 rather than stepping by delta.
                                            if (matExame[idPto].Atenuacao == 10)
                                            {
                                                matExame[idPto].Atenuacao = 0;
                                                matExame[idPto].Status = '+';
                                                c = 0;
                                            }
                                            else
                                            {
                                                // A miss at exactly 5 ends the point at 2 without
                                                // further presentations.
                                                if (matExame[idPto].Atenuacao == 5)
                                                {
                                                    matExame[idPto].Atenuacao = 2;
                                                    matExame[idPto].Status = '=';
                                                    c = 1;
                                                }
                                                else
                                                {

                                                    // c is not set on this path, so it stays 0.
                                                    matExame[idPto].Atenuacao = matExame[idPto].Atenuacao - delta;
                                                    matExame[idPto].Status = '+';
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the level is already below 0.
                                    matExame[idPto].Status = '=';
                                    matExame[idPto].Atenuacao = -1;
                                    c = 1;
                                }
                            }
                        }
                    }
                    break;  //final da resposta de nao apresentacao
                case 2:
                    {
                        // Every hit updates the lower edge first.
                        matExame[idPto].UltAtenVista = matExame[idPto].Atenuacao;

                        if (matExame[idPto].primeiro) // primeira apresentaçao
                        {
                            matExame[idPto].primeiro = false;
                            matExame[idPto].NCruzou = 0;
                            // First hit: dbMax is taken as the upper edge, so the first step is
                            // half the distance to dbMax; seen at 20 rises by (dbMax - 20) / 2. c
                            // stays 0 here.
                            matExame[idPto].UltAtenNaoVista = Constantes.dbMax;
                            delta = (matExame[idPto].UltAtenNaoVista - matExame[idPto].UltAtenVista) / 2;
                            matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + delta;
                            matExame[idPto].Status = '-';
                        }
                        else
                        {
                            // Later hits use the same half-gap stop and DELTA_MIN floor as the
                            // miss side.
                            delta = (matExame[idPto].UltAtenNaoVista - matExame[idPto].UltAtenVista) / 2;

                            if (delta <= 1) //parada
                            {
                                matExame[idPto].Status = '=';
                                matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                c = 1;
                            }
                            else
                            {

                                if (delta < DELTA_MIN)
                                {
                                    delta = DELTA_MIN;
                                }

                                // '+' means the last step followed a miss, so this hit is a
                                // reversal; the third reversal ends the point.
                                if (matExame[idPto].Status == '+')
                                {
                                    matExame[idPto].NCruzou++;

                                    if (matExame[idPto].NCruzou > 2)  //parada
                                    {
                                        matExame[idPto].Status = '=';
                                        matExame[idPto].Atenuacao = (matExame[idPto].UltAtenNaoVista + matExame[idPto].UltAtenVista) / 2;
                                        c = 1;
                                    }
                                    else
                                    {

                                        matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + delta;
                                        matExame[idPto].Status = '-';
                                        c = 0;
                                    } 
                                        

                                }
                                else
                                {
                                    // A hit at exactly 5 that is not a reversal ends the point at
                                    // 7.
                                    if (matExame[idPto].Atenuacao == 5)
                                    {
                                        matExame[idPto].Atenuacao = 7;
                                        matExame[idPto].Status = '=';
                                        c = 1;
                                    }
                                    else
                                    {
                                        matExame[idPto].Atenuacao = matExame[idPto].Atenuacao + delta;
                                        matExame[idPto].Status = '-';
                                        c = 0;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // The same post-step handling as FastThreshold, including the false-negative check
            // without the ThrRel condition that FullThreshold adds.
            if (matExame[idPto].Status == '=')
            {
                Dados.gContIgual++;

                if (Dados.gFlutuacao && !Dados.DadosExame.LF && Dados.gExame[idPto].SF && !Dados.LimQuad)
                {
                    setLimiarFlutuacao(matExame, idPto);
                }
            }
            if (c == 1 && !Dados.DadosExame.LF && !Dados.LimQuad)
                VerifyFalseNegative();

            return c;
        }
    }
}
