using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Implements normal referenc functions.
    /// </summary>
    public class NormalRefClass
    {
        /// <summary>
        /// Also handed to the data class and used to translate the eye labels passed to
        /// Funcoes.eliminaPontos in the 24-2 deviation methods.
        /// </summary>
        private  EvsaliaDictionary dictionary;
        internal int ID { get; set; }
        internal int Idade { get; set; }
        internal string Programa { get; set; }
        public short[] Arquivo { get; set; }
        public short[] Variancia { get; set; }
        internal string CoordenadaXY { get; set; }
        /// <summary>
        /// This is a relative path, so it resolves against the process working directory. NSetXY
        /// writes this file and the deviation methods read their coordinates back from it.
        /// </summary>
        private const string coordenadasXY = "coordenadasXY.txt";
        private const string coordenadasXY_log = "coordenadasXY_log.txt";
        /// <summary>
        /// You inherite all data structure from EvsaliaDictionary object.
        /// </summary>
        /// <param name="dictionary"></param>

        private NormalRefDataClass DNormalRef;
        public NormalRefClass(EvsaliaDictionary dictionary)
        {
            loadDictionary(dictionary);
        }

        /// <summary>
        /// Replaces both the dictionary and the NormalRefDataClass. A later call therefore drops
        /// the data class built by the constructor and binds a new one to the new dictionary.
        /// </summary>
        public void loadDictionary(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
            DNormalRef = new NormalRefDataClass(dictionary);
        }

        ~NormalRefClass()
        {
            Dispose();
        }


        /// <summary>
        /// Only forces a garbage collection. The finalizer runs this same call.
        /// </summary>
        public void Dispose()
        {
            GC.Collect();

        }

        /// <summary>
        /// Loads normal reference values.
        /// </summary>
        /// <param name="idade"></param>
        public void NLoadNormalRef(byte idade,string corEstimulo)
        {
            // Mirroring comes before trimming because the delete lists in ReduzBase24 index the
            // already mirrored layout of the eye under test.
            short[] vetorTotal = DNormalRef.NLoadNormalRef(idade,corEstimulo);

            // Eye 0 gets the stored values flipped left to right, row by row.
            if (Dados.DadosExame.Olho == (int)OlhoPaciente.Direito)
                vetorTotal = EspelharLimiaresBase(vetorTotal);

            // Program 0 keeps the whole vector and program 1 drops the 22 positions listed in
            // ReduzBase24. Any other value leaves Arquivo as the previous load set it.
            switch (Dados.DadosExame.Programa)
            {
                case (int)TipoPrograma.Programa30_2:
                    Arquivo = vetorTotal;
                    break;
                case (int)TipoPrograma.Programa24_2:
                    Arquivo = ReduzBase24(vetorTotal);
                    break;
            }
        }

        /// <summary>
        /// Treats the input as ten rows of 4, 6, 8, 10, 10, 10, 10, 8, 6 and 4 points (76 in all)
        /// and reverses each row in its own place, which mirrors the grid horizontally. For
        /// example, indices 0..3 become 3, 2, 1, 0, and index 4 swaps with 9. The input needs at
        /// least 76 values, and any positions past index 75 stay zero in the result.
        /// </summary>
        private short[] EspelharLimiaresBase(short[] vetor)
        {
            int tam = vetor.Count();
            short[] vetorAux = new short[tam];
            short[] v12 = new short[4];
            Array.Copy(vetor, 0, v12, 0, 4);
            Array.Reverse(v12);
            Array.Copy(v12, 0, vetorAux, 0, 4);

            short[] v10 = new short[6];
            Array.Copy(vetor, 4, v10, 0, 6);
            Array.Reverse(v10);
            Array.Copy(v10, 0, vetorAux, 4, 6);

            short[] v8 = new short[8];
            Array.Copy(vetor, 10, v8, 0, 8);
            Array.Reverse(v8);
            Array.Copy(v8, 0, vetorAux, 10, 8);

            short[] v6 = new short[10];
            Array.Copy(vetor, 18, v6, 0, 10);
            Array.Reverse(v6);
            Array.Copy(v6, 0, vetorAux, 18, 10);

            short[] v4 = new short[10];
            Array.Copy(vetor, 28, v4, 0, 10);
            Array.Reverse(v4);
            Array.Copy(v4, 0, vetorAux, 28, 10);

            short[] v2 = new short[10];
            Array.Copy(vetor, 38, v2, 0, 10);
            Array.Reverse(v2);
            Array.Copy(v2, 0, vetorAux, 38, 10);

            short[] v0 = new short[10];
            Array.Copy(vetor, 48, v0, 0, 10);
            Array.Reverse(v0);
            Array.Copy(v0, 0, vetorAux, 48, 10);

            short[] v_2 = new short[8];
            Array.Copy(vetor, 58, v_2, 0, 8);
            Array.Reverse(v_2);
            Array.Copy(v_2, 0, vetorAux, 58, 8);

            short[] v_4 = new short[6];
            Array.Copy(vetor, 66, v_4, 0, 6);
            Array.Reverse(v_4);
            Array.Copy(v_4, 0, vetorAux, 66, 6);

            short[] v_6 = new short[4];
            Array.Copy(vetor, 72, v_6, 0, 4);
            Array.Reverse(v_6);
            Array.Copy(v_6, 0, vetorAux, 72, 4);
            
            return vetorAux;
        }
        
        /// <summary>
        /// Performs a criterion for eliminating stimulation points from SITA Standard 24-2 test
        /// </summary>
        /// <param name="vetor">Normal reference values from the database</param>
        /// <returns></returns>
        public short[] ReduzBase24(short[] vetor)
        {
            return ReduzBase24(vetor, Dados.DadosExame.Olho == (int)OlhoPaciente.Esquerdo);
        }

        /// <summary>
        /// The one copy of the 24-2 reduction, shared with Funcoes.eliminaPontos, which names the
        /// eye by its label.
        /// </summary>
        internal static short[] ReduzBase24(short[] vetor, bool olhoEsquerdo)
        {
            
                // Drops 22 corner and edge positions, so a 76-point vector becomes 54. The two eye
                // lists differ only in the rows starting at 28 and 38: the left eye loses the last
                // point of each row (37, 47), and the other eye loses the first (28, 38).
                List<int> positionsDelete = new List<int>();
                int tam = vetor.Count();
                short[] vetorAux = new short[tam];
                // Works on a copy, so the caller's array is never changed.
                Array.Copy(vetor, vetorAux, tam);

                if (olhoEsquerdo)
                    positionsDelete = new List<int> { 0, 1, 2, 3, 4, 9, 10, 17, 18, 27, 37, 47, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75 };
                else
                    positionsDelete = new List<int> { 0, 1, 2, 3, 4, 9, 10, 17, 18, 27, 28, 38, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75 };
                // The size comes from the list count, so every listed index must be below tam and
                // appear only once.
                short[] vetorReduzido = new short[tam - positionsDelete.Count()];

                int i = 0;
                for (int j = 0; j < tam; j++)
                {
                    bool isTheSame = false;
                    foreach (int d in positionsDelete)
                    {
                        if (j == d)// Estou no jesimo elemento do vetor completo, e o encontrar em minha lista, portanto será deletado...
                        {
                            isTheSame = true;
                            // Removing the matched index shortens later scans. The break right
                            // after it is required, because continuing a foreach over a List after
                            // Remove throws InvalidOperationException.
                            positionsDelete.Remove(d);
                            break;
                        }
                    }
                    if (!isTheSame)
                    {
                        vetorReduzido[i] = vetorAux[j];
                        i++;
                    }
                }
             return vetorReduzido;
         
          
        }

        /// <summary>
        /// Calculates the pattern deviation values of the visual test.
        /// </summary>
        /// <param name="list">A string list which holds visual test values</param>
        /// <returns></returns>
        public short[]  CalculaDesvioPadrao(List<string> list)
        {

            // The list must hold at least as many entries as limiaresBaseRef. Each entry must
            // start with an integer threshold before its first comma.
            var tam = Dados.DadosExame.limiaresBaseRef.Count();  
            short[] vetorSubstract = new short[tam];
            

            // posExc1 and posExc2 are the two points left out for the current program and eye. For
            // any other program both stay 0, so index 0 is the one marked.
            int posExc1 = 0;
            int posExc2 = 0;
            int setimoP = 0;

            if (Dados.DadosExame.Programa == (int)TipoPrograma.Programa30_2)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case (int)OlhoPaciente.Esquerdo:
                        posExc1 = 35;
                        posExc2 = 45;
                        break;
                    case (int)OlhoPaciente.Direito:
                        posExc1 = 30;
                        posExc2 = 40;
                        break;
                }
            }
            else if (Dados.DadosExame.Programa == (int)TipoPrograma.Programa24_2)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case (int)OlhoPaciente.Esquerdo:
                        posExc1 = 25;
                        posExc2 = 34;
                        break;
                    case (int)OlhoPaciente.Direito:
                        posExc1 = 19;
                        posExc2 = 28;
                        break;
                }

            }
           

            for (int j = 0; j < tam; j++)
            {
                // Stores the patient thresholds in GHT as a side effect, before any subtraction.
                GHT.vetLimiaresPaciente[j] = Convert.ToInt16(list[j].Split(',')[0]);

                // -99 marks an excluded point. For 30-2 and 24-2, ObtemSetimoPositivo drops these
                // same indices, so the marker never enters the ranking. Any other point gets its
                // total deviation: an exam value of 28 against a norm of 30 gives -2.
                if (j == posExc1 || j == posExc2) 
                    vetorSubstract[j] = -99;
                else
                    vetorSubstract[j] = (short)(Convert.ToInt16(list[j].Split(',')[0]) - Dados.DadosExame.limiaresBaseRef[j]);

            }
            
            /*Se eu não determino pontos fora do teste, o resultado do desvio padrão ficará
             * comprometido sendo assim, aqui estamos retirando da base os pontos que não existem 
             * na Norma(base de dados), Paciete e estão fora do teste.*/

            setimoP = ObtemSetimoPositivo(vetorSubstract);
            // GH receives the seventh-highest total deviation, the amount every remaining point is
            // shifted by.
            GHT.GH = setimoP;

            // Excluded points skip the shift so they keep exactly -99. For example, a total
            // deviation of -2 with GH 1 becomes a pattern deviation of -3.
            for (int j = 0; j < tam; j++)
            {
                if (j == posExc1 || j == posExc2)
                    continue;
                else
                    vetorSubstract[j] = (short)(vetorSubstract[j] - setimoP);
            }

            // GHT_laudo reads the pattern deviation from GHT.desvioPadrao, next to GHT.GH.
            GHT.desvioPadrao = vetorSubstract;
            return vetorSubstract;
        }
        
     
        
        /// <summary>
        /// Obtains the 7th Positive element in a vector calculated by the Mean Defect value.
        /// </summary>
        /// <param name="vetor"></param>
        /// <returns></returns>
        public int ObtemSetimoPositivo(short[] vetor)
        {
            // Returns the seventh-highest value after dropping the indices listed for the program
            // and eye. Ties count separately, so 5,4,4,3,3,2,2,1 gives 2. At least seven values
            // must remain, or index 6 is out of range.
            List<int> posDelete = new List<int>();
            int tam = vetor.Count();
            short[] vetorAux = new short[tam];
            Array.Copy(vetor, vetorAux, tam);

                // The 30-2 lists are the 22 ReduzBase24 positions plus the two excluded points, so
                // 76 values become 52. For 24-2 only the two excluded points are removed, and any
                // other program removes nothing.
                if (Dados.DadosExame.Programa == (int)TipoPrograma.Programa30_2)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case (int)OlhoPaciente.Esquerdo:
                        posDelete = new List<int> { 0, 1, 2, 3, 4, 9, 10, 17, 18, 27, 35, 37, 45, 47, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75 };
                        break;
                    case (int)OlhoPaciente.Direito:
                        posDelete = new List<int> { 0, 1, 2, 3, 4, 9, 10, 17, 18, 27, 28, 30, 38, 40, 48, 57, 58, 65, 66, 71, 72, 73, 74, 75 };
                        break;
                }
            }
            else if (Dados.DadosExame.Programa == (int)TipoPrograma.Programa24_2)
            {
                switch (Dados.DadosExame.Olho)
                {
                    case (int)OlhoPaciente.Esquerdo:
                        posDelete = new List<int> { 25, 34 };
                        break;
                    case (int)OlhoPaciente.Direito:
                        posDelete = new List<int> { 19, 28 };
                        break;
                }

            }
                
                short[] vetorOrdenadoReduzido = new short[tam -posDelete.Count()];


            int i = 0;
            for (int j = 0; j < tam; j++) 
                {
                    bool isTheSame = false;
                    foreach (int d in posDelete)
                    {
                        if (j == d)// Estou no jesimo elemento do vetor completo, e o encontrar em minha lista, portanto será deletado...
                        {
                            isTheSame = true;
                            // As in ReduzBase24, the break must follow Remove to keep the foreach
                            // valid.
                            posDelete.Remove(d);
                            break;
                        }
                    }
                    if (!isTheSame)
                    {
                        vetorOrdenadoReduzido[i] = vetorAux[j];
                        i++;
                    }
                }
                //try to sort
                Array.Sort(vetorOrdenadoReduzido);
                // Ascending sort then reverse gives descending order, so index 6 is the seventh
                // largest.
                Array.Reverse(vetorOrdenadoReduzido);
                return vetorOrdenadoReduzido[6];
         }


        /// <summary>
        /// Returns a descending copy and leaves the input array in its original order.
        /// </summary>
        private short[] OrdenaDescrescente(short[] vetorAOrdenar)
        {
            int tam = vetorAOrdenar.Count();
            short[] vetor = new short[tam];
            Array.Copy(vetorAOrdenar, vetor, tam);
            Array.Sort(vetor);
            Array.Reverse(vetor);
            return vetor;
        }
        /// <summary>
        /// This function is used when you need to change normal reference values.
        /// </summary>
        /// <param name="idade"></param>
        /// <param name="programa"></param>
        /// <param name="corEstimulo"></param>
        public void UpdateTable(int idade, string programa,string corEstimulo)
        {
            DNormalRef.UpdateNormalRef(idade, programa, corEstimulo);
        }
        /// <summary>
        /// Acquires database normal reference name by the age.
        /// </summary>
        /// <param name="idade"></param>
        /// <returns></returns>
        public string GetNomeBaseDados(int idade)
        {
            // The brackets are upper-inclusive ten-year bands. 65 gives Evsalia_6170, 90 gives
            // Evsalia_8190, 91 and above give Evsalia_90, and 20 or less, including zero or
            // negative ages, gives Evsalia_20.
            var retorno = "";

            if (idade > 90)
                retorno = "90";
            else if (idade > 80)
                retorno = "8190";
            else if (idade > 70)
                retorno = "7180";
            else if (idade > 60)
                retorno = "6170";
            else if (idade > 50)
                retorno = "5160";
            else if (idade > 40)
                retorno = "4150";
            else if (idade > 30)
                retorno = "3140";
            else if (idade > 20)
                retorno = "2130";
            else retorno = "20";

            return "Evsalia_" + retorno;

        }

        /// <summary>
        /// Desvio total para programa 30_2.
        /// </summary>
        /// <param name="exame"></param>
        /// <param name="idade"></param>
        /// <param name="olho"></param>
        /// <param name="programa"></param>
        /// <param name="corEstimulo"></param>
        /// <returns>Arquivo que armazena a string a ser impressa</returns>
        public string NGetTotalDeviationVector(String exame, byte idade, byte olho, String programa, String corEstimulo)
        {
            // This is a fixed relative file name. StreamWriter overwrites it on every call, and
            // the returned name is the file just written.
            string txtReturn = "diffExame.txt";

            // NGetLimiar1 must run first, because it regenerates coordenadasXY.txt, which is
            // opened below.
            short[] vetorExame = NGetLimiar1(exame);  // vetorExame recebe o exame com colunas válidas
            NLoadNormalRef(idade, corEstimulo); //Arquivo recebe os valores do banco NormalRef

            // Arquivo is only filled by NLoadNormalRef, so this read has to stay after that call.
            short[] vetorBDTotal = Arquivo;//Arquivo eé preenchida na função anterior


            int blind_p, blind_q;
            if (olho == (int)OlhoPaciente.Direito)
            {
                blind_p = 11;
                blind_q = -5;
            }
            else
            {
                blind_p = -17;
                blind_q = -5;

            }

            int cont = 0;
            String xy;

            StreamReader sr = new StreamReader(coordenadasXY); //cordenadaXY lê do exame manolereference valores de x e y 
            StreamWriter sw = new StreamWriter(txtReturn);


            while (cont < vetorExame.Length)
            {
                xy = sr.ReadLine();// lê do exameXY; o bd normalreference não possui XY
                int x = Convert.ToInt32(xy.Split('%')[0]);
                int y = Convert.ToInt32(xy.Split('%')[1]);
                // The blind-spot box is open on every side. With blind_p 11 and blind_q -5 it
                // covers x 12 to 16 and y -4 to 4.
                if (x > blind_p && x < (blind_p + 6) && y > blind_q && y < (blind_q + 10))//4,10 POSICOES DE COLUNA
                {
                    // Points inside the box are written with -100 in place of a deviation.
                    sw.WriteLine(xy + "%-100");
                }
                else
                {
                    sw.WriteLine(xy + "%" + Convert.ToString(vetorExame[cont] - vetorBDTotal[cont]));
                }
                cont++;
            }
            sw.Close();
            sr.Close();
            return txtReturn;
        }


        /// <summary>
        /// Desvio padrão para programa 30_2
        /// </summary>
        /// <param name="exame"></param>
        /// <param name="idade"></param>
        /// <param name="olho"></param>
        /// <param name="programa"></param>
        /// <param name="corEstimulo"></param>
        /// <returns></returns>
        public string NGetPatternDeviationVector(String exame, byte idade, byte olho, String programa, String corEstimulo)
        {

            string txtReturn = "diffExame.txt";

            short[] vetorExame = NGetLimiar1(exame);// vetorExame recebe o exame com colunas válidas
            NLoadNormalRef(idade, corEstimulo); //Arquivo recebe os valores do banco NormalRef

            short[] vetorBDTotal = Arquivo; //Arquivo é preenchida na função anterior

            int blind_p, blind_q;
            string pontos_para_remover;
            if (olho == (int)OlhoPaciente.Direito)
            {
                blind_p = 11;
                blind_q = -5;
                pontos_para_remover = "%0%1%2%3%4%9%10%17%18%27%28%30%38%40%48%57%58%65%66%71%72%73%74%75%";
            }

            else
            {
                blind_p = -17;
                blind_q = -5;
                pontos_para_remover = "%0%1%2%3%4%9%10%17%18%27%35%37%45%47%48%57%58%65%66%71%72%73%74%75%";
            }
            short[] vetorReduzido = new short[vetorExame.Length - 24];

            for (int j = 0, k = 0; j < vetorExame.Length; j++)
            {
                if (pontos_para_remover.IndexOf("%" + j.ToString() + "%") == -1)
                {
                    vetorReduzido[k] = Convert.ToInt16(vetorExame[j] - vetorBDTotal[j]);
                    k++;
                }
            }

            // Sorts ascending in place, so the largest value ends up at the last index.
            BubbleSort(vetorReduzido, vetorReduzido.Length);

            //ordena reduzioda para pegar 6 pontos positivos iguais
            int cont = 1;
            int holder = vetorReduzido[vetorReduzido.Length - 1];

            // Walking down from the largest value and counting distinct values only, holder ends
            // on the seventh distinct value, or on the smallest if there are fewer than seven. For
            // example, 5,5,4,3,3,2,1,0,-1 gives -1. Unlike ObtemSetimoPositivo, ties are counted
            // once here.
            for (int i = vetorReduzido.Length - 1; i >= 0; i--)
            {
                if (vetorReduzido[i] != holder)
                {
                    holder = vetorReduzido[i];
                    cont++;
                    if (cont==7)
                    {
                        break;
                    }
                }
            }

            int cont2 = 0;
            String xy; //carrega coordenadaXY o valor atual do exameXY
            StreamReader sr = new StreamReader(coordenadasXY);
            StreamWriter sw = new StreamWriter(txtReturn);

            while (cont2 < vetorExame.Length)
            {
                xy = sr.ReadLine();// lê do exameXY; o bd normalreference não possui XY, 
                int x = Convert.ToInt32(xy.Substring(0, xy.IndexOf('%')));                
                int y = Convert.ToInt32(xy.Remove(0, xy.IndexOf('%') + 1));
                if (x > blind_p && x < (blind_p + 6) && y > blind_q && y < (blind_q + 10))//4,10 POSICOES DE COLUNA
                {
                    sw.WriteLine(xy + "%-100");
                }
                else
                {
                    // The written value is the total deviation shifted by holder: exam 28, norm 30
                    // and holder -1 give -1.
                    sw.WriteLine(xy + "%" + Convert.ToString(vetorExame[cont2] - vetorBDTotal[cont2] - holder));
                }
                cont2++;
            }
            sw.Close();
            sr.Close();
            return txtReturn;
        }
        /// <summary>
        /// Desvio total para programa24_2.
        /// </summary>
        /// <param name="exame"></param>
        /// <param name="idade"></param>
        /// <param name="olho"></param>
        /// <param name="programa"></param>
        /// <param name="corEstimulo"></param>
        /// <returns></returns>
        public string NGetTotalDeviationVector_24(String exame, byte idade, byte olho, String programa, String corEstimulo)
        {
            string txtReturn = "difExame.txt";
            int pos = 0;
            // Blind-spot points of the 54-point grid, left out of the ranking as in ObtemSetimoPositivo.
            string pontos_para_remover = olho == (int)OlhoPaciente.Direito ? "%19%28%" : "%25%34%";
            short[] vetorExame = NGetLimiar1(exame);  // vetorExame recebe o exame com colunas válidas
            NLoadNormalRef(idade, corEstimulo); //Arquivo recebe os valores do banco NormalRef
            string crit;
            int blind_p, blind_q;

            // Here olho is compared with the OlhoPaciente values, and the eye label is translated
            // through the dictionary before it reaches Funcoes.eliminaPontos.
            if (olho == (int)OlhoPaciente.Direito)
            {
                crit = dictionary.getTranslation("Olho Direito");
                blind_p = 11;
                blind_q = -5;
            }
            else
            {
                crit = dictionary.getTranslation("Olho Esquerdo");
                blind_p = -17;
                blind_q = -5;

            }

            short[] vetorNormal = Funcoes.eliminaPontos(Arquivo, crit, dictionary);//retira pontos da carga do óculos
            
            short[] vetorReduzido = new short[vetorExame.Length - 2];

            for (int i = 0; i < vetorExame.Length; i++)
            {
                if (pontos_para_remover.IndexOf("%" + i.ToString() + "%") == -1)
                {
                    vetorReduzido[pos] = Convert.ToInt16(vetorExame[i] - vetorNormal[i]);
                    pos++;
                }
            }

            BubbleSort(vetorReduzido, vetorReduzido.Length);

            //ordena reduzioda para pegar 6 pontos positivos iguais
            int cont = 1;
            // Uses the same distinct-value walk as the 30-2 pattern method, so holder is the
            // seventh distinct value from the top. The total deviation written below is not shifted by it.
            int holder = vetorReduzido[vetorReduzido.Length - 1];
           
            for (int i = vetorReduzido.Length - 1; i >= 0; i--)
            {
                if (vetorReduzido[i] != holder)
                {
                    holder = vetorReduzido[i];
                    cont++;
                    if (cont == 7)
                    {
                        break;
                    }
                }
            }

            int cont2 = 0;
            String xy; //carrega coordenadaXY o valor atual do exameXY
            StreamReader sr = new StreamReader(coordenadasXY);
            StreamWriter sw = new StreamWriter(txtReturn);

            while (cont2 < vetorExame.Length)
            {
                xy = sr.ReadLine();// lê do exameXY; o bd normalreference não possui XY
                int x = Convert.ToInt32(xy.Substring(0, xy.IndexOf('%')));
                int y = Convert.ToInt32(xy.Remove(0, xy.IndexOf('%') + 1));
                if (x > blind_p && x < (blind_p + 6) && y > blind_q && y < (blind_q + 10))//4,10 POSICOES DE COLUNA
                {
                    sw.WriteLine(xy + "%-100");
                }
                else
                {
                    sw.WriteLine(xy + "%" + Convert.ToString(vetorExame[cont2] - vetorNormal[cont2]));
                }
                cont2++;

            }
            sw.Close();
            sr.Close();
            return txtReturn;
        }
       /// <summary>
       /// Desvio padrão para programa 24_2.
       /// </summary>
       /// <param name="exame"></param>
       /// <param name="idade"></param>
       /// <param name="olho"></param>
       /// <param name="programa"></param>
       /// <param name="corEstimulo"></param>
       /// <returns></returns>
        public string NGetPatternDeviationVector_24(String exame, byte idade, byte olho, String programa, String corEstimulo)
        {
            String crit;
            int pos = 0;
            short[] vetorExame = NGetLimiar1(exame);// vetorExame recebe o exame com colunas válidas
            NLoadNormalRef(idade, corEstimulo); //Arquivo recebe os valores do banco NormalRef
            int blind_p, blind_q;

            // Same eye handling as NGetTotalDeviationVector_24: the right eye gets blind_p 11 and
            // the other eye gets -17.
            if (olho == (int)OlhoPaciente.Direito)
            {
                crit = dictionary.getTranslation("Olho Direito");
                blind_p = 11;
                blind_q = -5;
            }
            else
            {
                crit = dictionary.getTranslation("Olho Esquerdo");
                blind_p = -17;
                blind_q = -5;

            }

            short[] vetorNormal = Funcoes.eliminaPontos(Arquivo, crit, dictionary);//retira pontos da carga do óculos


            string txtReturn = "diffExame.txt";


            // Blind-spot points of the 54-point grid, left out of the ranking as in ObtemSetimoPositivo.
            string pontos_para_remover = olho == (int)OlhoPaciente.Direito ? "%19%28%" : "%25%34%";
       
            short[] vetorReduzido = new short[vetorExame.Length - 2];

            for (int j = 0; j < vetorExame.Length; j++)
            {
                if (pontos_para_remover.IndexOf("%" + j.ToString() + "%") == -1)
                {
                    vetorReduzido[pos] = Convert.ToInt16(vetorExame[j] - vetorNormal[j]);
                    pos++;
                }
            }

            BubbleSort(vetorReduzido, vetorReduzido.Length);
            //ordena reduzioda para pegar 6 pontos positivos iguais
            int cont = 1;
            int holder = vetorReduzido[vetorReduzido.Length - 1];

            for (int i = vetorReduzido.Length - 1; i >= 0; i--)
            {
                if (vetorReduzido[i] != holder)
                {
                    holder = vetorReduzido[i];
                    cont++;
                    if (cont == 7)
                    {
                        break;
                    }
                }
            }

            int cont2 = 0;
            String xy; //carrega coordenadaXY o valor atual do exameXY
            StreamWriter sw = new StreamWriter(txtReturn);
            StreamReader sr = new StreamReader(coordenadasXY);

            while (cont2 < vetorExame.Length)
            {
                xy = sr.ReadLine();// lê do exameXY; o bd normalreference não possui XY
                int x = Convert.ToInt32(xy.Substring(0, xy.IndexOf('%')));
                int y = Convert.ToInt32(xy.Remove(0, xy.IndexOf('%') + 1));
                if (x > blind_p && x < (blind_p + 6) && y > blind_q && y < (blind_q + 10))//4,10 POSICOES DE COLUNA
                {
                    sw.WriteLine(xy + "%-100");
                }
                else
                {
                    sw.WriteLine(xy + "%" + Convert.ToString(vetorExame[cont2] - vetorNormal[cont2] - holder));
                }
                cont2++;
            }
            sw.Close();
            sr.Close();
            return txtReturn;
        }


        /// <summary>
        /// Recebe String do exame e grava as Coordenadas X Y para serem usadas em outras funções
        /// </summary>
        /// <param name="exame"></param>
        private void NSetXY(String exame)
        {
            // Rebuilds coordenadasXY.txt from the given file, truncating whatever it held before.
            // The deviation methods read their coordinates back from it.
            string value;
            string coordenadaExameXY;
            StreamReader sr = new StreamReader(exame);// lê de String do exame e cria uma do coordenadaXY.
            StreamWriter sw = new StreamWriter(coordenadasXY);

            while (sr.Peek() != -1) // tem que retir históico para salvar coordenadas xy corretas retirar todas % 
            {
                value = sr.ReadLine();
                coordenadaExameXY = value.Substring(0, value.IndexOf('%'));
                sw.Write(coordenadaExameXY);
                value = value.Remove(0, value.IndexOf('%'));
                sw.WriteLine(value.Substring(0, value.IndexOf('%', 1)));
            }
            sr.Close();
            sw.Close();
        }
        /// <summary>
        /// Recebe String de exame e retorna valor em inteiro para ser usado em outras funções
        /// </summary>
        /// <param name="exame"></param>
        /// <returns>vetor de limiares do exame</returns>
        public short[] NGetLimiar1(String exame)
        {

            short[] teste;

            String h;

            string Limiares = "exameMemo.txt";

            StreamWriter sw = new StreamWriter(Limiares);

            // This call is what refreshes coordenadasXY.txt before the deviation methods open it,
            // which is why they all call NGetLimiar1 first.
            NSetXY(exame);
            StreamReader sr = new StreamReader(exame);
            teste = new short[File.ReadLines(exame).Count()];

            for (int i = 0; sr.Peek() != -1; i++)
            {
                h = sr.ReadLine();//copia uma linha do exame e carrega em h
                h = h.Remove(0, h.IndexOf('%') + 1);//remove a primeira parte de h
                h = h.Remove(0, h.IndexOf('%') + 1);//remove a segunda parte de h      
                if (h.IndexOf('%') > 0) //resultado da substring a partir do caractere '-'
                    sw.WriteLine(teste[i] = Convert.ToInt16(h.Substring(0, h.IndexOf('%'))));
                else
                {
                    sw.WriteLine(teste[i] = Convert.ToInt16(h));
                }
            }
            sw.Close();
            sr.Close();
            return teste;
        }

        /// <summary>
        /// Ordena o vetor em ordem crescente
        /// </summary>
        /// <param name="pVector"></param>
        /// <param name="vTam"></param>
        public void BubbleSort(short[] pVector, int vTam)
        {
            // Exchange sort: each outer pass leaves the smallest remaining value at position i.
            // Only the first vTam elements are sorted, in place and ascending.
            int i, j;
            int Temp = 0;
            for (i = 0; i < vTam; ++i)
            {
                for (j = i + 1; j < vTam; ++j)
                {
                    if (pVector[i] > pVector[j])
                    {
                        Temp = pVector[i];
                        pVector[i] = pVector[j];
                        pVector[j] = (short)Temp;
                    }
                }
            }
        }





    }
}
