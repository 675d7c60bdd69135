/*
 * Checks the basic save cycle of the entity classes: insert with a generated or explicit key, read
 * back by key, update, delete and insert again. It also checks that nullable and date fields keep
 * their values. The type registries keep the first mapping given for each key.
 */
using System;
using System.Data;
using Melberia.Data.SqlTypes;
using Melberia.Data.Types;
using Xunit;
using ZenbeVo.Business;

namespace Melberia.Data.Tests
{
    public class PersistTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs after its own
        /// Database.Create call.
        /// </summary>
        public PersistTests()
        {
            Database.Create("ZenbeVo.Business.sql");
        }

        [Fact]
        public void InsertedEntitiesAreReadBackByTheirKeys()
        {
            new Album { Name = "First" }.Save();
            Album album = new Album { Name = "Summer", Description = "Beach", Photo = "summer.jpg" };
            Assert.True(album.Save());
            // The first album took key 1, so Save writes the next generated key, 2, back into
            // AlbumId.
            Assert.Equal(2, album.AlbumId);
            // Photo is saved with a key given by the caller, 42, and is later read back by that
            // key.
            Assert.True(new Photo { PhotoId = 42, Url = "a.jpg" }.Save());

            Album read = new Album(2);
            Assert.Equal(new[] { "Summer", "Beach", "summer.jpg" }, new[] { read.Name, read.Description, read.Photo });
            Assert.Equal("a.jpg", new Photo(42).Url);
        }

        [Fact]
        public void NullableAndDateFieldsComeBackUnchanged()
        {
            DateTime created = new DateTime(2026, 5, 17, 10, 30, 15);
            News news = new News { CategorySectionId = 3, Name = "Final", CreatedDate = created, AlbumId = null };
            news.Save();
            News read = new News(news.NewsId);
            Assert.Equal(created, read.CreatedDate);
            Assert.Null(read.AlbumId);
            Assert.Equal(3, read.CategorySectionId);

            // Changing AlbumId from null to 7 on a stored row updates it, and the read-back shows
            // the new value.
            news.AlbumId = 7;
            news.Save();
            Assert.Equal(7, new News(news.NewsId).AlbumId);
        }

        [Fact]
        public void StoredEntitiesAreUpdatedAndDeleted()
        {
            Album album = new Album { Name = "Draft" };
            album.Save();
            album.Name = "Final";
            Assert.True(album.Save());
            Assert.Equal(1, Database.Count("Album"));
            Assert.Equal("Final", new Album(album.AlbumId).Name);

            Assert.True(album.Delete());
            Assert.Equal(0, Database.Count("Album"));
            // After Delete, Get finds no row and returns false, and it leaves the fields it
            // already holds unchanged.
            Assert.False(album.Get());
            Assert.Equal("Final", album.Name);

            // Deleted, it is no longer stored: saving it again inserts it.
            album.Save();
            Assert.Equal(1, Database.Count("Album"));
        }

        [Fact]
        public void TypeRegistriesKeepTheFirstMapping()
        {
            new TypeFactory();
            TypeFactory.RegisterType("varchar", typeof(string));
            // The second mapping for "varchar" is ignored, so DbTypeOf still returns string.
            TypeFactory.RegisterType("varchar", typeof(int));
            Assert.Equal(typeof(string), TypeFactory.DbTypeOf("varchar"));

            // int already maps to Int32, so this second mapping is ignored as well.
            SqlTypeFactory.RegisterType(typeof(int), DbType.String);
            Assert.Equal(DbType.Int32, SqlTypeFactory.DbTypeOf(typeof(int)));
        }
    }
}
