/*
 * Maps an employee row of the Funcionarios table, linked to its city through CodCidade, and offers
 * a static query that lists employees with their city names. The query is built as SQL text with
 * SelectBuilder and run through a new Command whose result is cast to a DataTable.
 */
using System.Data;
using Melberia.Data;
using Melberia.Data.SqlBuilder;

namespace Google.Negocio
{
    /// <summary>
    /// Objeto relational mapping da tabela Funcionarios
    /// </summary>
    [Table("Funcionarios")]
    public class Funcionario : Persist
    {
        public Funcionario()
        {
        }

        public Funcionario(params object[] keys)
            : base(keys)
        {
        }

        private int _CodFuncionario;

        [PrimaryKeyField(IsIdentity = true)]
        public int CodFuncionario
        {
            get { return _CodFuncionario; }
            set { _CodFuncionario = value; }
        }

        private int _CodCidade;

        [Field(typeof(Cidade), "CodCidade")]
        public int CodCidade
        {
            get { return _CodCidade; }
            set { _CodCidade = value; }
        }

        private string _Nome;

        [Field]
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// Método que lista todos os funcionários ordenado pelo nome dos mesmos
        /// </summary>
        public static DataTable ListarFuncionariosOrdenandoPorNome()
        {
            SelectBuilder sql = new SelectBuilder();

            sql.Select.Add("CodFuncionario");
            // Both tables have a Nome column, so each one is qualified by table and aliased, which
            // gives the result separate Funcionario and Cidade columns.
            sql.Select.Add("Funcionarios.Nome As Funcionario");
            sql.Select.Add("Cidades.Nome As Cidade");

            // The inner join leaves out any employee whose CodCidade matches no row in Cidades.
            sql.From.Append(
                "Funcionarios Inner Join Cidades on Funcionarios.CodCidade = Cidades.CodCidade");

            sql.OrderBy = " Funcionarios.Nome";

            Command com = new Command();
            return (DataTable) com.ExecuteQuery(sql.ToString(), ReturnType.DataTable);
        }
    }
}
