/*
 * Reads and writes patient rows through LINQ to SQL, creating a new DataClassesEvsaliaDataContext
 * in every method, so no connection or change tracking is shared between calls. Reads either load
 * whole PACIENTES rows or project one column into a list. Existence checks reduce a first-row or
 * count probe to a bool. Writes go through InsertOnSubmit or through stored-procedure methods on
 * the context, each followed by SubmitChanges. PCanInsert and PCanDeletePaciente give callers
 * checks to run before PInsert and PDeleteByID, the second by looking for linking rows in
 * PERTENCE.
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

	public class PacienteDataClass
	{
		private int ID { get; set; }
		private string Nome { get; set; }
		private int CPF { get; set; }
		private int NumFicha { get; set; }
        private int Idade { get; set; }
		private string BookMark { get; set; }

		public PacienteDataClass()
		{
			
		}

		~PacienteDataClass()
		{
			this.Dispose();
		}

		public void Dispose()
		{
			System.GC.Collect();
		}

		/// <summary>
		/// ToList runs the query before the method returns, so the list stays usable without the
		/// context; an empty table gives an empty list.
		/// </summary>
		public List<PACIENTES> PSelectAll()
		{
			var context = new DataClassesEvsaliaDataContext();

			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											select paciente;

			List<PACIENTES> list = queryable.ToList();

			return list;
		}

		/// <summary>
		/// The new entity's ID is not set here. Nothing reaches the database until SubmitChanges
		/// runs after InsertOnSubmit.
		/// </summary>
		public void PInsert(String nome, DateTime dataNascimento, string cPF, int numFicha, int iDade)
		{
			var context = new DataClassesEvsaliaDataContext();

			PACIENTES paciente = new PACIENTES();
			paciente.NUMFICHA = numFicha;
			paciente.NOME = nome;
			paciente.DATANASCIMENTO = dataNascimento;
			paciente.CPF = cPF;
			paciente.IDADE = iDade;

			context.PACIENTES.InsertOnSubmit(paciente);
			context.SubmitChanges();
		}

		public void PUpdateBYID(int id, string nome, DateTime dataNascimento, string cpf, int numFicha, int idade)
		{
			var context = new DataClassesEvsaliaDataContext();

			IQueryable<PACIENTES> queryablePaciente = from Paciente in context.PACIENTES
													  where Paciente.ID == id
													  select Paciente;

			// Single throws InvalidOperationException when no patient has this ID, or more than
			// one does, so the stored procedure below is never reached for a missing patient.
			PACIENTES paciente = queryablePaciente.Single();

			// idade is cast to decimal to fit the stored procedure's parameter type.
			context.UPDATEPACIENTEBYID(paciente.ID, nome, dataNascimento, cpf, numFicha, (decimal)idade);
			context.SubmitChanges();
		}

		public void PDeleteAll()
		{
		}

		/// <summary>
		/// Deletes through a stored procedure without looking at PERTENCE rows; PCanDeletePaciente
		/// performs that check separately.
		/// </summary>
		public void PDeleteByID(int id)
		{
			var context = new DataClassesEvsaliaDataContext();
			context.DELETEPACIENTEBYID(id);
			context.SubmitChanges();
		}

		public List<int> PSelectIDField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select paciente.ID;

			List<int> list = queryable.ToList<int>();

			return list;
		}

		public List<string> PSelectNomeField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select paciente.NOME;

			List<string> list = queryable.ToList<string>();

			return list;
		}

		public List<string> PSelectCPFField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select paciente.CPF;

			List<string> list = queryable.ToList<string>();

			return list;
		}


		public List<DateTime> PSelectDataNascimentoField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select paciente.DATANASCIMENTO;

			List<DateTime> list = queryable.ToList<DateTime>();

			return list;
		}

		public List<int> PSelectNumFichaField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select (int)paciente.NUMFICHA;

			List<int> list = queryable.ToList<int>();

			return list;
		}

		public List<int> PSelectIdadeField()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							select (int)paciente.IDADE;

			List<int> list = queryable.ToList<int>();

			return list;
		}

		/// <summary>
		/// The id is matched against MEDICOS, not PACIENTES. Single throws when no doctor has that
		/// ID. The MEDICOS object only carries the name back to the caller.
		/// </summary>
		public string PSelectResponsavelByID(int id)
		{
			var context = new DataClassesEvsaliaDataContext();
			MEDICOS medico = new MEDICOS();

			var responsavel = (from Medico in context.MEDICOS
							   where Medico.ID == id
							   select Medico.NOME).Single();

			medico.NOME = responsavel;

			return medico.NOME;
		}

		public void SelectLast()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from Paciente in context.PACIENTES
							orderby Paciente.ID
							select Paciente;

			PACIENTES paciente = queryable.Last();
		}

		public void PSelectOrderByID()
		{
			var context = new DataClassesEvsaliaDataContext();

			var queryable = from paciente in context.PACIENTES
							orderby paciente.ID
							select paciente;
		}

		public void PRefresh()
		{
			this.PSelectAll();
		}

		/// <summary>
		/// FirstOrDefault fetches at most one row; null means the table has no patients.
		/// </summary>
		public bool PExistPacienteData()
		{
			bool existDataTable = false;
			var context = new DataClassesEvsaliaDataContext();

			PACIENTES paciente = context.PACIENTES.FirstOrDefault();

			if (paciente != null)
			{
				existDataTable = true;
			}
			else
			{
				existDataTable = false;
			}
			return existDataTable;
		}

		public bool PLocalizarPacienteByName(string nomeBusca)
		{
			bool data = false;
			var context = new DataClassesEvsaliaDataContext();

			// IndexOf(...) >= 0 is a substring test, so searching "Ana" matches "Mariana".
			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.NOME.IndexOf(nomeBusca) >= 0
											  select paciente;

			if (queryable.LongCount() != 0)
			{
				data = true;
			}
			return data;
		}

		public List<PACIENTES> PSelectUnderCondition(string strSearch)
		{
			var context = new DataClassesEvsaliaDataContext();

			// Uses the same substring filter as PLocalizarPacienteByName, so this list is
			// non-empty exactly when that method returns true.
			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.NOME.IndexOf(strSearch) >= 0
											  select paciente;

			List<PACIENTES> pacientes = queryable.ToList<PACIENTES>();

			return pacientes;
		}

		public bool PLocalizarPacienteByNumFicha(int numFichaBusca)
		{
			bool data = false;
			var context = new DataClassesEvsaliaDataContext();

			// Exact match on NUMFICHA; the result is the same as the negation of PCanInsert for
			// the same number.
			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.NUMFICHA == numFichaBusca
											  select paciente;

			if (queryable.FirstOrDefault() != null)
			{
				data = true;
			}
			else
			{
				data = false;
			}
			return data;
		}

		public bool PLocalizarPacienteByDataNascimento(DateTime dataNascimentoBusca)
		{
			bool data = false;
			var context = new DataClassesEvsaliaDataContext();

			// DateTime equality compares the time part too, so a search value of 10:00 does not
			// match a row stored at midnight on the same day.
			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.DATANASCIMENTO == dataNascimentoBusca
											  select paciente;

			if (queryable.FirstOrDefault() != null)
			{
				data = true;
			}
			else
			{
				data = false;
			}
			return data;
		}

		public bool PLocalizarPacienteByCPF(string cpfBusca)
		{
			bool data = false;
			var context = new DataClassesEvsaliaDataContext();

			// Exact string equality on CPF: a value formatted differently from the stored one,
			// such as with or without punctuation, does not match.
			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.CPF == cpfBusca
											  select paciente;

			if (queryable.FirstOrDefault() != null)
			{
				data = true;
			}
			else
			{
				data = false;
			}
			return data;
		}



		/// <summary>
		/// Returns true only when no patient already has this NUMFICHA. For example, if 42 exists,
		/// Count() is 1 and the result is false.
		/// </summary>
		public bool PCanInsert(int numFicha)
		{
			bool canInsert = false;

			var context = new DataClassesEvsaliaDataContext();

			IQueryable<PACIENTES> queryable = from paciente in context.PACIENTES
											  where paciente.NUMFICHA == numFicha
											  select paciente;

			if (queryable.Count() == 0)
			{
				canInsert = true;
			}

			return canInsert;
		}

        public void PUpdateIdadeExameByIDPacienteID(int idPaciente, int idade)
        {
            var context = new DataClassesEvsaliaDataContext();
            // The update is keyed by patient ID and runs entirely inside the stored procedure.
            context.UPDATEIDADEEXAMEBYIDPACIENTE(idPaciente, idade);
            context.SubmitChanges();
         }

        /// <summary>
        /// Returns true only when no PERTENCE row references the patient;
        /// PertenceDataClass.PExisteExame tests the same condition with the opposite result.
        /// </summary>
        public bool PCanDeletePaciente(int idPaciente)
        {
            bool canRemove = false;
            var context = new DataClassesEvsaliaDataContext();

            IQueryable<PERTENCE> queryable = from Pertence in context.PERTENCEs
                                             where Pertence.IDPACIENTE == idPaciente
                                             select Pertence;

            if (queryable.Count() == 0) canRemove = true;
            else canRemove = false;

            return canRemove;
        }
    }
}


#pragma warning restore 1591
