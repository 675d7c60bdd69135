/*
 * Sets Command to the SQLite file the argument names, runs three schema scripts, then saves sample
 * data for each business library and prints what its queries return. Each Print call needs a
 * DataTable. Later steps read keys that earlier saves left on the objects, so the steps must run
 * in this order.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using Google.Negocio;
using Inscricoes.Business;
using Melberia.Data;
using Melberia.Data.SqlTypes;
using Microsoft.Data.Sqlite;
using ZenbeVo.Business;

namespace Examples
{
    /// <summary>
    /// One short example of each business library, on the SQLite file that the argument names.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Returns 1 after the usage line when no database file is given; the run stops before any
        /// connection is opened.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Examples <database file>");
                return 1;
            }
            Command.ProviderFactory = SqliteFactory.Instance;
            Command.ConnectionString = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
            SqlTypeFactory.Initialize();
            // The scripts run in this order on one file, each through ExecuteQuery with its result
            // dropped.
            foreach (string schema in new[] { "ZenbeVo.Business.sql", "Google.Negocio.sql", "Inscricoes.Business.sql" })
            {
                new Command().ExecuteQuery(
                    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, schema)), ReturnType.DataTable);
            }

            // ZenbeVo: two categories, two albums and a news article.
            CategorySection sports = new CategorySection { Name = "Sports" };
            sports.Save();
            // Saved and then dropped; only its row is used, by the listing below.
            new CategorySection { Name = "Culture" }.Save();
            Album album = new Album { Name = "World Cup", Description = "Photos of the final" };
            album.Save();
            new Album { Name = "Carnival" }.Save();
            new News
            {
                // The keys of sports and album are read after their saves, so those saves must
                // come first.
                CategorySectionId = sports.CategorySectionId,
                Name = "The final",
                CreatedDate = DateTime.Now,
                AlbumId = album.AlbumId
            }.Save();
            Print("Albums", Album.SelectOrderingByName());
            Print("Categories", CategorySection.SelectOrderingByName());

            // Google.Negocio: a state holding two cities that hold employees, with one Save.
            Cidade capital = new Cidade { Nome = "Belo Horizonte", Funcionarios = new Collection<Funcionario>() };
            capital.Funcionarios.Add(new Funcionario { Nome = "Maria" });
            Cidade ouroPreto = new Cidade { Nome = "Ouro Preto", Funcionarios = new Collection<Funcionario>() };
            ouroPreto.Funcionarios.Add(new Funcionario { Nome = "Ana" });
            // Only the Estado's Save is called; the cities and their employees go through its
            // collections.
            new Estado { Nome = "Minas Gerais", Cidades = new Collection<Cidade> { capital, ouroPreto } }.Save();
            Print("Funcionarios", Funcionario.ListarFuncionariosOrdenandoPorNome());

            // Inscricoes: a course holding a period, a class and a registration, with one Save.
            Inscricao inscricao = new Inscricao { InsNome = "Maria", InsCPF = "12345678901" };
            Turma turma = new Turma { TurNome = "Turma A", TurLimiteInscricoes = 30 };
            turma.TCUR_Inscricoes = new Collection<Inscricao> { inscricao };
            Periodo periodo = new Periodo { PerNome = "2027/1", PerDataInicio = DateTime.Today };
            periodo.Turmas = new Collection<Turma> { turma };
            Curso curso = new Curso { CurNome = "Matemática", CurDataInicio = DateTime.Today, CurDataFim = DateTime.Today.AddMonths(6) };
            curso.Periodos = new Collection<Periodo> { periodo };
            curso.Save();
            Print("Cursos", Curso.SelectOrderingByName());
            Inscricao read = new Inscricao(inscricao.InsCodigo);
            // TurCodigo is never set in this method, so its printed value comes from the saves and
            // the read above.
            Console.WriteLine("Inscricao " + read.InsCodigo + ": " + read.InsNome + ", turma " + read.TurCodigo);
            return 0;
        }

        /// <summary>
        /// Prints the title, then one indented line per row.
        /// </summary>
        private static void Print(string title, DataTable table)
        {
            Console.WriteLine(title + ":");
            foreach (DataRow row in table.Rows)
            {
                // ItemArray holds the values in column order; a NULL column prints as an empty
                // string.
                Console.WriteLine("  " + string.Join(", ", row.ItemArray));
            }
        }
    }
}
