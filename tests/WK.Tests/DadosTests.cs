/*
 * Covers the data layer and the command-line parser. A new database receives its schema and seed
 * data, and `Repositorio` keeps records separate per company number and writes an audit entry for
 * each change. Listing a base type returns the records of its subclasses. `RadarWinApp` finds
 * options by name.
 */
using System.Linq;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using Xunit;

namespace WK.Tests
{
    public class DadosTests : System.IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh `Ambiente`, and
        /// `Dispose` runs after each test.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();

        public void Dispose() => ambiente.Dispose();

        [Fact]
        public void BancoNovoRecebeEsquemaESemente()
        {
            // These values come from the seed data, not from anything this test writes.
            var empresa = RadarInstance.GetEmpresas()[0];
            Assert.Equal("Empresa Demonstração Ltda", empresa.Nome);
            Assert.Equal(new MesAno(12, 2023), empresa.BloquearAte);
        }

        [Fact]
        public void RepositorioSeparaEmpresasEAudita()
        {
            // The new id is one past the largest existing id for company 0.
            int id = Repositorio.NovoId<Empresa>(0);
            Assert.Equal(RadarInstance.GetEmpresas().Max(e => e.Id) + 1, id);
            // The first write is an insert and the second, with the same id, is an update, which
            // the log checks as Inclusão and then Alteração.
            Repositorio.Grava(0, id, new Empresa { Id = id, Nome = "Outra" });
            Repositorio.Grava(0, id, new Empresa { Id = id, Nome = "Outra S.A." });
            // Id 1 under company 7 must not overwrite id 1 of company 0, as the next assertion
            // shows.
            Repositorio.Grava(7, 1, new Empresa { Id = 1, Nome = "De outra empresa" });

            Assert.Equal(new[] { "Empresa Demonstração Ltda", "Outra S.A." }, Repositorio.Lista<Empresa>(0).Where(e => e.Id == 1 || e.Id == id).Select(e => e.Nome));
            // `Exclui` returns true only when something was removed, so the second call returns
            // false.
            Assert.True(Repositorio.Exclui<Empresa>(0, id));
            Assert.False(Repositorio.Exclui<Empresa>(0, id));
            Assert.Null(Repositorio.Le<Empresa>(0, id));
            Assert.Equal("De outra empresa", Repositorio.Le<Empresa>(7, 1).Nome);

            // The inner ORDER BY Id keeps the actions in the order they were logged. Exactly three
            // entries prove the failed delete logged nothing.
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT group_concat(Acao, ',') FROM (SELECT Acao FROM Log WHERE Tipo = 'Empresa' AND Empresa = 0 ORDER BY Id)", conexao))
                Assert.Equal("Inclusão,Alteração,Exclusão", comando.ExecuteScalar());
        }

        [Fact]
        public void ListaDeUmTipoTrazOsRegistrosDasSubclasses()
        {
            // Ids 3301 and 1402 are seed records for company 1. Listing the base type yields real
            // subclass instances, while listing the subclass leaves out plain `Terceiro` records.
            var terceiros = Repositorio.Lista<WK.Radar.Folha.Objetos.Terceiro>(1);
            Assert.IsType<WK.Radar.Folha.Objetos.ContribuinteIndividual>(terceiros.Single(t => t.Id == 3301));
            Assert.IsType<WK.Radar.Folha.Objetos.Terceiro>(terceiros.Single(t => t.Id == 1402));
            Assert.DoesNotContain(Repositorio.Lista<WK.Radar.Folha.Objetos.ContribuinteIndividual>(1), t => t.Id == 1402);
        }

        [Fact]
        public void ArgumentosDaLinhaDeComando()
        {
            // `Argumentos` is static shared state, so it is restored in `finally` even when an
            // assertion fails.
            var anteriores = RadarWinApp.Argumentos;
            try
            {
                // Both / and - prefixes and both : and = separators are accepted, and names match
                // case-insensitively. "COL" does not match COLETA, and "solto" has no prefix, so
                // neither counts as an option.
                RadarWinApp.Argumentos = new[] { "/S", "-I:123", "/COLETA=x", "solto" };
                Assert.True(RadarWinApp.TemArgumento("s"));
                Assert.Equal("123", RadarWinApp.GetArgumento("I"));
                Assert.False(RadarWinApp.TemArgumento("COL"));
                Assert.Equal("x", RadarWinApp.GetArgumento("COLETA"));
                Assert.Null(RadarWinApp.GetArgumento("solto"));
            }
            finally
            {
                RadarWinApp.Argumentos = anteriores;
            }
        }
    }
}
