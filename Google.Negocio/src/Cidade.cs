/*
 * Maps a city row of the Cidades table, holding its identity key, the key of its Estado, its name
 * and a collection of Funcionario objects, so Estado, Cidade and Funcionario form a
 * state-to-city-to-employee chain.
 */
using System.Collections.ObjectModel;
using Melberia.Data;

namespace Google.Negocio
{
    /// <summary>
    /// Objeto relational mapping da tabela Cidades
    /// </summary>
    [Table("Cidades")]
    public class Cidade : Persist
    {
        public Cidade()
        {
        }

        /// <summary>
        /// Hands the key values to the Persist base constructor without this class inspecting them.
        /// </summary>
        public Cidade(params object[] keys)
            : base(keys)
        {
        }

        private int _CodCidade;

        [PrimaryKeyField(IsIdentity = true)]
        public int CodCidade
        {
            get { return _CodCidade; }
            set { _CodCidade = value; }
        }

        private int _CodEstado;

        [Field(typeof(Estado), "CodEstado")]
        public int CodEstado
        {
            get { return _CodEstado; }
            set { _CodEstado = value; }
        }

        private string _Nome;

        [Field]
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// Stays null until a caller assigns a collection, as nothing in this class creates one.
        /// </summary>
        private Collection<Funcionario> _Funcionarios;

        [ListToSave]
        public Collection<Funcionario> Funcionarios
        {
            get { return _Funcionarios; }
            set { _Funcionarios = value; }
        }
    }
}
