/*
 * Represents one period of a course as a row of TCUR_Periodos, the middle link of the Curso,
 * Periodo and Turma chain. CurCodigo refers to the owning Curso's key. The Turmas collection,
 * marked ListToSave like Curso.Periodos, carries the period's Turma objects. Every column is a
 * private field behind a get/set property with no checks, so the stored values are exactly the
 * ones assigned.
 */
using System;
using Melberia.Data;

namespace Inscricoes.Business
{
    [Table("TCUR_Periodos")]
    public class Periodo : Persist
    {
        private int perCodigo;
        private int curCodigo;
        /// <summary>
        /// Because this is a short, the order value must lie between -32768 and 32767.
        /// </summary>
        private short perOrdem;
        private string perNome;
        private string perDescricao;
        private DateTime perDataInicio;
        /// <summary>
        /// Only the end date is nullable, so a period may have a start date and no end date.
        /// </summary>
        private DateTime? perDataFim;
        private bool perInscricaoStatus;
        private bool perStatus;
        /// <summary>
        /// This class leaves the field null until Turmas is assigned.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Turma> turmas;

        [PrimaryKeyField(IsIdentity = true)]
        public int PerCodigo
        {
            get { return perCodigo; }
            set { perCodigo = value; }
        }

        [Field(typeof(Curso), "CurCodigo")]
        public int CurCodigo
        {
            get { return curCodigo; }
            set { curCodigo = value; }
        }

        [Field]
        public short PerOrdem
        {
            get { return perOrdem; }
            set { perOrdem = value; }
        }

        [Field]
        public string PerNome
        {
            get { return perNome; }
            set { perNome = value; }
        }

        [Field]
        public string PerDescricao
        {
            get { return perDescricao; }
            set { perDescricao = value; }
        }

        [Field]
        public DateTime PerDataInicio
        {
            get { return perDataInicio; }
            set { perDataInicio = value; }
        }

        [Field]
        public DateTime? PerDataFim
        {
            get { return perDataFim; }
            set { perDataFim = value; }
        }

        [Field]
        public bool PerInscricaoStatus
        {
            get { return perInscricaoStatus; }
            set { perInscricaoStatus = value; }
        }

        [Field]
        public bool PerStatus
        {
            get { return perStatus; }
            set { perStatus = value; }
        }

        public Periodo() { }
        /// <summary>
        /// new Periodo(7) arrives here with keys set to { 7 }. new Periodo() uses the parameterless
        /// constructor instead.
        /// </summary>
        public Periodo(params object[] keys)
            : base(keys) { }

        [ListToSave]
        public System.Collections.ObjectModel.Collection<Turma> Turmas
        {
            get { return turmas; }
            set { turmas = value; }
        }
    }
}
