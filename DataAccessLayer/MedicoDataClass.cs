/*
 * Wraps the physician table MEDICOS behind insert, update, delete and select methods, plus a check
 * of the PERTENCE links before a delete. Each method opens its own DataClassesEvsaliaDataContext,
 * so no context, cache or change tracking carries from one call to the next, and the methods can
 * be called in any order. Writes call a context method named after the operation and then
 * SubmitChanges. Reads run a LINQ query and materialize it with ToList, so the returned list is
 * already filled when the method returns.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataAccessLayer
{
    public class MedicoDataClass
    {
        #region Propriedades Primitivas

        private int ID
        {
            get;
            set;
        }

        private string Nome
        {
            get;
            set;
        }

        private string CRM
        {
            get;
            set;
        }

        public string BookMark
        {
            get;
            set;
        }

        #endregion

        #region Construtor e Destrutor
        public MedicoDataClass()
        {
        }

        /// <summary>
        /// The finalizer only forwards to Dispose, so finalizing an instance triggers another full
        /// garbage collection.
        /// </summary>
        ~MedicoDataClass()
        {
            Dispose();
        }
        #endregion

        public void Dispose()
        {
            System.GC.Collect();
        }
        #region MInsert
        public void MInsert(string nome, string crm)
        {
            var ctx = new DataClassesEvsaliaDataContext();

            ctx.INSERTMEDICO(nome, crm);
            ctx.SubmitChanges();
        }
        #endregion

        #region MUpdateByID
        public void MUpdateByID(int id, string nome, string crm)
        {
            var ctx = new DataClassesEvsaliaDataContext();

            // Single throws when no row has this ID or more than one does, so an unknown ID
            // surfaces as an exception before UPDATEMEDICOBYID is called.
            var medico = ctx.MEDICOS.Where(medico_ => medico_.ID == id).Single();

            ctx.UPDATEMEDICOBYID(medico.ID, nome, crm);
            ctx.SubmitChanges();
        }
        #endregion

        #region MDeleteAll
        public void MDeleteAll()
        {
        }
        #endregion

        #region MDeleteByID
        public void MDeleteByID(int id)
        {
            var ctx = new DataClassesEvsaliaDataContext();

            // As in MUpdateByID, Single makes an unknown ID throw instead of going on to
            // DELETEMEDICOBYID.
            var medico = ctx.MEDICOS.Where(medico_ => medico_.ID == id).Single();

            ctx.DELETEMEDICOBYID(medico.ID);
            ctx.SubmitChanges();
        }
        #endregion



        #region MRefresh
        public void MRefresh()
        {
            MSelectAll();
        }
        #endregion

        #region MSelectAll
        public List<MEDICOS> MSelectAll()
        {
            var ctx = new DataClassesEvsaliaDataContext();

            var query =
                 from medico in ctx.MEDICOS
                 select medico;

            // ToList runs the query at once and returns every MEDICOS row, with no filter and no
            // ordering.
            var listMedicos = query.ToList();

            return listMedicos;
        }
        #endregion

        #region MSelectIDField
        public List<int> MSelectIDField()
        {
            var ctx = new DataClassesEvsaliaDataContext();

            // None of the single-column selects applies an orderby, so nothing in this code ties
            // position i in the ID, name and CRM lists to the same physician.
            var query =
                 from medico in ctx.MEDICOS
                 select medico.ID;

            var listIDs = query.ToList();

            return listIDs;
        }
        #endregion

        #region MSelectNomeField
        public List<string> MSelectNomeField()
        {
            var ctx = new DataClassesEvsaliaDataContext();

            var query =
                 from medico in ctx.MEDICOS
                 select medico.NOME;

            var listNomes = query.ToList();

            return listNomes;
        }
        #endregion

        #region MSelectCRMField
        public List<string> MSelectCRMField()
        {
            var ctx = new DataClassesEvsaliaDataContext();

            var query =
                 from medico in ctx.MEDICOS
                 select medico.CRM;

            var listCRMs = query.ToList();

            return listCRMs;
        }

        public int MSelectMedicoIDByName(string nome)
        {
            var ctx = new DataClassesEvsaliaDataContext();
            var medico = new MEDICOS();

            // The match is exact equality on NOME, and Single throws when no physician or more
            // than one physician has that name; the new MEDICOS object only carries the ID to the
            // return.
            medico.ID = (from medico_ in ctx.MEDICOS
                         where medico_.NOME == nome
                         select medico_.ID).Single();
            var id = medico.ID;
            return id;
        }
        #endregion

        /// <summary>
        /// Returns true only when no PERTENCE row links a patient to this physician, false
        /// otherwise.
        /// </summary>
        public bool MCanDeleteMedico(int iD)
        {
            var ctx = new DataClassesEvsaliaDataContext();

            var query = from pertence_ in ctx.PERTENCEs
                            where pertence_.IDMEDICO == iD
                            select pertence_;

            // Count is part of the LINQ to SQL query, so only the number of PERTENCE rows for this
            // physician is fetched, not the rows themselves.
            int querCount = query.Count();

            if (querCount == 0)
            {
                return true;
            }

            return false;
        }
    }
}
