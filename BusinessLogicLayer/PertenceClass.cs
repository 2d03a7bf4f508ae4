/*
 * Acts as a business-layer front over one PertenceDataClass instance for records keyed by doctor,
 * patient and exam IDs. PValidateAllData first runs a lookup by the three IDs and, only if that
 * lookup completes, stores them in the properties and loads the data. PInsert and PUpdate pass no
 * arguments, so they act on the data-layer object's own state. Delete and search calls forward
 * their arguments unchanged.
 */
using System;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    public class PertenceClass
    {
        public int IDMedico { get; set; }

        public int IDPaciente { get; set; }

        public int IDExame { get; set; }
        
        /// <summary>
        /// Created once per object and shared by every method, so a load done during validation and
        /// later insert or update calls use the same instance.
        /// </summary>
        DataAccessLayer.PertenceDataClass DPertence = new DataAccessLayer.PertenceDataClass();
        #region INIT
        public PertenceClass()
        {
        }

        ~PertenceClass()
        {
            // Dispose only forces a garbage collection; the finalizer calls it too.
            this.Dispose();
        }

        public void Dispose()
        {
            GC.Collect();
        }
        #endregion

        #region VALIDAR
        public bool PValidateAllData(int idMedico, int idPaciente, int idExame)
        {
            bool validA = false;

            // When the lookup fails, the properties keep their previous values and nothing is
            // loaded.
            if (PValidateIDMedicoPaciente(idMedico, idPaciente, idExame))
            {
                //check all data
                this.IDMedico = idMedico;
                this.IDPaciente = idPaciente;
                this.IDExame = idExame;
                this.DPertence.PLoadAllData(this.IDMedico, this.IDPaciente, this.IDExame); 
                validA = true;              
            }

            return validA;
        }

        #region Validate Data
        private bool PValidateIDMedicoPaciente(int idMedico, int idPaciente, int idExame)
        {
            bool valid = false;

            try
            {
                // The lookup's result is ignored; validity means only that the call returned
                // without throwing, and any exception gives false.
                this.DPertence.PSelectAllByID(idMedico, idPaciente, idExame);
                valid = true;
            }
            catch (Exception)
            {
                valid = false;
            }

            return valid;
        }        
        #endregion
        #endregion

        #region INSERT
        public void PInsert()
        {
            this.DPertence.PInsertAll();
        }
        #endregion

        #region UPDATE
        public void PUpdate()
        {
            this.DPertence.PUpdateAll();
        }
        #endregion

        #region REMOVE
        public void PDeleteByIDMedicoPaciente(int idMedico, int idPaciente, int idExame)
        {
            this.DPertence.PDeleteByIdMedicoPaciente(idMedico, idPaciente, idExame);
        }
        #endregion

        #region SEARCH
        public int PSelectIDMedico(int idPaciente, int idExame)
        {
            return this.DPertence.PSelectIDMedico(idPaciente, idExame);
        }

        public bool PExisteExame(int idPaciente)
        {
            return this.DPertence.PExisteExame(idPaciente);
        }
        #endregion
    }
}
