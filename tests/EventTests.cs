/*
 * Checks Persist's event order across insert, read, update and delete. It also checks that a
 * handler returning false or throwing leaves no row, that a child's refusal rolls back its
 * parent's insert, and that commit events run after the commit is visible to other connections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.Negocio;
using Xunit;
using ZenbeVo.Business;

namespace Melberia.Data.Tests
{
    public class EventTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own new database file.
        /// </summary>
        public EventTests()
        {
            Database.Create("ZenbeVo.Business.sql", "Google.Negocio.sql");
        }

        [Fact]
        public void EventsComeInTheOrderOfEachOperation()
        {
            List<string> events = new List<string>();
            Album album = new Album { Name = "Summer" };
            album.Getting += () => { events.Add("Getting"); return true; };
            album.Got += () => { events.Add("Got"); return true; };
            album.Validating += operation => { events.Add("Validating " + operation); return true; };
            album.Inserting += () => { events.Add("Inserting"); return true; };
            album.Inserted += () => { events.Add("Inserted"); return true; };
            album.Updating += () => { events.Add("Updating"); return true; };
            album.Updated += () => { events.Add("Updated"); return true; };
            album.Deleting += () => { events.Add("Deleting"); return true; };
            album.Deleted += () => { events.Add("Deleted"); return true; };
            // The commit handlers return false, but their results are ignored, so all four calls
            // below still return true.
            album.CommitInserted += () => { events.Add("CommitInserted"); return false; };
            album.CommitUpdated += () => { events.Add("CommitUpdated"); return false; };
            album.CommitDeleted += () => { events.Add("CommitDeleted"); return false; };

            Assert.True(album.Save());
            Assert.True(album.Get());
            // The committed insert marked the album stored, so this Save is an update.
            Assert.True(album.Save());
            Assert.True(album.Delete());
            Assert.Equal(new[]
            {
                "Validating Insert", "Inserting", "Inserted", "CommitInserted",
                "Getting", "Got",
                "Validating Update", "Updating", "Updated", "CommitUpdated",
                "Validating Delete", "Deleting", "Deleted", "CommitDeleted"
            }, events);
        }

        [Fact]
        public void AHandlerReturningFalseOrThrowingWritesNothing()
        {
            Album album = new Album { Name = "Summer" };
            album.Validating += operation => false;
            Assert.False(album.Save());

            album = new Album { Name = "Summer" };
            album.Inserting += () => false;
            Assert.False(album.Save());

            album = new Album { Name = "Summer" };
            // Inserted runs after the INSERT, so the exception leaves the transaction uncommitted
            // and its disposal rolls the row back; none of the three attempts leaves a row.
            album.Inserted += () => throw new InvalidOperationException("refused");
            Assert.Throws<InvalidOperationException>(() => album.Save());
            Assert.Equal(0, Database.Count("Album"));

            album = new Album { Name = "Summer" };
            album.Save();
            album.Getting += () => false;
            album.Name = "Changed";
            // The Getting veto returns before the SELECT, so the unsaved name stays on the object.
            Assert.False(album.Get());
            Assert.Equal("Changed", album.Name);
        }

        [Fact]
        public void AChildRefusingItsInsertRollsBackItsParent()
        {
            Cidade cidade = new Cidade { Nome = "Ouro Preto" };
            // This veto comes after the city's INSERT inside the state's transaction, so neither
            // table keeps a row.
            cidade.Inserted += () => false;
            Estado estado = new Estado { Nome = "Minas Gerais", Cidades = new Collection<Cidade> { cidade } };

            Assert.False(estado.Save());
            Assert.Equal(0, Database.Count("Estados"));
            Assert.Equal(0, Database.Count("Cidades"));
        }

        [Fact]
        public void CommitInsertedSeesTheRowFromAnotherConnection()
        {
            // -1 shows whether the handler ran at all.
            long seen = -1;
            Album album = new Album { Name = "Summer" };
            // Count opens its own connection, so it sees the row only if the transaction has
            // committed.
            album.CommitInserted += () => { seen = Database.Count("Album"); return true; };
            album.Save();
            Assert.Equal(1, seen);
        }
    }
}
