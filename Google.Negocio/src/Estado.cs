/*
 * Maps a state row of the Estados table with its identity key, its name and a collection of its
 * Cidade objects, one level above Cidade.
 */
using System.Collections.ObjectModel;
using Melberia.Data;

namespace Google.Negocio
{
    /// <summary>
    /// Objeto relational mapping da tabela Estados
    /// </summary>
    [Table("Estados")]
    public class Estado : Persist
    {
        public Estado()
        {            
        }

        public Estado(params object[] keys)
            : base(keys)
        {
        }

        private int _CodEstado;

        [PrimaryKeyField(IsIdentity=true)]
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
        /// Null until assigned, since no constructor here creates the collection, so callers must
        /// set it before adding cities.
        /// </summary>
        private Collection<Cidade> _Cidades;

        [ListToSave]
        public Collection<Cidade> Cidades
        {
            get { return _Cidades; }
            set { _Cidades = value; }
        }
    }
}
