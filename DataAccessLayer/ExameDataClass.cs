/*
 * Maps exam records between the EXAMES table and an object of plain properties, using a LINQ to
 * SQL DataContext that each method creates for itself. Most readers use the ID property as the
 * key, project one column and call Single, so ID must be set first, and a missing row throws
 * instead of returning a default. Writes call stored-procedure methods on the context and then
 * SubmitChanges. Inserting an exam also links it to a medic and the patient in PERTENCE, and
 * deleting an exam removes that link first. Diagnosis and observation are stored as UTF-32 bytes
 * and the XYZ file as pipe-joined ASCII, so writers and readers must use the matching converters
 * at the end of the class.
 */
namespace DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data.Linq;

    /// <summary>
    /// Holds one exam's values, filled from screen values by EFillDataAll or EFillData, or from a
    /// database row by ConverterObjetoExameDataClass. The ID and IDPaciente properties then serve
    /// as keys for the parameterless lookup methods.
    /// </summary>
    public class ExameDataClass
    {

        /// <summary>
        /// Key for every parameterless ESelect* method below. Each one filters EXAMES by this value
        /// and calls Single, which throws when zero rows or more than one row match. Set it before
        /// calling them.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Key for ESelectExame and ECanDeletePaciente, which first look this value up in
        /// PACIENTES.
        /// </summary>
        public int IDPaciente { get; set; }

        public int IDMedico { get; set; }

        public int NumFicha { get; set; }

        public string NomePaciente { get; set; }

        public string NomeResponsavel { get; set; }

        public string BookMark { get; set; }

        public DateTime Data { get; set; }

        public DateTime Hora { get; set; }

        public string Programa { get; set; }

        public string Estrategia { get; set; }

        public string Olho { get; set; }


        public string MonitoraMC { get; set; }

        public string TamEstimulo { get; set; }

        public string CorEstimulo { get; set; }

        public string TipoFixacao { get; set; }

        public string LimiarFoveal { get; set; }

        public string Acuidade { get; set; }

        public double RxEsf { get; set; }

        public double RxCil { get; set; }

        public double RxEixo { get; set; }

        public double DiamPup { get; set; }

        public DateTime Duracao { get; set; }

        public string PF { get; set; }

        public string FN { get; set; }

        public string FP { get; set; }

        public int TotalPonto { get; set; }

        public string Flutuacao { get; set; }

        public double MD { get; set; }

        public double PSD { get; set; }

        public double SF { get; set; }

        public double CPSD { get; set; }

        public string Background { get; set; }

        public int Idade { get; set; }

        public string GHT { get; set; }

        /// <summary>
        /// When filled by EFillDataAll this holds UTF-32 bytes of the diagnosis text;
        /// ConverterObjetoExameDataClass copies the stored column as it is. Decode it with
        /// ConverterBinaryEmString.
        /// </summary>
        public Binary Diagnostico { get; set; }

        /// <summary>
        /// Uses the same UTF-32 byte form as Diagnostico, here for the observation text.
        /// </summary>
        public Binary Observacao { get; set; }

        /// <summary>
        /// Holds the XYZ file lines joined with '|' and encoded as ASCII;
        /// ConverterBinaryEmListString splits them back into a list.
        /// </summary>
        public Binary FileXYZ { get; set; }

        // Destrutor da classe, desalocando da memória os indicadores em CS
        ~ExameDataClass()
        {
            Dispose();
        }


        public void Dispose()
        {
            //Desalocando da memória os indicadores nativos do C#.
            GC.Collect(); // Coletar Lixo
        }




        /// <summary>
        /// Faz o preenchimento de todos os dados em uma única vez para listagem e busca das informações do exame na tela
        /// </summary>
        public void EFillDataAll(int id, int idMedico, int numFicha, string nomePaciente, string nomeResponsavel, int idPaciente, DateTime data, DateTime hora, string programa, string estrategia, string olho,
            string monitoraMC, string tamEstimulo, string corEstimulo, string tipoFixacao, string limiarFoveal, string acuidade, double rxEsf, double rxCil, double rxEixo, double diamPup,
            DateTime duracao, string pf, string fp, string fn, int totalPonto, string flutuacao, double md, double psd, double sf, double cpsd, string background, int idade, string ght, string diagnostico, string observacao, List<string> fileXYZ)
        {
            // Copies screen values into the properties without any database access. The parameter
            // order here is pf, fp, fn, while EInsert and EUpdateAllById take pf, fn, fp, so
            // callers must follow each signature.
            ID = id;

            IDMedico = idMedico;
            NumFicha = numFicha;
            NomePaciente = nomePaciente;
            NomeResponsavel = nomeResponsavel;

            IDPaciente = idPaciente;
            Data = data;
            Hora = hora;
            Programa = programa;
            Estrategia = estrategia;
            Olho = olho;
            MonitoraMC = monitoraMC;
            TamEstimulo = tamEstimulo;
            CorEstimulo = corEstimulo;
            TipoFixacao = tipoFixacao;
            LimiarFoveal = limiarFoveal;
            Acuidade = acuidade;
            RxEsf = rxEsf;
            RxCil = rxCil;
            RxEixo = rxEixo;
            DiamPup = diamPup;
            Duracao = duracao;
            PF = pf;
            FP = fp;
            FN = fn;
            TotalPonto = totalPonto;
            Flutuacao = flutuacao;
            MD = md;
            PSD = psd;
            SF = sf;
            CPSD = cpsd;
            Background = background;
            Idade = idade;
            GHT = ght;
            // Each text becomes UTF-32 bytes, four per character, so "ok" becomes 8 bytes. A null
            // string makes GetBytes throw ArgumentNullException.
            Diagnostico = ConverterStringEmBinary(diagnostico);
            Observacao = ConverterStringEmBinary(observacao);
            // The list is joined with '|' and encoded as ASCII, so ["a","b"] becomes the three
            // bytes of "a|b". A null list makes string.Join throw.
            FileXYZ = ConverterListEmBinary(fileXYZ);

         

        }


        public void ERefresh()
        {
            ESelectAll();
        }

        /// <summary>
        /// Seleciona todos os exames ordenados pelo id
        /// </summary>
        public List<EXAMES> ESelectAll()
        {
            // Materializes the whole table with ToList in ascending ID order. An empty table gives
            // an empty list.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var dataQueryExames = from Exames in evsaliaDB.EXAMES orderby Exames.ID select Exames;

            List<EXAMES> listExames = dataQueryExames.ToList();

            return listExames;
        }

        /// <summary>
        /// Seleciona os campos do exame do parametro
        /// </summary>
        public void ESelectRefresf(int idPaciente)
        {

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var exame = from exames in evsaliaDB.EXAMES where exames.IDPACIENTE == idPaciente orderby exames.ID select exames;
            EXAMES eXAMES = exame.First();

        }




        /// <summary>
        /// Faz a inserção de um novo exame completa
        /// </summary>
        public void EInsert(string nomeResponsavel, int idPaciente, DateTime data, DateTime hora, string programa, string estrategia, string olho, string monitoraMC, string tamEstimulo, string corEstimulo, string tipoFixacao, string limiarFoveal, string acuidade, double rxEsf, double rxCil, double rxEixo, double diamPup, DateTime duracao, string pf, string fn, string fp, int totalPonto, string flutuacao, double md, double psd, double sf, double cpsd, string background, int idade, string ght, string diagnostico, string observacao, List<string> fileXYZ)
        {
            // Encodes the two texts as UTF-32 and the file list as pipe-joined ASCII before
            // delegating. These bytes match what ESelectDiagnostico, ESelectObservacao and
            // ESelectFileXYZ decode.
            EInsertAll(nomeResponsavel, idPaciente, data, hora, programa, estrategia, olho, monitoraMC, tamEstimulo, corEstimulo, tipoFixacao, limiarFoveal, acuidade, rxEsf, rxCil, rxEixo, diamPup, duracao, pf, fn, fp, totalPonto, flutuacao, md, psd, sf, cpsd, background, idade, ght, ConverterStringEmBinary(diagnostico), ConverterStringEmBinary(observacao), ConverterListEmBinary(fileXYZ));
        }

        /// <summary>
        /// Faz inserção de um novo exame
        /// </summary>
        private void EInsertAll(string nomeResponsavel, int idPaciente, DateTime data, DateTime hora, string programa, string estrategia, string olho, string monitoraMC, 
            string tamEstimulo, string corEstimulo, string tipoFixacao, string limiarFoveal, string acuidade, double rxEsf, double rxCil, double rxEixo, double diamPup, 
            DateTime duracao, string pf, string fn, string fp, int totalPonto, string flutuacao, double md, double psd, double sf, double cpsd, string background, int idade, string ght, Binary diagnostico, Binary observacao, Binary fileXYZ)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

                                 
            // The stored procedure uses its own argument order. idade comes second, and the last
            // three are fileXYZ, observacao, diagnostico, the reverse of this method's order.
            // nomeResponsavel is not sent and is only used to find the medic for the link row.
            evsaliaDB.INSERTEXAME(idPaciente,  idade,  data,  hora,  programa,  estrategia,  olho,  monitoraMC,  tamEstimulo,  corEstimulo,  tipoFixacao, limiarFoveal, acuidade,  rxEsf,  rxCil, rxEixo, diamPup, duracao,  pf,  fn,  fp,  totalPonto,  flutuacao,  md, psd, sf, cpsd, background,  ght,  fileXYZ,  observacao,  diagnostico);   
           
            // Runs before the link step. The link step's queries open new contexts, so they only
            // see rows already in the database.
            evsaliaDB.SubmitChanges();

            // The new exam's ID is taken as the largest ID in EXAMES, so this must come after the
            // insert. The medic is the first MEDICOS row whose name equals nomeResponsavel. If no
            // medic has that name, First throws InvalidOperationException after the insert has
            // run, and no PERTENCE link is created.
            InsertPertence(ESelectIDMedicoByNome(nomeResponsavel), idPaciente, ESelectLastID());

        }


        /// <summary>
        /// Faz a alteração de todos os dados
        /// </summary>
        public void EUpdateAllById(int id, int idPaciente, DateTime data, DateTime hora, string programa, string estrategia,
            string olho, string monitoraMC, string tamEstimulo, string corEstimulo, string tipoFixacao, string limiarFoveal, string acuidade, double rxEsf,
            double rxCil, double rxEixo, double diamPup, DateTime duracao, string pf, string fn, string fp, int totalPonto, string flutuacao, double md,
            double psd, double sf, double cpsd, string ght, List<string> fileXYZ, string diagnostico, string observacao)
        {
            // Replaces an exam's columns by ID through a stored procedure. Background and idade
            // are not parameters here, and the PERTENCE link is not touched, so the responsible
            // medic stays the same.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            // The last three arguments are sent in fileXYZ, observacao, diagnostico order. They
            // use the same encodings as EInsert, so the readers decode the updated bytes the same
            // way.
            evsaliaDB.UPDATEEXAMEBYID(id, idPaciente, data, hora, programa, estrategia, olho, monitoraMC,
            tamEstimulo, corEstimulo, tipoFixacao, limiarFoveal, acuidade, rxEsf, rxCil, rxEixo, diamPup,
           duracao, pf, fn, fp, totalPonto, flutuacao, md, psd, sf, cpsd, ght, ConverterListEmBinary(fileXYZ), ConverterStringEmBinary(observacao), ConverterStringEmBinary(diagnostico));
            evsaliaDB.SubmitChanges();

        }



        /// <summary>
        /// Preenche os dados parciais na tela de exame
        /// </summary>
        public void EFillData(int idPaciente, int numFicha, string nomePaciente, int idade)
        {
            // Fills only the four patient fields shown when a new exam starts; every other
            // property keeps its current value.
            IDPaciente = idPaciente;
            NumFicha = numFicha;
            NomePaciente = nomePaciente;
            Idade = idade;

        }

        public void EUpDate()
        {

        }

        /// <summary>
        /// Faz a exclusão de um determinado exame
        /// </summary>
        public void EDeleteByID(int idExame)
        {
            // Each lookup reads a row that a later step removes: the patient ID comes from the
            // exam row and the medic ID from the PERTENCE row. Both lookups must therefore run
            // before the link and the exam are deleted.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaPaciente = from exames in evsaliaDB.EXAMES where idExame == exames.ID select exames.IDPACIENTE;
            // Single throws InvalidOperationException when no exam has this ID, so nothing is
            // deleted for an unknown ID.
            var queryPaciente = buscaPaciente.Single();

            // Needs exactly one PERTENCE row for the exam. Zero rows or several rows make Single
            // throw before anything is deleted.
            var queryMedico = ESelectMedicoID(idExame);
            PertenceDataClass pertenceDataClass = new PertenceDataClass();

            // Removes the link row through PertenceDataClass before the exam row itself is
            // deleted.
            pertenceDataClass.PDeleteByIdMedicoPaciente(queryMedico, queryPaciente, idExame);

            // Removes the exam row through a stored procedure, and SubmitChanges then commits this
            // context's pending changes.
            evsaliaDB.DELETEEXAMEID(idExame);

           

            evsaliaDB.SubmitChanges();
        }

        /// <summary>
        /// Seleciona o id do exame do parametro
        /// </summary>
        public int ESelectID()
        {
            // Returns the ID property only when a matching row exists. It works as an existence
            // check that throws InvalidOperationException instead of returning false.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaIDExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.ID;
            var idExame = buscaIDExame.Single();

            return idExame;
        }

        /// <summary>
        /// Seleciona o id do paciente do exame do parametro
        /// </summary>
        public int ESelectPacienteID()
        {
            // Reads IDPACIENTE from the exam keyed by ID. Single throws when no exam matches.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaIdPaciente = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.IDPACIENTE;
            var idPaciente = buscaIdPaciente.Single();

            return idPaciente;
        }

        /// <summary>
        /// Seleciona a data do exame do parametro
        /// </summary>
        public DateTime ESelectData()
        {
            // Like the other single-column readers, this opens a new context and runs one query
            // per call. ESelectByIDExame loads the whole row in a single query instead.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.DATA;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a hora do exame do parametro
        /// </summary>
        public DateTime ESelectHora()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // HORA is read as its own DateTime column and is not combined with DATA.
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.HORA;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o programa do exame do parametro
        /// </summary>
        public string ESelectPrograma()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.PROGRAMA;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a estratégia do exame do parametro
        /// </summary>
        public string ESelectEstrategia()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.ESTRATEGIA;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o olho do exame do parametro
        /// </summary>
        public string ESelectOlho()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.OLHO;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o monitora Mc do exame do parametro
        /// </summary>
        public char ESelectMonitoraMC()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // The cast to char happens inside the projection, so this returns one character.
            // ConverterObjetoExameDataClass stores the string form in MonitoraMC instead.
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (char)exames.MONITORAMC;
            char exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o tamanho do estímulo do exame do parametro
        /// </summary>
        public string ESelectTamEstimulo()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.TAMESTIMULO;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a cor do estímulo do exame do parametro
        /// </summary>
        public string ESelectCorEstimulo()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.CORESTIMULO;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o tipo da fixação do exame do parametro
        /// </summary>
        public string ESelectTipoFixacao()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.TIPOFIXACAO;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o limiar foveal do exame do parametro
        /// </summary>
        public string ESelectLimiarFoveal()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.LIMIARFOVEAL;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a acuidade do exame do parametro
        /// </summary>
        public string ESelectAcuidade()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.ACUIDADE;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o RxEsf do exame do parametro
        /// </summary>
        public double ESelectRxEsf()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.RXESF;
            var exame = buscaExame.Single();

            // RXESF is nullable, and Value throws InvalidOperationException when the stored value
            // is null. The RxCil, RxEixo and DiamPup readers follow the same rule.
            return exame.Value;
        }

        /// <summary>
        /// Seleciona o RxCil do exame do parametro
        /// </summary>
        public double ESelectRxCil()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.RXCIL;
            var exame = buscaExame.Single();

            return exame.Value;
        }

        /// <summary>
        /// Seleciona o RxEixo do exame do parametro
        /// </summary>
        public double ESelectRxEixo()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.RXEIXO;
            var exame = buscaExame.Single();

            return exame.Value;
        }

        /// <summary>
        /// Seleciona DiamPup do exame do parametro
        /// </summary>
        public double ESelectDiamPup()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.DIAMPUP;
            var exame = buscaExame.Single();

            return exame.Value;
        }

        /// <summary>
        /// Seleciona o duração do exame do parametro
        /// </summary>
        public DateTime ESelectDuracao()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.DURACAO;
            // Unwraps the nullable column in one expression. A null duration throws
            // InvalidOperationException.
            return buscaExame.Single().Value;
        }

        /// <summary>
        /// Seleciona o pf do exame do parametro
        /// </summary>
        public string ESelectPF()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.PF;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o fn do exame do parametro
        /// </summary>
        public string ESelectFN()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.FN;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o fp do exame do parametro
        /// </summary>
        public string ESelectFP()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.FP;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o total de pontos do exame do parametro
        /// </summary>
        public int ESelectTotalPonto()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // The cast to int is applied in the query projection, before Single picks the row.
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (int)exames.TOTALPONTOS;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a flutuacao do exame do parametro
        /// </summary>
        public string ESelectFlutuacao()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.FLUTUACAO;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o md do exame do parametro
        /// </summary>
        public double ESelectMD()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (double)exames.MD;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o psd do exame do parametro
        /// </summary>
        public double ESelectPSD()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (double)exames.PSD;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o sf do exame do parametro
        /// </summary>
        public double ESelectSF()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (double)exames.SF;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o cpsd do exame do parametro
        /// </summary>
        public double ESelectCPSD()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (double)exames.CPSD;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o background do exame do parametro
        /// </summary>
        public string ESelectBackGround()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.BACKGROUND;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona a idade do exame do parametro
        /// </summary>
        public int ESelectIdade()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select (int)exames.IDADE;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o GHT do exame do parametro
        /// </summary>
        public string ESelectGHT()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.GHT;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o diagnostico do exame do parametro
        /// </summary>
        public string ESelectDiagnostico()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.DIAGNOSTICO;
            Binary exame = buscaExame.Single();

            // Decodes the stored bytes as UTF-32, matching ConverterStringEmBinary. A null column
            // returns an empty string, not null.
            return ConverterBinaryEmString(exame);

        }

        /// <summary>
        /// Seleciona a observação do exame do parametro
        /// </summary>
        public string ESelectObservacao()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.OBSERVACAO;
            Binary exame = buscaExame.Single();

            // Uses the same UTF-32 decoding and the same null-to-empty rule as ESelectDiagnostico.
            return ConverterBinaryEmString(exame);
        }

        /// <summary>
        /// Seleciona o arquivo XYZ do exame do parametro
        /// </summary>
        public List<string> ESelectFileXYZ()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaExame = from exames in evsaliaDB.EXAMES where exames.ID == ID select exames.FILEXYZ;

            // Converter o Binary em List string

            Binary exame = buscaExame.Single();

            // Splits the ASCII text back into lines at each '|'. A null column makes
            // ConverterBinaryEmListString throw NullReferenceException when it calls ToArray.
            return ConverterBinaryEmListString(exame);


        }

        /// <summary>
        /// Seleciona o nome do resposável pelo o exame do parametro
        /// </summary>
        public string ESelectNomeResponsavel()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // Finds the medic through this exam's PERTENCE link, then looks up the name in
            // MEDICOS. Both steps use Single, so each needs exactly one matching row.
            int idMedico = ESelectMedicoID(ID);
            var buscaExame = from medicos in evsaliaDB.MEDICOS where medicos.ID == idMedico select medicos.NOME;
            var exame = buscaExame.Single();

            return exame;
        }

        /// <summary>
        /// Seleciona o número da ficha do paciente do exame
        /// </summary>
        public int ESelectNumFichaByPacienteID()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaPaciente = from Exames in evsaliaDB.EXAMES where Exames.ID == ID select Exames.IDPACIENTE;
            // The patient lookup requires exactly one patient with that ID.
            var idPaciente = buscaPaciente.First();

            // Uses the exam's patient ID to read the record number from PACIENTES, cast to int in
            // the projection. Single throws when no patient has that ID.
            var paciente = from Pacientes in evsaliaDB.PACIENTES where Pacientes.ID == idPaciente select (int)Pacientes.NUMFICHA;

            var paciente1 = paciente.Single();

            return paciente1;

        }

        /// <summary>
        /// Returns the name of the patient who owns the exam keyed by ID. It runs two queries,
        /// EXAMES for the patient ID and then PACIENTES for the name, and each Single throws unless
        /// exactly one row matches.
        /// </summary>
        public string ESelectNomeByPacienteID()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaPaciente = from Exames in evsaliaDB.EXAMES where Exames.ID == ID select Exames.IDPACIENTE;
            var idPaciente = buscaPaciente.Single();

            var paciente = from Paciente in evsaliaDB.PACIENTES where Paciente.ID == idPaciente select Paciente.NOME;

            var paciente1 = paciente.Single();

            return paciente1;

        }

        /// <summary>
        /// Seleciona o id do médico através do id do exame
        /// </summary>
        public int ESelectMedicoID(int idExame)
        {
            // Takes the exam ID as an argument instead of using the ID property, so it works on an
            // object that has not been filled, as EDeleteByID does. Single throws unless the exam
            // has exactly one PERTENCE row.
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaIdMedico = from Pertence in evsaliaDB.PERTENCEs where Pertence.IDEXAME == idExame select Pertence.IDMEDICO;
            var idMedico = buscaIdMedico.Single();

            return idMedico;
        }

        public void ESelectExame()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var buscaIDPaciente = from paciente in evsaliaDB.PACIENTES where paciente.ID == IDPaciente select paciente.ID;
            var idPaciente = buscaIDPaciente.Single();

            var exame = from exames in evsaliaDB.EXAMES where exames.IDPACIENTE == idPaciente orderby exames.ID select exames;
            List<EXAMES> exame1 = exame.ToList();
        }

        /// <summary>
        /// Sorting in descending order makes First return the largest ID; for IDs 3, 7 and 12 it
        /// returns 12. An empty table makes First throw InvalidOperationException.
        /// </summary>
        public int ESelectLast()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var exame = from Exames in evsaliaDB.EXAMES orderby Exames.ID descending select Exames.ID;
            var max = exame.First();

            return max;
        }

        /// <summary>
        /// Loads the whole row in one query and returns a new object; the current instance is not
        /// changed. Single throws when no exam has this ID.
        /// </summary>
        public ExameDataClass ESelectByIDExame(int idExame)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var exame = from Exames in evsaliaDB.EXAMES where Exames.ID == idExame select Exames;
            var exameBuscado = ConverterObjetoExameDataClass(exame.Single());

            return exameBuscado;
        }

        /// <summary>
        /// Builds a new object from a row, keeping the three byte columns in their stored form. It
        /// then runs two more lookups to fill in the medic.
        /// </summary>
        private ExameDataClass ConverterObjetoExameDataClass(EXAMES eXAMES)
        {

            ExameDataClass exameDataClass = new ExameDataClass();

            exameDataClass.ID = eXAMES.ID;
            exameDataClass.IDPaciente = eXAMES.IDPACIENTE;
            exameDataClass.Data = eXAMES.DATA;
            exameDataClass.Hora = eXAMES.HORA;
            exameDataClass.Programa = eXAMES.PROGRAMA;
            exameDataClass.Estrategia = eXAMES.ESTRATEGIA;
            exameDataClass.Olho = eXAMES.OLHO;
            exameDataClass.MonitoraMC = eXAMES.MONITORAMC.ToString();
            exameDataClass.TamEstimulo = eXAMES.TAMESTIMULO;
            exameDataClass.CorEstimulo = eXAMES.CORESTIMULO;
            exameDataClass.TipoFixacao = eXAMES.TIPOFIXACAO;
            exameDataClass.LimiarFoveal = eXAMES.LIMIARFOVEAL;
            exameDataClass.Acuidade = eXAMES.ACUIDADE;
            // Each nullable numeric and duration column is unwrapped with Value. A null in any one
            // of them makes the whole conversion throw InvalidOperationException.
            exameDataClass.RxEsf = eXAMES.RXESF.Value;
            exameDataClass.RxCil = eXAMES.RXCIL.Value;
            exameDataClass.RxEixo = eXAMES.RXEIXO.Value;
            exameDataClass.DiamPup = eXAMES.DIAMPUP.Value;
            exameDataClass.Duracao = eXAMES.DURACAO.Value;
            exameDataClass.PF = eXAMES.PF;
            exameDataClass.FN = eXAMES.FN;
            exameDataClass.FP = eXAMES.FP;
            exameDataClass.TotalPonto = eXAMES.TOTALPONTOS.Value;
            exameDataClass.Flutuacao = eXAMES.FLUTUACAO.ToString();
            exameDataClass.MD = eXAMES.MD.Value;
            exameDataClass.PSD = eXAMES.PSD.Value;
            exameDataClass.SF = eXAMES.SF.Value;
            exameDataClass.CPSD = eXAMES.CPSD.Value;
            exameDataClass.GHT = eXAMES.GHT;
            exameDataClass.Background = eXAMES.BACKGROUND;
            // The byte columns are copied without decoding. Read them with ConverterBinaryEmString
            // or ConverterBinaryEmListString.
            exameDataClass.FileXYZ = eXAMES.FILEXYZ;
            exameDataClass.Observacao = eXAMES.OBSERVACAO;
            exameDataClass.Diagnostico = eXAMES.DIAGNOSTICO;

            PertenceDataClass pertence = new PertenceDataClass();

            // The medic name comes from PERTENCE and MEDICOS and needs exactly one link row for
            // the exam. The medic ID comes from PertenceDataClass, queried with the patient and
            // exam IDs.
            exameDataClass.NomeResponsavel = ESelectResponsavelNome(exameDataClass.ID);
            exameDataClass.IDMedico = pertence.PSelectIDMedico(exameDataClass.IDPaciente, exameDataClass.ID);


            return exameDataClass;
        }

        public List<EXAMES> ESelectExameByIDPaciente(int idPaciente)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // Orders by exam date instead of ID. A patient with no exams gives an empty list.
            var exame = from Exames in evsaliaDB.EXAMES where Exames.IDPACIENTE == idPaciente orderby Exames.DATA select Exames;
            return exame.ToList();
        }

        public List<string> ESelectMedicoByComboBox()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // Returns all medic names in alphabetical order, duplicates included.
            var medicos = from Medicos in evsaliaDB.MEDICOS orderby Medicos.NOME select Medicos.NOME;
            List<string> listMedicos = medicos.ToList();

            return listMedicos;
        }



        public int ESelectIDMedicoByNome(string nomeBusca)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var buscaIdMedico = from Medico in evsaliaDB.MEDICOS where Medico.NOME == nomeBusca select Medico.ID;

            // The query has no ordering, so when several medics share the name, First returns
            // whichever row the database gives first. No match throws InvalidOperationException.
            var idMedico = buscaIdMedico.First();

            return idMedico;
        }

        /// <summary>
        /// Runs the same query as ESelectLast. EInsertAll uses it to find the exam it has just
        /// inserted.
        /// </summary>
        public int ESelectLastID()
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var exame = from Exames in evsaliaDB.EXAMES orderby Exames.ID descending select Exames.ID;
            var max = exame.First();

            return max;
        }

        /// <summary>
        /// Does the same two-step lookup as ESelectNomeResponsavel, keyed by the idExame argument
        /// instead of the ID property.
        /// </summary>
        public string ESelectResponsavelNome(int idExame)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            var exame = from Pertence in evsaliaDB.PERTENCEs where Pertence.IDEXAME == idExame select Pertence.IDMEDICO;
            var idMedico = exame.Single();

            var exame2 = from Medico in evsaliaDB.MEDICOS where Medico.ID == idMedico select Medico.NOME;
            var nomeMedico = exame2.Single();

            return nomeMedico;

        }

        public Binary ESelectDataUpd()
        {

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();
            // Returns DATA_ATUALIZACAO for the exam keyed by ID as raw Binary, with no conversion.
            var datetime = from Exames in evsaliaDB.EXAMES where Exames.ID == ID select Exames.DATA_ATUALIZACAO;
            Binary resultado = datetime.Single();

            return resultado;
        }

        /// <summary>
        /// The exam ID is passed only to PValidateAllData, while IDMedico and IDPaciente are set on
        /// the object before PInsertAll. When validation returns false, no link is inserted and no
        /// error is raised.
        /// </summary>
        private void InsertPertence(int idMedico, int idPaciente, int idExame)
        {
            PertenceDataClass pertenceDataClass = new PertenceDataClass();
            pertenceDataClass.IDMedico = idMedico;
            pertenceDataClass.IDPaciente = idPaciente;

            if (pertenceDataClass.PValidateAllData(idMedico, idPaciente, idExame))
            {
                pertenceDataClass.PInsertAll();
            }


        }


        /// <summary>
        /// True only when the patient IDPaciente has no exams at all. Single throws when no patient
        /// has that ID.
        /// </summary>
        public bool ECanDeletePaciente()
        {

            bool resultado = false;

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var Paciente = from Pacientes in evsaliaDB.PACIENTES where Pacientes.ID == IDPaciente select Pacientes.ID;
            var id = Paciente.Single();

            var Exame = from Exames in evsaliaDB.EXAMES where Exames.IDPACIENTE == id select Exames;

            // FirstOrDefault fetches at most one row, and null means the patient has no exams.
            if (Exame.FirstOrDefault() == null)
            {
                resultado = true;
            }
            else
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Updates only one exam's diagnosis and observation, using the same UTF-32 encoding as the
        /// full update. A null string throws before the procedure is called.
        /// </summary>
        public void EUpdateDiagnosticoObsByID(int id, string diagnostico, string observacao)
        {
            DataClassesEvsaliaDataContext soladisDB = new DataClassesEvsaliaDataContext();

            soladisDB.UPDATEDIAGNOSTICOOBSBYID(id, ConverterStringEmBinary(diagnostico), ConverterStringEmBinary(observacao));

            soladisDB.SubmitChanges();
        }

        /// <summary>
        /// Returns true when no exam's DIAGNOSTICO equals the array's bytes, and false when at
        /// least one does. ConverterVetorEmBinary lays out the shorts two bytes each.
        /// </summary>
        public bool ELocalizarExameByDiagnostico(short[] diagnostico)
        {
            bool resultado = false;

            Binary binaryDiagnostico = ConverterVetorEmBinary(diagnostico);

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var Exame = from exames in evsaliaDB.EXAMES where exames.DIAGNOSTICO == binaryDiagnostico select exames;

            if (Exame.FirstOrDefault() == null)
            {
                resultado = true;
            }
            else
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Returns true when no exam's OBSERVACAO equals the array's bytes, and false when at least
        /// one does, using the same two-bytes-per-short layout.
        /// </summary>
        public bool ELocalizarExameByObservacao(short[] observacao)
        {
            bool resultado = false;

            Binary binaryObservacao = ConverterVetorEmBinary(observacao);

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var Exame = from exames in evsaliaDB.EXAMES where exames.OBSERVACAO == binaryObservacao select exames;

            if (Exame.FirstOrDefault() == null)
            {
                resultado = true;
            }
            else
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Returns true when no exam has exactly this DATA value and false otherwise. The
        /// comparison uses the full DateTime, including its time part.
        /// </summary>
        public bool ElocalizarExameByData(DateTime data)
        {
            bool resultado = false;

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var Exame = from exames in evsaliaDB.EXAMES where exames.DATA == data select exames;

            if (Exame.FirstOrDefault() == null)
            {
                resultado = true;
            }
            else
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Returns true when the table holds at least one exam. FirstOrDefault fetches no more than
        /// one row.
        /// </summary>
        public bool EExistData()
        {
            bool resultado = false;

            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var Exame = from Exames in evsaliaDB.EXAMES select Exames;

            if (Exame.FirstOrDefault() == null)
            {
                resultado = false;
            }
            else
            {
                resultado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Returns true when the patient already has an exam with the same program, strategy and
        /// eye. Call this before ELastExaminationToFastThreshold, which throws when no such exam
        /// exists. Count counts every match, but only zero versus non-zero matters.
        /// </summary>
        public bool ECanDoFastThreshold(int idPaciente, string programa, string estrategia, string olho)
        {
            bool resultado = false;
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var examesByIdPaciente = from Exames in evsaliaDB.EXAMES where Exames.IDPACIENTE == idPaciente && Exames.PROGRAMA == programa && Exames.ESTRATEGIA == estrategia && Exames.OLHO == olho orderby Exames.ID select Exames.FILEXYZ;

            if (examesByIdPaciente.Count() != 0)
            {
                resultado = true;
            }
            else
            {
                resultado = false;
            }

            return resultado;

        }

        public List<string> ELastExaminationToFastThreshold(int idPaciente, string programa, string estrategia, string olho)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            // The query is in descending ID order, so First returns the matching exam with the
            // largest ID, the last one stored. If no exam matches, First throws
            // InvalidOperationException.
            var fileXYZ = from Exames in evsaliaDB.EXAMES where Exames.IDPACIENTE == idPaciente && Exames.PROGRAMA == programa && Exames.ESTRATEGIA == estrategia && Exames.OLHO == olho orderby Exames.ID descending select Exames.FILEXYZ;

            return ConverterBinaryEmListString(fileXYZ.First());

        }

        /// <summary>
        /// The query is returned without running. It executes against the database each time the
        /// caller enumerates it, using the context created here.
        /// </summary>
        public System.Linq.IQueryable ELocalizaExameByID(int idExame)
        {
            DataClassesEvsaliaDataContext evsaliaDB = new DataClassesEvsaliaDataContext();

            var exames = from Exames in evsaliaDB.EXAMES where Exames.ID == idExame select Exames;

            return exames;
        }

        #region Pré-processamento Binary


        /// <summary>
        /// Converter um vetor de short em Binary
        /// </summary>
        private Binary ConverterVetorEmBinary(short[] vetor)
        {
            // A null array gives a null Binary, so a missing value passes through.
            if (vetor == null)
            {
                return null;
            }

            // Each short takes two bytes, so 3 shorts become 6 bytes. BlockCopy copies raw memory
            // in the machine's byte order; on little-endian hardware the value 1 becomes 01 00.
            byte[] byteArray = new byte[vetor.Length * sizeof(short)];
            Buffer.BlockCopy(vetor, 0, byteArray, 0, byteArray.Length);

            return new Binary(byteArray);
        }

        /// <summary>
        /// Converter uma lista de string em Binary
        /// </summary>
        private Binary ConverterListEmBinary(List<string> listString)
        {
            Binary binary;
            // An item that itself contains '|' comes back as two items after
            // ConverterBinaryEmListString. An empty list becomes "" and comes back as a list with
            // one empty string.
            string strBytes = string.Join("|", listString);
            // ASCII encoding replaces each non-ASCII character with '?', so such characters do not
            // survive the round trip. The byte array converts implicitly to Binary.
            binary = new ASCIIEncoding().GetBytes(strBytes);
            return binary;
        }

        /// <summary>
        /// Converter o Binary em lista de string
        /// </summary>
        public List<string> ConverterBinaryEmListString(Binary binary)
        {
            // Must match the ASCII encoding and '|' separator of ConverterListEmBinary. For
            // example, the bytes of "1|2|3" become ["1","2","3"].
            string strBytes = System.Text.Encoding.ASCII.GetString(binary.ToArray());

            return strBytes.Split('|').ToList();

        }

        private Binary ConverterStringEmBinary(string strbytes)
        {
            // UTF32Encoding's default is little-endian, and GetBytes writes no byte-order mark, so
            // "A" becomes 41 00 00 00. ConverterBinaryEmString decodes with the same layout, so
            // text round-trips.
            Binary binary = new UTF32Encoding().GetBytes(strbytes);
          
            return binary;
        }

        /// <summary>
        /// Converter o Binary em string
        /// </summary>
        public string ConverterBinaryEmString(Binary binary)
        {
            
           string resultado = "";

           // A null Binary gives an empty string, so callers cannot tell a null column from empty
           // text.
           if (binary == null) resultado = ""; else resultado = System.Text.Encoding.UTF32.GetString(binary.ToArray());

            return resultado;

        }



        #endregion
    }
}
