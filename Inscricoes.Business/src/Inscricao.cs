/*
 * Represents one enrollment row of TCUR_Inscricoes, holding name, MASP and CPF strings and the Ins
 * text. It refers to a Turma through TurCodigo, and the Turma lists these records in its
 * TCUR_Inscricoes collection. The UsuCodigo, SreCodigo and EscCodigo references are optional.
 */
using Melberia.Data;

namespace Inscricoes.Business
{
    [Table("TCUR_Inscricoes")]
    public class Inscricao : Persist
    {
        private int insCodigo;
        /// <summary>
        /// Nullable, unlike turCodigo, so this value can be left empty. sreCodigo and escCodigo
        /// work the same way.
        /// </summary>
        private int? usuCodigo;
        private int turCodigo;
        private int? sreCodigo;
        private int? escCodigo;
        private string insNome;
        private string insMasp;
        private string insCPF;
        private string ins;

        [PrimaryKeyField(IsIdentity = true)]
        public int InsCodigo
        {
            get { return insCodigo; }
            set { insCodigo = value; }
        }

        [Field]
        public int? UsuCodigo
        {
            get { return usuCodigo; }
            set { usuCodigo = value; }
        }

        /// <summary>
        /// The attribute names Turma and its TurCodigo key. As a plain int, this value is 0 until
        /// it is set.
        /// </summary>
        [Field(typeof(Turma), "TurCodigo")]
        public int TurCodigo
        {
            get { return turCodigo; }
            set { turCodigo = value; }
        }

        [Field]
        public int? SreCodigo
        {
            get { return sreCodigo; }
            set { sreCodigo = value; }
        }

        [Field]
        public int? EscCodigo
        {
            get { return escCodigo; }
            set { escCodigo = value; }
        }

        [Field]
        public string InsNome
        {
            get { return insNome; }
            set { insNome = value; }
        }

        [Field]
        public string InsMasp
        {
            get { return insMasp; }
            set { insMasp = value; }
        }

        [Field]
        public string InsCPF
        {
            get { return insCPF; }
            set { insCPF = value; }
        }

        [Field]
        public string Ins
        {
            get { return ins; }
            set { ins = value; }
        }

        public Inscricao() { }
        /// <summary>
        /// keys is handed to Persist as given. new Inscricao(null) passes a null array, not an
        /// array that holds one null.
        /// </summary>
        public Inscricao(params object[] keys)
            : base(keys) { }
    }
}
