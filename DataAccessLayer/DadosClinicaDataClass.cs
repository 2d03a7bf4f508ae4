/*
 * Reads and writes the clinic's own details (name, address, phone, city/state, logo) through a
 * LINQ to SQL data context. Each database method builds its own new DataClassesEvsaliaDataContext
 * and then either calls a stored procedure or runs one query against the DADOSCLINICAs table, so
 * no context or change tracking is shared between calls. The field selectors each return one
 * column for every row. DCanUpdateDadosClinica reports whether any row exists. The internal
 * properties are only filled by DLoadAllData, and no database method reads them.
 */
using System;
using System.Linq;

namespace DataAccessLayer
{
    public class DadosClinicaDataClass
    {
        /* Properties */
        internal int ID { get; set; }
        internal string Nome { get; set; }
        internal string Telefone { get; set; }
        internal string Endereco { get; set; }
        internal string CidadeEstado { get; set; }
        internal byte[] LogoClinica { get; set; }
        internal byte[] MemoryStream { get; set; }

        public DadosClinicaDataClass() { } // Construtor
        /// <summary>
        /// Both the finalizer and Dispose only force a garbage collection; the class keeps no
        /// context or other resource in a field, since every context is a local variable.
        /// </summary>
        ~DadosClinicaDataClass() { Dispose(); } // Destrutor
        public void Dispose() { GC.Collect(); }

        /// <summary>
        /// Copies the arguments into the internal properties without touching the database; ID and
        /// MemoryStream are left as they were.
        /// </summary>
        public void DLoadAllData(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            Nome = nome;
            Endereco = endereco;
            Telefone = telefone;
            CidadeEstado = cidadeEstado;
            LogoClinica = logoClinica;
        }

        public void DInsert(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Inserir Dados Clinica
            dc.INSERTDADOSCLINICA(nome, endereco, telefone, cidadeEstado, logoClinica);
            // The generated procedure method runs as soon as it is called. SubmitChanges only
            // sends changes this context tracks, and a new context has tracked none.
            dc.SubmitChanges();
        }

        public void DUpdateAllData(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Modificar Dados interno (update)
            dc.UPDATEDADOSCLINICA(nome, endereco, telefone, cidadeEstado, logoClinica);
            dc.SubmitChanges();
        }

        // Metodo para alterar os dados da clinica
        public void DUpdate(string nome, string endereco, string telefone, string cidest, byte[] logo)
        {
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();

            //----------------------------------------------------------
            // Modificar Campos
            //----------------------------------------------------------
            dc.UPDATEDADOSCLINICA(nome, endereco, telefone, cidest, logo);
            dc.SubmitChanges();
        }

        public void DDeleteByID(int id)
        {
            // Not Nedded
        }

        // Selects de clinica
        public System.Collections.Generic.List<string> DSelectNomeField()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Get Nome Field Data
            var query = from dadosClinica in dc.DADOSCLINICAs select dadosClinica.NOME;
            // ToList runs the query at once and returns one name per row, in no set order. An
            // empty table gives an empty list.
            var clinicaNome = query.ToList();
            return clinicaNome;
        }

        // Selects de clinica
        public System.Collections.Generic.List<string> DSelectTelefoneField()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Get Telefone Field Data
            var query = from dadosClinica in dc.DADOSCLINICAs select dadosClinica.TELEFONE;
            var clinicaTelefone = query.ToList();
            return clinicaTelefone;
        }

        // Selects de clinica
        public System.Collections.Generic.List<string> DSelectCidadeEstadoField()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Get CidadeEstado Field Data
            var query = from dadosClinica in dc.DADOSCLINICAs select dadosClinica.CIDADEESTADO;
            var clinicaCidadeEstado = query.ToList();
            return clinicaCidadeEstado;
        }

        // Selects de clinica
        public System.Collections.Generic.List<string> DSelectEnderecoField()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            var query = from dadosClinica in dc.DADOSCLINICAs select dadosClinica.ENDERECO;
            var clinicaEndereco = query.ToList();
            return clinicaEndereco;
        }

        // Selects de clinica
        public System.Collections.Generic.List<System.Data.Linq.Binary> DSelectLogoClinicaField()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Get LogoClinica Field Data
            var query = from dadosClinica in dc.DADOSCLINICAs select dadosClinica.LOGOCLINICA;
            // Items come back as System.Data.Linq.Binary rather than byte[], so callers use
            // ToArray to get the bytes.
            var clinicaLogo = query.ToList();
            return clinicaLogo;
        }

        public byte[] DSelectBlobStrea()
        {
            return null;
        }

        /// <summary>
        /// The Table is returned without being enumerated. Each query against it runs when the
        /// caller enumerates it, through the context created here.
        /// </summary>
        public System.Data.Linq.Table<DADOSCLINICA> DSelectAllData()
        {
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Carregar a tabela
            return dc.DADOSCLINICAs;
        }

        public bool DCanUpdateDadosClinica()
        {
            bool hasClinicaInfo = false;
            // Dados Classe
            DataClassesEvsaliaDataContext dc = new DataClassesEvsaliaDataContext();
            // Carregar somente o primeiro registro da tabela
            DADOSCLINICA firstDadosClinica = dc.DADOSCLINICAs.FirstOrDefault();
            // Checar se existem os campos ou nao
            if (firstDadosClinica != null)
            {
                hasClinicaInfo = true;
            }
            else
            {
                hasClinicaInfo = false;
            }

            return hasClinicaInfo;
        }
    }
}
