/*
 * Passes insert, update, delete and per-field select requests to a DadosClinicaDataClass object
 * that each instance creates for itself, and returns the data layer's results unchanged. The
 * validation methods work independently of each other: three check string length limits, and two
 * return true for any input. CarregarRegistro reads the whole table through the data layer and
 * expects it to hold exactly one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer;
using System.Data.Linq;

namespace BusinessLogicLayer
{
    public class DadosClinicaClass
    {
        private int ID { get; set; }
        private string Nome { get; set; }
        private string Telefone { get; set; }
        private string Endereco { get; set; }
        private string CidadeEstado { get; set; }
        private byte[] LogoClinica { get; set; }

        private byte[] MemoryStream { get; set; }

        /// <summary>
        /// Every data operation below goes through this single instance, so all calls on one
        /// DadosClinicaClass share the same data-access object.
        /// </summary>
        private DataAccessLayer.DadosClinicaDataClass DDadosClinica = new DadosClinicaDataClass();
        
        public DadosClinicaClass()
        {
        }

        /// <summary>
        /// Runs at finalization and calls Dispose, which requests a full garbage collection. This
        /// class has no resource of its own to release.
        /// </summary>
        ~DadosClinicaClass()
        {
            Dispose();
        }

        public void Dispose() { GC.Collect(); }

        public void DLoadAllData(string nome,string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            DDadosClinica.DLoadAllData(nome, endereco, telefone,  cidadeEstado, logoClinica);
        }

        /// <summary>
        /// Does not call the per-field length checks. It only stores the five arguments in the
        /// private properties and returns true once all assignments complete. The catch path
        /// returns false.
        /// </summary>
        public bool DValidateAllData(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            bool RetVal = false;
            try
            {                                    
                Nome = nome;
                Endereco = endereco;
                Telefone = telefone;
                CidadeEstado = cidadeEstado;
                LogoClinica = logoClinica;
                RetVal = true;
            }
            catch (Exception)
            {
                RetVal = false;
            }
            return RetVal;
        }

        public void DInsert(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica){

            DDadosClinica.DInsert(nome, endereco, telefone, cidadeEstado, logoClinica);
        }

        public void DUpdateAllData(string nome, string endereco, string telefone, string cidadeEstado, byte[] logoClinica)
        {
            DDadosClinica.DUpdateAllData(nome, endereco, telefone, cidadeEstado, logoClinica);
        }

        public void DDeleteByID(int id)
        {
            DDadosClinica.DDeleteByID(id);
        }

        /// <summary>
        /// Allows lengths up to and including 50. A 50-character name gives 50 &gt; 50, which is
        /// false, so the result is true. A 51-character name returns false. A null argument throws
        /// when Length is read.
        /// </summary>
        public bool DValidateNome(string nomeClinica)
        {
            bool RetVal = false;
            if(!(nomeClinica.Length > 50))
                RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// Returns true for every input, including null.
        /// </summary>
        public bool DValidateTelefone(string telefoneClinica)
        {
            bool RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// Same pattern with a limit of 40. A length of 40 returns true and 41 returns false. A
        /// null argument throws on Length.
        /// </summary>
        public bool DValidateEndereco(string enderecoClinica)
        {
            bool RetVal = false;
            if (!(enderecoClinica.Length > 40))
                RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// Uses the same limit of 40 as DValidateEndereco.
        /// </summary>
        public bool DVAlidateCidadeEstado(string cidadeEstado)
        {
            bool RetVal = false;
            if (!(cidadeEstado.Length > 40))
                RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// Returns true for any array, including null.
        /// </summary>
        public bool DValidateLogoClinica(byte[] logoClinica)
        {
            bool RetVal = true;

            return RetVal;
        }

        public List<string> DSelectNomeField()
        {
            List<string> RetVal = DDadosClinica.DSelectNomeField();

            return RetVal;
        }

        public List<string> DSelectTefoneField()
        {
            List<string> RetVal = DDadosClinica.DSelectTelefoneField();

            return RetVal;
        }

        public List<string> DSelectEnderecoField()
        {
            List<string> RetVal = DDadosClinica.DSelectEnderecoField();

            return RetVal;
        }

        public List<string> DSelectCidadeEstadofield()
        {
            List<string> RetVal = DDadosClinica.DSelectCidadeEstadoField();

            return RetVal;
        }

        /// <summary>
        /// Values come back as System.Data.Linq.Binary, not byte[]. Callers need ToArray to get raw
        /// bytes.
        /// </summary>
        public List<System.Data.Linq.Binary> DSelectLogoClinicaField()
        {
            List<Binary> RetVal = DDadosClinica.DSelectLogoClinicaField();
            
            return RetVal;
        }

        public void DSelectAllData() 
        { 
            DDadosClinica.DSelectAllData();
        }

        public byte[] DSelectBlobStream()
        {
            return (DDadosClinica.DSelectBlobStrea());
        }
        
        public bool DCanUpdateDadosClinica()
        {
            return DDadosClinica.DCanUpdateDadosClinica();
        }

        public void DUpdate(string nome, string endereco, string telefone, string cidest, byte[] logo)
        { 
          DDadosClinica.DUpdate(nome, endereco, telefone, cidest, logo);
        }
        /// <summary>
        /// The table query executes when Single is called. Single throws InvalidOperationException
        /// if the table has no rows or more than one row. Callers therefore depend on exactly one
        /// stored record.
        /// </summary>
        public DADOSCLINICA CarregarRegistro()
        {
            Table<DADOSCLINICA> tab = DDadosClinica.DSelectAllData();
			var reg = tab.Single();
        return reg;
        }
    }
}
