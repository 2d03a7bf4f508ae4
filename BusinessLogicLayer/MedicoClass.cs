/*
 * Holds one doctor's ID, Nome and CRM and sends storage operations to a private MedicoDataClass
 * instance, DMedico. Input is checked by simple rules in MValidateNome, MValidateCRM and
 * MValidateID, and MValidateAllData combines the first two. MInsert writes the current Nome and
 * CRM properties, while updates and deletes take their values as arguments.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    public class MedicoClass
    {

        public int ID { get; set; }
        public String Nome { get; set; }
        public String CRM { get; set; }
        private MedicoDataClass DMedico = new MedicoDataClass();
        #region Construtores
        public MedicoClass()
        {
        }


        #endregion

        #region Destrutor

        ~MedicoClass()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.Collect();
        }
        #endregion

        #region Metodos 

        #region Validação
        /*---------------Metodos de validação--------------*/

        //verifica se os campos de nome e crm são válidos
        // retorna true se ambos os campos são válidos, senão retorna false
        public Boolean MValidateAllData(string nome, string crm)
        {
            Boolean nValidate = false;

            if (MValidateNome(nome) && MValidateCRM(crm))
            {
                nValidate = true;
            }
            else
            {
                nValidate = false;
            }

            return nValidate;
        }

        #endregion

        #region INSERT
        /// <summary>
        /// Convert.ToString returns a string argument unchanged, and null stays null. Set Nome and
        /// CRM before calling, because ID is not sent.
        /// </summary>
        public void MInsert()
        {
            String nome = Convert.ToString(Nome);
            String crm = Convert.ToString(CRM);

            DMedico.MInsert(nome, crm);
        }

        #endregion

        #region UPDATE
        public void MUpdateByID(int id, String nome, String crm)
        {
            DMedico.MUpdateByID(id, nome, crm);
        }
        #endregion

        #region DELETE
        public void MDeleteAll()
        {
        }

        public void MDeleteByID(int id)
        {

            DMedico.MDeleteByID(id);
        }
        #endregion

        #region REFRESH


        public void MRefresh()
        {
            DMedico.MRefresh();
            
        }
        #endregion

        /// <summary>
        /// On success, this also stores the parsed value in the ID property. Text that is not a
        /// number, or that is outside the Int16 range (for example "40000"), returns false and
        /// leaves ID unchanged. A null string converts to 0 and returns true.
        /// </summary>
        public bool MValidateID(String id)
        {
            Boolean ret = false;

            try
            {
                ID = Convert.ToInt16(id);
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Accepts names of 1 to 45 characters. For example, "" fails and a 46-character name
        /// fails.
        /// </summary>
        public bool MValidateNome(String nome)
        {
            Boolean ret = false;

            if (nome != "" && nome.Length <= 45)
                ret = true;
            else
                ret = false;

            return ret;
        }

        /// <summary>
        /// Rejects the exact value "        -" and any string shorter than two characters.
        /// Everything else passes, including text that is not a number.
        /// </summary>
        public bool MValidateCRM(String crm)
        {
            Boolean ret = false;

             if (crm != "        -" && crm.Length > 1)
                ret = true;
            else
                ret = false;

            return ret;
        }
       
        public List<MEDICOS> MSelectAll()
        {
            return DMedico.MSelectAll();
        }

        public List<int> MSelectIDField()
        {
            return DMedico.MSelectIDField();
        }


        public List<String> MSelectNomeField()
        {
            return DMedico.MSelectNomeField();
        }

        public List<String> MSelectCRMField()
        {
            return DMedico.MSelectCRMField();
        }

        public int MSelectMedicoIDByName(String nome)
        {
           return DMedico.MSelectMedicoIDByName(nome);
        }

        public bool MCanDeleteMedico(int id)
        {

            return DMedico.MCanDeleteMedico(id);
        }


        #endregion
    }
}
