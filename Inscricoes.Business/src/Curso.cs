/*
 * Represents one course row of the TCUR_Cursos table, with its periods attached, and provides a
 * static lookup of every course's code and name sorted by name. Each column value sits in a
 * private field behind a plain get/set property that does no checks. The Periodos collection holds
 * the course's Periodo objects, and each Periodo refers back through its CurCodigo.
 * SelectOrderingByName builds its SQL with SelectBuilder and runs it through Command.
 */
using System;
using Melberia.Data;

namespace Inscricoes.Business
{
    [Table("TCUR_Cursos")]
    public class Curso : Persist
    {
        private int curCodigo;
        private string curNome;
        private string curDescricao;
        private int curLimiteInscricoes;
        private DateTime curDataInicio;
        private DateTime curDataFim;
        private bool curStatus;
        /// <summary>
        /// This class never initializes it, so Periodos reads null until something assigns a
        /// collection.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Periodo> periodos;

        [PrimaryKeyField(IsIdentity = true)]
        public int CurCodigo
        {
            get { return curCodigo; }
            set { curCodigo = value; }
        }

        [Field]
        public string CurNome
        {
            get { return curNome; }
            set { curNome = value; }
        }

        [Field]
        public string CurDescricao
        {
            get { return curDescricao; }
            set { curDescricao = value; }
        }

        [Field]
        public int CurLimiteInscricoes
        {
            get { return curLimiteInscricoes; }
            set { curLimiteInscricoes = value; }
        }

        [Field]
        public DateTime CurDataInicio
        {
            get { return curDataInicio; }
            set { curDataInicio = value; }
        }

        [Field]
        public DateTime CurDataFim
        {
            get { return curDataFim; }
            set { curDataFim = value; }
        }

        [Field]
        public bool CurStatus
        {
            get { return curStatus; }
            set { curStatus = value; }
        }

        public Curso() { }
        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, not to this one.
        /// new Curso(3) arrives here with keys holding the boxed value 3.
        /// </summary>
        public Curso(params object[] keys)
            : base(keys) { }

        [ListToSave]
        public System.Collections.ObjectModel.Collection<Periodo> Periodos
        {
            get { return periodos; }
            set { periodos = value; }
        }

        public static System.Data.DataTable SelectOrderingByName()
        {
            try
            {
                Melberia.Data.SqlBuilder.SelectBuilder select =
                    new Melberia.Data.SqlBuilder.SelectBuilder();

                // Both column names go in as one comma-joined string, so each row has only the
                // code and the name.
                select.Select.Add("CurCodigo, CurNome");
                select.TableName = "TCUR_Cursos";
                select.OrderBy = "CurNome";

                Command comm = new Command();
                comm.CommandText = select.ToString();
                // The explicit cast throws InvalidCastException if ExecuteQuery returns anything
                // other than a DataTable.
                return (System.Data.DataTable)comm.ExecuteQuery(ReturnType.DataTable);
            }
            catch (Exception) { throw; }
        }
    }
}
