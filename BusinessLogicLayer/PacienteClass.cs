using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Holds one patient's fields and forwards storage calls to PacienteDataClass. The validation
    /// methods also fill NumFicha, Idade and IDMedico as a side effect of parsing.
    /// </summary>
    public class PacienteClass
    {
        public int ID { get; set; }
        internal int IDMedico { get; set; }
        public int NumFicha { get; set; }
        public string Nome { get; set; }
        public string CPF { get; set; }
        public int Idade { get; set; }
        public DateTime DataNascimento { get; set; }
        /// <summary>
        /// All database calls of this object go through this one instance.
        /// </summary>
        private PacienteDataClass DPaciente = new PacienteDataClass();
        public PacienteClass()
        {
        }

        ~PacienteClass()
        {
            Dispose();
        }

        /// <summary>
        /// Coletar lixo
        /// </summary>
        public void Dispose()
        {
            // Only forces a garbage collection. The finalizer runs this same call.
            GC.Collect();
        }
        /// <summary>
        /// Validate all data in one function
        /// </summary>
        /// <param name="numficha"></param>
        /// <param name="nome"></param>
        /// <param name="cpf"></param>
        /// <param name="dataNascimento"></param>
        /// <param name="idade"></param>
        /// <returns>Validated data</returns>
        public bool ValidadeAllData(string numficha, string nome, string cpf, string dataNascimento, string idade, EvsaliaDictionary dictionary)
        {
            // All four checks run before the results are combined, so NumFicha and Idade are set
            // even when another field fails.
            bool _retorno = false;
            bool vnumFicha = PValidadeNumFicha(numficha);
            bool vNome = PValidadeNome(nome);
            bool vCPF = PValidadeCPF(cpf,dictionary);
            bool vIdade = PValidateIdade(idade);

            if (vnumFicha && vNome && vCPF && vIdade)
            {
                _retorno = true;
            }

            return _retorno;
        }

        /// <summary>
        /// Enter a new patient register in database.
        /// </summary>
        /// <param name="Nome"></param>
        /// <param name="DataNascimento"></param>
        /// <param name="CPF"></param>
        /// <param name="NumFicha"></param>
        /// <param name="Idade"></param>
        public void PInsert(String Nome, DateTime DataNascimento, String CPF, int NumFicha, int Idade)
        {
            DPaciente.PInsert(Nome, DataNascimento, CPF, NumFicha, Idade);
        }

        /// <summary>
        /// Edit database by the ID
        /// </summary>
        public void PUpDateByID()
        {
            // Writes the current property values over the row with this ID, so ID and every field
            // must be set first.
            DPaciente.PUpdateBYID(ID, Nome, DataNascimento, CPF, NumFicha, Idade);
        }
        
        public void PDeleteAll()
        {
        }
        /// <summary>
        /// Delete data base by ID.
        /// </summary>
        public void PDeleteByID()
        {
            // Deletes by the ID property alone. PCanDeletePaciente is a separate call.
            DPaciente.PDeleteByID(ID);
        }

        /// <summary>
        /// Validate Doctor ID
        /// </summary>
        /// <param name="idMedico"></param>
        /// <returns></returns>
        public bool PValidateIDMedico(string idMedico)
        {
            bool _retorno = false;

            try
            {
                // Convert.ToInt16 limits accepted IDs to -32768..32767 even though IDMedico is an
                // int. Null converts to 0 and counts as valid. Any conversion error is caught and
                // reported as false.
                IDMedico = Convert.ToInt16(idMedico);
                _retorno = true;
            }
            catch (Exception)
            {
                _retorno = false;
            }
            return _retorno;
        }
        /// <summary>
        /// Validate the file number
        /// </summary>
        /// <param name="numFicha"></param>
        /// <returns></returns>
        public bool PValidadeNumFicha(string numFicha)
        {
            int teste = 0;
            // TryParse accepts a sign and surrounding whitespace. On failure, including null
            // input, NumFicha keeps its previous value and false is returned.
            bool _resultado = int.TryParse(numFicha, out teste);
            if (_resultado)
            {
                NumFicha = teste;
            }
            return _resultado;
        }
        /// <summary>
        /// Receive the string name and validate it. Primeiro vê quantas letras possui a string e se não for vazio ele diz que é válido.
        /// </summary>
        /// <param name="nome"></param>
        /// <returns></returns>
        public bool PValidadeNome(string nome)
        {
            bool _resultado = false;

            // At least one letter is required, so names made only of digits, spaces or punctuation
            // fail. A null name throws from Where. Nome itself is not assigned here.
            if (nome.Where(c => Char.IsLetter(c)).Count() > 0 && nome != "")
            {
                _resultado = true;
            }
            return _resultado;
        }
        /// <summary>
        /// Validate cpf string.
        /// </summary>
        /// <param name="cpf"></param>
        /// <returns></returns>
        public bool PValidadeCPF(string cpf, EvsaliaDictionary dictionary)
        {
            // The length limit applies only when the interface language is Portuguese, and any
            // other language accepts every string. A 15-character CPF passes and a 16-character
            // one is rejected. A null cpf throws here under Portuguese.
            if (dictionary.languagi == "Português")
            {
                if (cpf.Length > 15)// CPF00011122233 tem que passar por cpf00 pela string
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Validate the age.
        /// </summary>
        /// <param name="idade"></param>
        /// <returns></returns>
        public bool PValidateIdade(string idade)
        {
            bool _resultado = false;

            // Non-numeric text and values outside the short range give false, as in
            // PValidateIDMedico. Null gives an age of 0.
            try
            {
                Idade = Convert.ToInt16(idade);
                _resultado = true;
            }
            catch (Exception)
            {
                _resultado = false;
            }

            return _resultado;
        }

        /// <summary>
        /// Select all data in datagridview.
        /// </summary>
        /// <returns></returns>
        public List<PACIENTES> PSelectAll()
        {
            return DPaciente.PSelectAll();
        }

        /// <summary>
        /// Acquire the ID field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<int> PSelectIDField()
        {
            List<int> result = DPaciente.PSelectIDField();
            return result;
        }

        /// <summary>
        /// Acquire the NumFicha field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<int> PSelectNumFichaField()
        {
            List<int> result = DPaciente.PSelectNumFichaField();
            return result;
        }
        /// <summary>
        /// Acquire the Nome field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<string> PSelectNomeField()
        {
            List<string> result = DPaciente.PSelectNomeField();
            return result;
        }
        /// <summary>
        /// Acquire the CPF field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<string> PSelectCPFField()
        {
            List<string> result = DPaciente.PSelectCPFField();
            return result;
        }
        /// <summary>
        /// Acquire the DataNascimento field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<DateTime> PSelectDataNascimentoField()
        {
            List<DateTime> result = DPaciente.PSelectDataNascimentoField();
            return result;

        }

        /// <summary>
        /// Acquire the Idade field to be in dataGridView column.
        /// </summary>
        /// <returns></returns>
        public List<int> PSelectIdadeField()
        {
            List<int> result = DPaciente.PSelectIdadeField();
            return result;
        }

        /// <summary>
        /// Refresh Context to database.
        /// </summary>
        public void PRefresh()
        {
            DPaciente.PRefresh();
        }

        /// <summary>
        /// Search for data in database to verify if exists.
        /// </summary>
        /// <returns></returns>
        public bool PExistePacienteData()
        {
            bool result = DPaciente.PExistPacienteData();

            return result;
        }

        /// <summary>
        /// Select from data base the last data inserted.
        /// </summary>
        public void PSelectLast()
        {
            DPaciente.SelectLast();
        }

        /// <summary>
        /// Select all columns from database order by ID.
        /// </summary>
        public void PSelectOrderByID()
        {
            DPaciente.PSelectOrderByID();
        }

        /// <summary>
        /// Select all the columns base by the objet name.
        /// </summary>
        /// <param name="nomePaciente"></param>
        /// <returns></returns>
        public bool PLocalizarPacienteByNome(string nomePaciente)
        {
            bool result = DPaciente.PLocalizarPacienteByName(nomePaciente);
            return result;
        }

        /// <summary>
        /// Returns a search with conditions specific
        /// </summary>
        /// <param name="srtSearch">Condition to search</param>
        /// <returns>List of elements</returns>
        public List<PACIENTES> PSelectUnderCondition(string srtSearch)
        {
            return DPaciente.PSelectUnderCondition(srtSearch);
        }

        /// <summary>
        /// Select all the columns base by the objet FileNumber.
        /// </summary>
        /// <param name="numFicha"></param>
        /// <returns></returns>
        public bool PLocalizarPacienteByNumFicha(Int32 numFicha)
        {
            bool result = DPaciente.PLocalizarPacienteByNumFicha(numFicha);
            return result;
        }
        /// <summary>
        /// Select all the columns base by the objet DataNascimento.
        /// </summary>
        /// <param name="dataNascimento"></param>
        /// <returns></returns>
        public bool PLocalizarPacienteByDataNascimento(DateTime dataNascimento)
        {
            bool result = DPaciente.PLocalizarPacienteByDataNascimento(dataNascimento);
            return result;
        }
        /// <summary>
        /// Select all the columns base by the objet CPF.
        /// </summary>
        /// <param name="cpf"></param>
        /// <returns></returns>
        public bool PLocalizarPacienteByCPF(string cpf)
        {
            bool result = DPaciente.PLocalizarPacienteByCPF(cpf);
            return result;
        }

        /// <summary>
        /// Returns if the patient can be deleted
        /// </summary>
        /// <returns></returns>
        public bool PCanDeletePaciente()
        {
            // The data layer decides this for the current ID property.
            return DPaciente.PCanDeletePaciente(ID);
        }

        /// <summary>
        /// Returns if a new patient could be inserted
        /// </summary>
        /// <param name="numFicha">File number</param>
        /// <returns>true if new insertion</returns>
        public bool PCanInsert(int numFicha)
        {
            // The check is by file number, not by ID.
            bool result = DPaciente.PCanInsert(numFicha);
            return result;
        }
    }
}
