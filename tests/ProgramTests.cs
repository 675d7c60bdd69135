/*
 * Runs the console programs' Main methods with given arguments and checks the exit code and the
 * lines they print. Each test runs against a database file from Database.NewFile.
 */
using System;
using System.IO;
using Xunit;

namespace Melberia.Data.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Console.Out is swapped for a StringWriter and put back in finally, even when the
        /// exit-code assertion throws. The captured text is split into lines and blank lines are
        /// dropped.
        /// </summary>
        private static string[] Run(Func<string[], int> main, int exitCode, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(exitCode, main(args));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AppTestSavesTheCustomerAndReplacesItsLinks()
        {
            string file = Database.NewFile();
            // With no arguments Main returns 1 and its first line of output starts with "usage:".
            Assert.StartsWith("usage:", Run(AppTest.Program.Main, 1)[0]);
            Assert.Equal(new[]
            {
                "Customer ACME: Acme Tools",
                "CustomerCustomerDemo ACME RETAIL",
                "CustomerCustomerDemo ACME WHOLESALE"
            }, Run(AppTest.Program.Main, 0, file, "ACME", "Acme Tools", "RETAIL", "WHOLESALE"));
            // A second run on the same file updates the company name and keeps only the
            // demographic types given this time, so the WHOLESALE link is gone.
            Assert.Equal(new[] { "Customer ACME: Acme Tools Ltd", "CustomerCustomerDemo ACME RETAIL" },
                Run(AppTest.Program.Main, 0, file, "ACME", "Acme Tools Ltd", "RETAIL"));
        }

        [Fact]
        public void ExamplesPrintWhatEachLibrarySaved()
        {
            // Each list is ordered by name, so the keys printed show insertion order going the
            // other way: Carnival, 2, before World Cup, 1.
            Assert.Equal(new[]
            {
                "Albums:", "  2, Carnival", "  1, World Cup",
                "Categories:", "  2, Culture", "  1, Sports",
                "Funcionarios:", "  2, Ana, Ouro Preto", "  1, Maria, Belo Horizonte",
                "Cursos:", "  1, Matemática",
                "Inscricao 1: Maria, turma 1"
            }, Run(Examples.Program.Main, 0, Database.NewFile()));
        }
    }
}
