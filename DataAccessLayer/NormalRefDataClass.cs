/*
 * Builds, stores and reads back per-age reference tables of integer values for a stimulus colour,
 * kept in the NORMALREF table as ASCII text with entries separated by '|'. UpdateNormalRef picks
 * the white or the green hard-coded table for an exact age, serializes it with
 * ConverterListEmBinary and inserts one row whose program name gets a _W or _G suffix.
 * NLoadNormalRef runs the other way: it finds the stored row for the nearest age not above the
 * requested one, splits its text with ConverterBinaryEmListString and converts it with
 * ConverterListEmVetor into the Arquivo2 array it returns. Colour names are matched through the
 * injected EvsaliaDictionary, and each database call uses a fresh data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Text;

namespace DataAccessLayer
{
    public class NormalRefDataClass
    {
        /// <summary>
        /// Used to match the colour argument against "Branco", "Verde", "Azul" and "Vermelho"; it
        /// is set only by the constructor and is called without a null check by both public table
        /// methods.
        /// </summary>
        private EvsaliaDictionary dictionary;

        #region Propriedades Primitivas
        internal int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Written only by NLoadNormalRef, and only when the requested age was below 10; it then
        /// holds the age before it was raised to 10.
        /// </summary>
        internal int Idade
        {
            get;
            set;
        }

        internal String Programa
        {
            get;
            set;
        }

        internal short[] Arquivo
        {
            get;
            set;
        }

        internal short[] Variancia
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the table from the last NLoadNormalRef call that got as far as the conversion, and
        /// that call also returns it; each such call replaces the array.
        /// </summary>
        internal short[] Arquivo2
        {
            get;
            set;
        }

        internal short[] Variancia2
        {
            get;
            set;
        }

        #endregion

        #region Construtor e Destrutor
        /// <summary>
        /// The dictionary must be supplied here, because UpdateNormalRef and NLoadNormalRef both
        /// call it directly.
        /// </summary>
        public NormalRefDataClass(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
        }

        ~NormalRefDataClass()
        {
            Dispose();
        }
        #endregion

        /// <summary>
        /// Forces a full garbage collection; the finalizer calls it as well, and the class keeps no
        /// data context between calls, so there is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            System.GC.Collect();
        }

        /// <summary>
        /// Inserts one new NORMALREF row each time; it does not look for or replace an existing row
        /// for the same age and program. The age must be one of the decade cases in the table
        /// builders (10, 20 … 90); any other age makes the builder return an empty list, and that
        /// empty table is what gets stored.
        /// </summary>
        public void UpdateNormalRef(int idade, string programa, string corEstimulo)
        {
            var programaINNormalRef = (string)null;
            var arquivo = (Binary)null;
            var ctx = new DataClassesEvsaliaDataContext();
            var normalRef = new NORMALREF();

            // White is tested first, then green. A colour matching neither leaves
            // programaINNormalRef and arquivo null, and the row below is still inserted with those
            // nulls.
            if (dictionary.compareAtEveryLanguage(corEstimulo, "Branco"))
            {
                // For example, programa "Central 30°" becomes "Central 30°_W", which is the exact
                // name NLoadNormalRef searches for; rows stored under other program names are not
                // found by that method.
                programaINNormalRef = programa + "_W";
                // The ints become strings because ConverterListEmBinary joins strings; for age 10
                // the stored text begins "28|28|27|28|".
                var arq = CriarListNormalRefEvsaliaWhite(idade).ConvertAll<string>(i => i.ToString());
                arquivo = ConverterListEmBinary(arq);
            }

            else
                if (dictionary.compareAtEveryLanguage(corEstimulo, "Verde"))
                {
                    programaINNormalRef = programa + "_G";
                    var arq = CriarListNormalRefEvsaliaGreen(idade).ConvertAll<string>(i => i.ToString());
                    arquivo = ConverterListEmBinary(arq);
                }

            // The age is narrowed to short for IDADE, the table goes into ARQUIVO_2, and
            // VARIANCIA_2 is written as null.
            normalRef.IDADE = (short)idade;
            normalRef.PROGRAMA = (programaINNormalRef);
            normalRef.ARQUIVO_2 = arquivo;
            normalRef.VARIANCIA_2 = null;
            ctx.NORMALREFs.InsertOnSubmit(normalRef);
            // SubmitChanges performs the insert, and any database error propagates to the caller.
            ctx.SubmitChanges();
        }

        /// <summary>
        /// Returns the stored table for a colour and an age. Ages 0–9 are looked up as 10, and the
        /// query takes the row with the largest IDADE not above the age. For example, with rows for
        /// 40 and 50, age 47 reads the 40 row and age 5 reads the 10 row.
        /// </summary>
        public short[] NLoadNormalRef(byte idade, string corEstimulo)
        {
            var idadeOriginal = idade;
            var listNormalRef = new List<string>();
            // Raising ages under 10 to 10 lets the query's IDADE <= idade condition reach an
            // age-10 row; idadeOriginal keeps the value the caller passed.
            if (idade < 10 && idade >= 0)
                idade = 10;
            var proCorEst = "";
            // Blue and red stimuli share the white (_W) table and green uses _G. Any other colour
            // leaves proCorEst without a _W or _G program name.
            if (dictionary.compareAtEveryLanguage(corEstimulo, "Branco") ||
               dictionary.compareAtEveryLanguage(corEstimulo, "Azul") || dictionary.compareAtEveryLanguage(corEstimulo, "Vermelho"))
                proCorEst = "Central 30°_W";
            else
                if (dictionary.compareAtEveryLanguage(corEstimulo, "Verde"))
                proCorEst = "Central 30°_G";

            try
            {
                var ctx = new DataClassesEvsaliaDataContext();

                // The descending order makes First pick the nearest stored age at or below the
                // requested one. First throws when no row matches, for example when nothing is
                // stored at or below that age for this program.
                var query = from normalRef_ in ctx.NORMALREFs
                           where normalRef_.IDADE <= idade && normalRef_.PROGRAMA == proCorEst
                           orderby normalRef_.IDADE descending
                           select normalRef_.ARQUIVO_2;

                    // Any failure in the lookup or conversion is passed on to the caller, so a
                    // table from an earlier call is never returned in its place.
                    listNormalRef = ConverterBinaryEmListString(query.First());

                    // The result is kept in Arquivo2 as well as returned, so the instance holds
                    // the last table it loaded.
                    Arquivo2 = ConverterListEmVetor(listNormalRef);
                }

            catch (Exception)
            {
                throw;
            }

            // Idade takes the caller's original age only for ages under 10; for any other age it
            // keeps its previous value.
            if (idadeOriginal < 10)
                Idade = idadeOriginal;


            return Arquivo2;
        }

        /// <summary>
        /// Each entry goes through Convert.ToByte, so a value outside 0–255 or a non-numeric entry
        /// throws. NLoadNormalRef passes that exception on to its caller.
        /// </summary>
        private short[] ConverterListEmVetor(List<string> listString)
        {
            short[] vetorString = null;

            vetorString = new short[listString.Count];

            for (int i = 0; i < listString.Count; i++)
            {

                // Each parsed byte widens to short, so "28" is stored as 28.
                vetorString[i] = Convert.ToByte(listString[i]);

            }

            return vetorString;
        }

        /// <summary>
        /// Joins the entries with '|' and encodes the text as ASCII, so ["28","27"] becomes the
        /// bytes of "28|27". An entry that itself contains '|' would split into extra entries when
        /// read back.
        /// </summary>
        private Binary ConverterListEmBinary(List<String> listNormalRef)
        {

            Binary binaryNormalRef;
            var converterList = string.Join("|", listNormalRef);

            binaryNormalRef = new Binary(new ASCIIEncoding().GetBytes(converterList));

            return binaryNormalRef;

        }

        /// <summary>
        /// Reverses ConverterListEmBinary: the bytes are decoded as ASCII and split on '|', so
        /// "28|27" gives ["28","27"]. Characters outside ASCII do not survive this decoding.
        /// </summary>
        public List<string> ConverterBinaryEmListString(Binary binary)
        {
            var converterStrBinary = Encoding.ASCII.GetString(binary.ToArray());

            return converterStrBinary.Split('|').ToList();
        }
        #region Criando List NormalRef Evsalia White
        /// <summary>
        /// Returns the hard-coded white table for exactly 10, 20 … 90; any other age, 35 for
        /// instance, matches no case and yields an empty list. Each call builds a new list, so a
        /// caller can change it without affecting later calls.
        /// </summary>
        public List<int> CriarListNormalRefEvsaliaWhite(int idade)

        {
            var normalRef = new List<int>();

            // The age is matched exactly, so the nearest-lower-age search that NLoadNormalRef
            // applies when reading does not happen here.
            switch (idade)
            {

                #region Idade 10

                case 10:
                    normalRef = new List<int>() {28,28,27,28,28,28,29,29,29,27,28,29,30,31,30,29,29,29,28,29,30,31,32,31,30,29,30,28,
								29,30,32,32,33,33,32,0,30,29,28,30,32,32,33,33,32,0,31,30,28,29,30,32,31,31,31,30,29,29,28,30,31,31,
								31,31,31,29,29,29,30,30,31,30,29,29,30,30};

                    break;

                #endregion

                #region Idade 20

                case 20:
                    normalRef = new List<int>() {26,26,26,26,27,28,28,28,27,27,27,28,29,30,30,28,28,27,28,28,29,31,31,31,30,29,29,
								28,28,30,31,32,32,32,31,0,29,29,28,29,32,32,32,32,31,0,30,29,28,29,30,32,31,31,31,30,29,28,28,
								29,30,31,31,30,30,29,28,29,29,30,30,29,28,28,29,29};

                    break;

                #endregion

                #region Idade 30

                case 30:
                    normalRef = new List<int>() {26,26,26,26,27,28,28,27,28,27,27,28,29,30,29,29,28,27,28,29,29,31,31,30,30,29,28,28,28,
								28,31,31,32,32,31,0,29,28,27,29,31,32,32,32,31,0,29,29,27,29,29,31,30,31,30,29,29,28,28,29,
								30,30,31,30,29,28,28,28,28,29,30,29,27,28,29,29};

                    break;

                #endregion

                #region Idade 40

                case 40:
                    normalRef = new List<int>() {26,26,25,25,26,27,28,28,28,26,27,28,28,29,29,28,28,27,27,28,29,30,30,29,29,28,
								28,28,27,28,30,30,31,30,30,0,28,28,26,28,30,30,31,31,30,0,28,28,27,28,29,30,29,29,30,28,28,27,27,
								28,29,29,29,29,28,28,27,28,28,28,28,28,27,27,28,28};

                    break;

                #endregion

                #region Idade 50

                case 50:
                    normalRef = new List<int>() {26,25,25,26,26,27,27,26,26,26,26,27,28,28,28,27,27,26,26,27,28,29,29,29,28,27,27,27,
								26,27,29,29,30,30,29,0,27,27,26,28,29,29,30,30,29,0,28,27,26,27,28,29,29,29,29,28,27,26,26,
								27,28,28,29,28,28,27,26,27,28,28,28,27,26,26,27,27};

                    break;

                #endregion

                #region Idade 60

                case 60:
                    normalRef = new List<int>() {23,23,23,24,23,24,24,24,24,23,23,23,25,26,26,25,24,24,23,25,26,27,27,27,26,25,24,
                                24,23,24,27,27,28,28,27,0,25,25,23,25,27,28,28,28,27,0,24,24,24,25,26,27,27,27,27,25,24,24,
                                24,25,26,27,27,26,26,25,24,25,25,26,26,27,24,24,26,25};

                    break;

                #endregion

                #region Idade 70

                case 70:
                    normalRef = new List<int>() {23,23,23,24,23,24,24,24,24,23,24,24,25,26,26,25,24,24,23,25,26,27,27,27,26,25,24,
                                24,23,24,27,27,28,28,27,0,25,25,23,25,27,28,28,28,27,0,24,24,24,25,26,27,27,27,27,25,24,
                                24,24,25,26,27,27,26,26,25,24,25,25,26,26,25,24,24,26,25};

                    break;

                #endregion

                #region Idade 80

                case 80:
                    normalRef = new List<int>() {23,23,23,24,23,24,24,24,24,23,24,24,25,26,26,25,24,24,23,25,26,27,27,27,26,25,24,
                                24,23,24,27,27,28,28,27,0,25,25,23,25,27,28,28,28,27,0,24,24,24,25,26,27,27,27,27,25,24,
                                24,24,25,26,27,27,26,26,25,24,25,25,26,26,25,24,24,26,25};

                    break;

                #endregion

                #region Idade 90

                case 90:
                    normalRef = new List<int>() {23,23,23,24,23,24,24,24,24,23,24,24,25,26,26,25,24,24,23,25,26,27,27,27,26,25,24,
                                24,23,24,27,27,28,28,27,0,25,25,23,25,27,28,28,28,27,0,24,24,24,25,26,27,27,27,27,25,24,
                                24,24,25,26,27,27,26,26,25,24,25,25,26,26,25,24,24,26,25};

                    break;

                #endregion

            }

            return normalRef;

        }
        #endregion

        #region Criando List NormalRef Evsalia Green
        /// <summary>
        /// Built like the white table but with the green values: only the nine decade ages produce
        /// a table, and any other age gives an empty list.
        /// </summary>
        public List<int> CriarListNormalRefEvsaliaGreen(int idade)
        {
            var normalRef = new List<int>();

            // UpdateNormalRef passes its age straight to this switch, so a green row can be stored
            // only for one of these nine ages.
            switch (idade)
            {

                #region Idade 10

                case 10:
                    normalRef = new List<int>() {20,20,20,20,20,21,21,21,21,20,20,21,22,24,24,22,21,20,20,21,22,24,26,26,24,22,21,20,20,21,
					24,26,27,27,26,0,21,20,20,21,24,26,27,27,26,0,21,22,20,21,22,24,26,26,24,22,21,20,20,21,22,24,24,22,21,20,20,
                    21,21,21,21,20,20,20,20,20};

                    break;

                #endregion

                #region Idade 20

                case 20:
                    normalRef = new List<int>() {19,19,19,19,19,20,20,20,20,19,19,20,21,23,23,21,20,19,19,20,21,23,25,25,23,21,20,19,
					19,20,23,25,26,26,25,0,20,19,19,20,23,25,26,26,25,0,20,19,19,20,21,23,25,25,23,21,20,19,19,20,21,23,23,21,20,
					19,19,20,20,20,20,19,19,19,19,19};

                    break;

                #endregion

                #region Idade 30

                case 30:
                    normalRef = new List<int>() {18,18,18,18,18,19,19,19,19,18,18,19,20,22,22,20,19,18,18,19,20,22,24,24,22,20,19,18,
					18,19,22,24,25,25,24,0,19,18,18,19,22,24,25,25,24,0,19,18,18,19,20,22,24,24,22,20,19,18,18,19,20,22,22,20,19,
					18,18,19,19,19,19,18,18,18,18,18};

                    break;

                #endregion

                #region Idade 40

                case 40:
                    normalRef = new List<int>() {17,17,17,17,17,18,18,18,18,17,17,18,19,21,21,19,18,17,17,18,19,23,23,23,21,19,18,17,
					17,18,21,23,24,24,23,0,18,17,17,18,21,23,24,24,23,0,18,17,17,18,19,21,23,23,21,19,18,17,17,18,19,21,21,18,18,
					17,17,18,18,18,18,17,17,17,17,17};

                    break;

                #endregion

                #region Idade 50

                case 50:
                    normalRef = new List<int>() {16,16,16,16,16,17,17,17,17,16,16,17,18,20,20,18,17,16,16,17,18,22,22,22,20,18,17,16,
					16,17,20,22,23,23,22,0,17,16,16,17,20,22,23,23,22,0,17,16,16,17,18,20,22,22,20,18,17,16,16,17,18,20,20,17,17,
					16,16,17,17,17,17,16,16,16,16,16};

                    break;

                #endregion

                #region Idade 60

                case 60:
                    normalRef = new List<int>() {15,15,15,15,15,16,16,16,16,15,15,16,17,19,19,17,16,15,15,16,17,21,21,21,19,17,16,
					15,15,16,19,21,22,22,21,0,16,15,15,16,19,21,22,22,21,0,16,15,15,16,17,19,21,21,19,17,16,15,15,16,17,19,19,16,
					16,15,15,16,16,16,16,15,15,15,15,15};

                    break;

                #endregion

                #region Idade 70

                case 70:
                    normalRef = new List<int>() {15,15,15,15,15,16,16,16,16,15,15,16,17,19,19,17,16,15,15,16,17,21,21,21,19,17,16,
					15,15,16,19,21,22,22,21,0,16,15,15,16,19,21,22,22,21,0,16,15,15,16,17,19,21,21,19,17,16,15,15,16,17,19,19,16,
					16,15,15,16,16,16,16,15,15,15,15,15};

                    break;

                #endregion

                #region Idade 80

                case 80:
                    normalRef = new List<int>() {15,15,15,15,15,16,16,16,16,15,15,16,17,19,19,17,16,15,15,16,17,21,21,21,19,17,16,
					15,15,16,19,21,22,22,21,0,16,15,15,16,19,21,22,22,21,0,16,15,15,16,17,19,21,21,19,17,16,15,15,16,17,19,19,
					16,16,15,15,16,16,16,16,15,15,15,15,15};

                    break;

                #endregion

                #region Idade 90

                case 90:
                    normalRef = new List<int>() {15,15,15,15,15,16,16,16,16,15,15,16,17,19,19,17,16,15,15,16,17,21,21,21,19,17,16,
					15,15,16,19,21,22,22,21,0,16,15,15,16,19,21,22,22,21,0,16,15,15,16,17,19,21,21,19,17,16,15,15,16,17,19,19,
					16,16,15,15,16,16,16,16,15,15,15,15,15};
                    break;
                #endregion
            }

            return normalRef;

        }
        #endregion

        #region Criando List NormalRef CP120
        /// <summary>
        /// Returns a hard-coded table for the same decade ages 10 to 90 and an empty list
        /// otherwise. UpdateNormalRef selects only the white and green builders, so this table is
        /// not chosen by colour there.
        /// </summary>
        public List<int> CriarListNormalRefCP120(int idade)
        {
            var normalRef = new List<int>();

            // As in the other builders, the age has to equal a case label; no rounding to the
            // nearest decade is done.
            switch (idade)
            {

                #region Idade 10

                case 10:
                    normalRef = new List<int>() {27,27,27,27,29,29,29,29,29,29,29,31,31,31,31,31,31,29,27,29,31,33,33,33,33,31,
										29,27,27,29,31,33,35,35,33,31,29,27,27,29,31,33,35,35,33,31,29,27,27,29,31,33,33,33,
										33,31,29,27,29,31,31,31,31,31,31,29,29,29,29,29,29,29,27,27,27,27};

                    break;

                #endregion

                #region Idade 20

                case 20:
                    normalRef = new List<int>() {26,26,26,26,28,28,28,28,28,28,28,30,30,30,30,30,30,28,26,28,30,32,32,32,32,30,
										28,26,26,28,30,32,34,34,32,30,28,26,26,28,30,32,34,34,32,30,28,26,26,28,30,32,32,
										32,32,30,28,26,28,30,30,30,30,30,30,28,28,28,28,28,28,28,26,26,26,26};

                    break;

                #endregion

                #region Idade 30

                case 30:
                    normalRef = new List<int>() {27,27,27,27,29,29,29,29,29,29,29,30,30,30,30,30,30,29,27,29,30,32,32,32,32,30,
										29,27,27,29,30,32,34,34,32,30,29,27,27,29,30,32,34,34,32,30,29,27,27,29,30,32,32,
										32,32,30,29,27,29,30,30,30,30,30,30,29,29,29,29,29,29,29,27,27,27,27};

                    break;

                #endregion

                #region Idade 40

                case 40:
                    normalRef = new List<int>() {26,26,26,26,28,28,28,28,28,28,28,30,30,30,30,30,30,28,26,28,30,32,32,32,32,30,28,
										26,26,28,30,32,33,33,32,30,28,26,26,28,30,32,33,33,32,30,28,26,26,28,30,32,32,32,
										32,30,28,26,28,30,30,30,30,30,30,28,28,28,28,28,28,28,26,26,26,26};

                    break;

                #endregion

                #region Idade 50

                case 50:
                    normalRef = new List<int>() {26,26,26,26,27,27,27,27,27,27,27,29,29,29,29,29,29,27,26,27,29,31,31,31,31,29,27,
										26,26,27,29,31,33,33,31,29,27,26,26,27,29,31,33,33,31,29,27,26,26,27,29,31,31,31,
										31,29,27,26,26,27,29,29,29,29,29,29,27,27,27,27,27,27,27,26,26,26,26};

                    break;

                #endregion

                #region Idade 60

                case 60:
                    normalRef = new List<int>() {25,25,25,25,27,27,27,27,27,27,27,29,29,29,29,29,29,27,25,27,29,30,30,30,30,29,
										27,25,25,27,29,30,32,32,30,29,27,25,25,27,29,30,32,32,30,29,27,25,25,27,29,30,30,
										30,30,29,27,25,27,29,29,29,29,29,29,27,27,27,27,27,27,27,25,25,25,25};

                    break;

                #endregion

                #region Idade 70

                case 70:
                    normalRef = new List<int>() {24,24,24,24,26,26,26,26,26,26,26,28,28,28,28,28,28,26,24,26,28,30,30,30,30,28,
										26,24,24,26,28,30,32,32,30,28,26,24,24,26,28,30,32,32,30,28,26,24,24,26,28,30,30,
										30,30,28,26,24,26,28,28,28,28,28,28,26,26,26,26,26,26,26,24,24,24,24};

                    break;

                #endregion

                #region Idade 80

                case 80:
                    normalRef = new List<int>() {24,24,24,24,26,26,26,26,26,26,26,27,27,27,27,27,27,26,24,26,27,29,29,29,29,27,
										26,24,24,26,27,29,31,31,29,27,26,24,24,26,27,29,31,31,29,27,26,24,24,26,27,29,29,
										29,29,27,26,24,26,27,27,27,27,27,27,26,26,26,26,26,26,26,24,24,24,24};

                    break;

                #endregion

                #region Idade 90

                case 90:
                    normalRef = new List<int>() {23,23,23,23,25,25,25,25,25,25,25,27,27,27,27,27,27,25,23,25,27,29,29,29,29,27,
										25,23,23,25,27,29,30,30,29,27,25,23,23,25,27,29,30,30,29,27,25,23,23,25,27,29,29,
										29,29,27,25,23,25,27,27,27,27,27,27,25,25,25,25,25,25,25,23,23,23,23
                                        };

                    break;

                #endregion

            }

            return normalRef;

        }
        #endregion
    }
}
