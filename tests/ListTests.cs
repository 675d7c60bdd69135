/*
 * Checks that saving a parent entity also saves the child collections it holds, and that each
 * child is stored with the key the save gave its parent. The checks re-read each level by its new
 * key, or read a joined list, to see the links in the database. The last test checks that a
 * customer's many-to-many links are rewritten from its current list on every save. Each test
 * begins by calling Database.Create with the script for the library it uses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Google.Negocio;
using Inscricoes.Business;
using Melberia.Data.AppTest;
using Xunit;

namespace Melberia.Data.Tests
{
    public class ListTests
    {
        [Fact]
        public void StateIsSavedWithItsCitiesAndEmployees()
        {
            Database.Create("Google.Negocio.sql");
            // Every city gets its own employee collection, so the single Save on the state below
            // must walk State, then Cidade, then Funcionario.
            Cidade capital = new Cidade { Nome = "Belo Horizonte", Funcionarios = new Collection<Funcionario>() };
            capital.Funcionarios.Add(new Funcionario { Nome = "Maria" });
            Cidade ouroPreto = new Cidade { Nome = "Ouro Preto", Funcionarios = new Collection<Funcionario>() };
            ouroPreto.Funcionarios.Add(new Funcionario { Nome = "Ana" });
            Estado estado = new Estado { Nome = "Minas Gerais", Cidades = new Collection<Cidade> { capital, ouroPreto } };
            // Save returns true, and afterwards every object in the tree holds a generated key
            // that the next checks use to read rows back.
            Assert.True(estado.Save());
            // An employee whose city does not exist is left out of the list.
            new Funcionario { Nome = "Bruno", CodCidade = 99 }.Save();

            // Reading by key, not from the objects in memory, shows that the stored city row
            // carries the state's key and the stored employee row carries its city's key.
            Assert.Equal(estado.CodEstado, new Cidade(ouroPreto.CodCidade).CodEstado);
            Assert.Equal(ouroPreto.CodCidade, new Funcionario(ouroPreto.Funcionarios[0].CodFuncionario).CodCidade);
            // The list joins each employee to its city and sorts by employee name, so Ana, in Ouro
            // Preto, comes before Maria, and Bruno's row is absent.
            DataTable list = Funcionario.ListarFuncionariosOrdenandoPorNome();
            Assert.Equal(new[] { "Ana Ouro Preto", "Maria Belo Horizonte" },
                list.Rows.Cast<DataRow>().Select(row => row["Funcionario"] + " " + row["Cidade"]));
        }

        [Fact]
        public void CourseIsSavedWithItsPeriodsClassesAndRegistrations()
        {
            Database.Create("Inscricoes.Business.sql");
            // SreCodigo is set by hand and is not part of the saved chain; the last check shows it
            // is stored unchanged.
            Inscricao inscricao = new Inscricao { InsNome = "Maria", SreCodigo = 4 };
            Turma turma = new Turma { TurNome = "A", TCUR_Inscricoes = new Collection<Inscricao> { inscricao } };
            Periodo periodo = new Periodo { PerNome = "2027/1", Turmas = new Collection<Turma> { turma } };
            Curso curso = new Curso { CurNome = "Física", Periodos = new Collection<Periodo> { periodo } };
            // One Save stores Curso, Periodo, Turma and Inscricao in that order, each child taking
            // the key just given to its parent.
            Assert.True(curso.Save());

            Assert.Equal(curso.CurCodigo, new Periodo(periodo.PerCodigo).CurCodigo);
            Assert.Equal(periodo.PerCodigo, new Turma(turma.TurCodigo).PerCodigo);
            Inscricao read = new Inscricao(inscricao.InsCodigo);
            Assert.Equal(turma.TurCodigo, read.TurCodigo);
            Assert.Equal(4, read.SreCodigo);
        }

        [Fact]
        public void CustomerLinksAreReplacedOnEachSave()
        {
            Database.Create("Melberia.Data.AppTest.sql");
            CustomerDemographics retail = new CustomerDemographics { CustomerTypeID = "RETAIL", CustomerDesc = "Retail" };
            CustomerDemographics wholesale = new CustomerDemographics { CustomerTypeID = "WHOLESALE", CustomerDesc = "Wholesale" };
            retail.Save();
            wholesale.Save();
            // A second customer that also links to RETAIL shows that rewriting ACME's links leaves
            // other customers' rows in place.
            Customer other = new Customer { CustomerID = "OTHER", CustomerCustomerDemo = new List<CustomerDemographics> { retail } };
            other.Save();

            Customer customer = new Customer { CustomerID = "ACME", CompanyName = "Acme" };
            customer.CustomerCustomerDemo = new List<CustomerDemographics> { retail, wholesale };
            customer.Save();
            // Three rows: OTHER–RETAIL, plus ACME–RETAIL and ACME–WHOLESALE.
            Assert.Equal(3, Database.Count("CustomerCustomerDemo"));

            customer.CustomerCustomerDemo = new List<CustomerDemographics> { wholesale };
            // ACME's list now holds only WHOLESALE, so its RETAIL row is removed while OTHER's
            // RETAIL row stays.
            customer.Save();
            DataTable links = Database.Query("SELECT CustomerID, CustomerTypeID FROM CustomerCustomerDemo ORDER BY CustomerID");
            Assert.Equal(new[] { "ACME WHOLESALE", "OTHER RETAIL" },
                links.Rows.Cast<DataRow>().Select(row => row[0] + " " + row[1]));
        }
    }
}
