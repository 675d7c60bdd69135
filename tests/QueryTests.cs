/*
 * Checks the SQL text that SelectBuilder produces, and the name-ordered list methods of the
 * business classes. Each row of a result table is turned into "id|name" so that whole result sets
 * can be compared.
 */
using System.Data;
using System.Linq;
using Inscricoes.Business;
using Melberia.Data.SqlBuilder;
using Xunit;
using ZenbeVo.Business;

namespace Melberia.Data.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// For example, a row with values 2 and "Autumn" becomes "2|Autumn".
        /// </summary>
        private static string[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)).ToArray();
        }

        [Fact]
        public void SelectBuilderTakesFromBeforeTableName()
        {
            SelectBuilder select = new SelectBuilder();
            select.Select.Add("Id");
            select.Select.Add("Name");
            select.TableName = "Album";
            // From is still empty, so TableName alone follows FROM.
            Assert.Equal("SELECT Id, Name FROM Album", select.ToString());

            // Once From has text, it replaces TableName after FROM, and OrderBy adds an ORDER BY
            // clause at the end.
            select.From.Append("Album Inner Join Photo on Album.Photo = Photo.Url");
            select.OrderBy = "Name";
            Assert.Equal("SELECT Id, Name FROM Album Inner Join Photo on Album.Photo = Photo.Url ORDER BY Name", select.ToString());
        }

        [Fact]
        public void AlbumsAndCategoriesAreListedByName()
        {
            Database.Create("ZenbeVo.Business.sql");
            new Album { Name = "Summer", Description = "Beach" }.Save();
            new Album { Name = "Autumn" }.Save();
            new CategorySection { Name = "Sports" }.Save();
            new CategorySection { Name = "Culture" }.Save();

            // Only key and name come back, and Description is left out. Sorting by name puts
            // Autumn, key 2, before Summer, key 1.
            Assert.Equal(new[] { "2|Autumn", "1|Summer" }, Rows(Album.SelectOrderingByName()));
            Assert.Equal(new[] { "2|Culture", "1|Sports" }, Rows(CategorySection.SelectOrderingByName()));
        }

        [Fact]
        public void CoursesAreListedByName()
        {
            Database.Create("Inscricoes.Business.sql");
            new Curso { CurNome = "Química", CurDescricao = "Lab" }.Save();
            new Curso { CurNome = "Física" }.Save();

            // Física sorts before Química, so the key saved second is listed first.
            Assert.Equal(new[] { "2|Física", "1|Química" }, Rows(Curso.SelectOrderingByName()));
        }
    }
}
