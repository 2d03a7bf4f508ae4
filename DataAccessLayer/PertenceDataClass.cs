/*
 * Manages PERTENCE rows, each linking a doctor, a patient and an exam by their three IDs. Every
 * method uses a new data context, and writes go through stored-procedure methods on it. The three
 * internal properties hold one triple, set by PLoadAllData or by a successful PValidateAllData;
 * PInsertAll then writes that triple, so one of those must be called first. Lookup methods query
 * PERTENCEs directly.
 */
#pragma warning disable 1591

namespace DataAccessLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System;

	public class PertenceDataClass
	{
		/// <summary>
		/// Stays 0 until PLoadAllData or PValidateAllData sets it; the same applies to IDPaciente
		/// and IDExame.
		/// </summary>
		internal int IDMedico { get; set; }
		internal int IDPaciente { get; set; }
		internal int IDExame { get; set; }

		public PertenceDataClass()
		{
		}
		~PertenceDataClass()
		{
			this.Dispose();
		}
		public void Dispose()
		{
			System.GC.Collect();
		}

		public void PLoadAllData(int idMedico, int idPaciente, int idExame)
		{
			this.IDMedico = idMedico;
			this.IDPaciente = idPaciente;
            this.IDExame = idExame;
		}

		/// <summary>
		/// Writes the stored triple; if nothing was loaded beforehand, the procedure receives 0, 0,
		/// 0.
		/// </summary>
		public void PInsertAll()
		{
			PInsert(IDMedico, IDPaciente, IDExame);
		}

		public void PUpdateAll()
		{
			PUpdate(IDMedico, IDPaciente, IDExame);
		}

		private void PInsert(int idMedico, int idPaciente, int idExame)
		{
			var context = new DataClassesEvsaliaDataContext();
			context.INSERTPERTENCE(idMedico, idPaciente, idExame);
			context.SubmitChanges();
		}

		private void PUpdate(int idMedico, int idPaciente, int idExame)
		{
        
		}

		/// <summary>
		/// The row to delete is identified by all three IDs.
		/// </summary>
		public void PDeleteByIdMedicoPaciente(int idMedico, int idPaciente, int idExame)
		{
			var context = new DataClassesEvsaliaDataContext();
			context.DELETEPERTENCEBYID(idMedico, idPaciente, idExame);
			context.SubmitChanges();
		}

		public void PSelectAllByID(int idMedico, int idPaciente, int idExame)
		{
			var context = new DataClassesEvsaliaDataContext();

			// Rows are filtered by doctor and patient only; idExame plays no part in the
			// condition.
			IQueryable<PERTENCE> queryable = from pertence in context.PERTENCEs
											 where (pertence.IDMEDICO == idMedico && pertence.IDPACIENTE == idPaciente)
											 select pertence;

			// ToList makes the query run here, so database errors are thrown from this call;
			// PValidateIDMedicoPaciente depends on that.
			List<PERTENCE> list = queryable.ToList();
		}

		public bool PIsSelectData()
		{
			bool existDataTable = false;
			var context = new DataClassesEvsaliaDataContext();

			PERTENCE Pertence = context.PERTENCEs.FirstOrDefault();

			if (Pertence != null)
			{
				existDataTable = true;
			}
			else
			{
				existDataTable = false;
			}
			return existDataTable;
		}

		public int PSelectIDMedico(int idPaciente, int idExame)
		{
			var context = new DataClassesEvsaliaDataContext();
			var datasetResponsavel = (from Pertence in context.PERTENCEs 
							  where Pertence.IDPACIENTE == idPaciente && Pertence.IDEXAME == idExame
							  select Pertence.IDMEDICO);
			// Single throws when the patient/exam pair has no row, or has more than one doctor.
			int idMedico = datasetResponsavel.Single();
			return idMedico;

		}

		/// <summary>
		/// A true result means only that the query ran without an exception. A triple that matches
		/// no rows is still accepted and stored.
		/// </summary>
		public bool PValidateAllData(int idMedico, int idPaciente, int idExame)
		{
			bool dataIsOK = false;

			if (PValidateIDMedicoPaciente(idMedico, idPaciente, idExame))
			{
				this.IDMedico = idMedico;
				this.IDPaciente = idPaciente;
				this.IDExame = idExame;
				this.PLoadAllData(IDMedico, IDPaciente, IDExame);
				dataIsOK = true;
			}
			else
			{
				dataIsOK = false;
			}

			return dataIsOK;
		}

		private bool PValidateIDMedicoPaciente(int idMedico, int idPaciente, int idExame)
		{
			bool isValid = false;
			try
			{
				this.PSelectAllByID(idMedico, idPaciente, idExame);
				isValid = true;
			}
			catch (Exception)
			{
				isValid = false;
			}
			return isValid;
		}



          public bool PExisteExame(int idPaciente)
        {
            bool existExameAssociate = false;

            var context = new DataClassesEvsaliaDataContext();

            IQueryable<PERTENCE> queryable = from Pertence in context.PERTENCEs
                                             where Pertence.IDPACIENTE == idPaciente
                                             select Pertence;

            // FirstOrDefault fetches at most one linking row; null means the patient has no exams
            // linked.
            if(queryable.FirstOrDefault() == null)
            {
                existExameAssociate = false;
            }
            else
            {
                existExameAssociate = true;
            }


            return existExameAssociate;
        }
	}
}


#pragma warning restore 1591
