/*
 * Represents one Turma of a period as a row of TCUR_Turmas. PerCodigo refers to the owning
 * Periodo, and the TCUR_Inscricoes collection carries the Inscricao records whose TurCodigo points
 * back here. Each column is a private field behind a get/set property with no checks. The record
 * holds an optional order, a name and description, an active flag, and three enrollment limits of
 * differing types.
 */
using Melberia.Data;

namespace Inscricoes.Business
{
    [Table("TCUR_Turmas")]
    public class Turma : Persist
    {
        private int turCodigo;
        private int perCodigo;
        /// <summary>
        /// Nullable, unlike Periodo.PerOrdem, so a Turma can be stored without an order value.
        /// </summary>
        private short? turOrdem;
        private string turNome;
        private string turDescricao;
        /// <summary>
        /// The Escolas and SRE limits are nullable shorts: each may be absent and can hold at most
        /// 32767. For example, 40000 will not fit.
        /// </summary>
        private short? turLimiteInscricoesEscolas;
        private short? turLimiteInscricoesSRE;
        /// <summary>
        /// The overall limit is a non-nullable int, so it is 0 when nothing has been assigned.
        /// </summary>
        private int turLimiteInscricoes;
        private bool turStatus;
        /// <summary>
        /// The field is named after the child table rather than the class, and it stays null until
        /// the property is set.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Inscricao> tCUR_Inscricoes;

        [PrimaryKeyField(IsIdentity = true)]
        public int TurCodigo
        {
            get { return turCodigo; }
            set { turCodigo = value; }
        }

        [Field(typeof(Periodo), "PerCodigo")]
        public int PerCodigo
        {
            get { return perCodigo; }
            set { perCodigo = value; }
        }

        [Field]
        public short? TurOrdem
        {
            get { return turOrdem; }
            set { turOrdem = value; }
        }

        [Field]
        public string TurNome
        {
            get { return turNome; }
            set { turNome = value; }
        }

        [Field]
        public string TurDescricao
        {
            get { return turDescricao; }
            set { turDescricao = value; }
        }

        [Field]
        public short? TurLimiteInscricoesEscolas
        {
            get { return turLimiteInscricoesEscolas; }
            set { turLimiteInscricoesEscolas = value; }
        }

        [Field]
        public short? TurLimiteInscricoesSRE
        {
            get { return turLimiteInscricoesSRE; }
            set { turLimiteInscricoesSRE = value; }
        }

        [Field]
        public int TurLimiteInscricoes
        {
            get { return turLimiteInscricoes; }
            set { turLimiteInscricoes = value; }
        }

        [Field]
        public bool TurStatus
        {
            get { return turStatus; }
            set { turStatus = value; }
        }

        public Turma() { }
        public Turma(params object[] keys)
            : base(keys) { }

        [ListToSave]
        public System.Collections.ObjectModel.Collection<Inscricao> TCUR_Inscricoes
        {
            get { return tCUR_Inscricoes; }
            set { tCUR_Inscricoes = value; }
        }
    }
}
