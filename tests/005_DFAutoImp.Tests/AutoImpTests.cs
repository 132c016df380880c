using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Testes;
using Xunit;

namespace DFAutoImp.Tests
{
    public class AutoImpTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "autoimp-" + Guid.NewGuid().ToString("N"));
        private readonly StringWriter tela = new StringWriter();
        private readonly TextWriter console = Console.Out;

        public AutoImpTests()
        {
            Directory.CreateDirectory(Path.Combine(pasta, "imp", "1"));
            Environment.SetEnvironmentVariable("TEMP", pasta);
            Environment.SetEnvironmentVariable("WK_RADAR_DADOS", Path.Combine(pasta, "Dados"));
            Console.SetOut(tela);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("WK_RADAR_DADOS", null);
            Directory.Delete(pasta, true);
            ambiente.Dispose();
        }

        // AutoImp is internal to its program: its start is called as the runtime calls it.
        private static int Main(string[] args) => (int) System.Reflection.Assembly.Load("AutoImp").GetType("DFAutoImp.AutoImp").GetMethod("Main").Invoke(null, new object[] { args });

        private static Empresa Demo => RadarInstance.GetEmpresas()[0];

        private string Log => File.ReadAllText(Path.Combine(pasta, "AutoImpErr.log"));

        private string Arquivo(string nome, string conteudo, string subpasta = "")
        {
            string arquivo = Path.Combine(pasta, subpasta, nome);
            File.WriteAllText(arquivo, conteudo);
            return arquivo;
        }

        private string NaEmpresa(string nome, string conteudo = "x") => Arquivo(nome, conteudo, Path.Combine("imp", "1"));

        private int Diretorio() => Main(new[] { "/d" + Path.Combine(pasta, "imp") });

        private static long Conta(string tipo)
        {
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT COUNT(*) FROM Registro WHERE Tipo = @p0", conexao))
            {
                comando.Parameters.AddWithValue("@p0", tipo);
                return (long) comando.ExecuteScalar();
            }
        }

        [Fact]
        public void EmpregadoImpGravaOsEmpregadosDoArquivo()
        {
            string arquivo = Arquivo("emp.json", "[{\"Codigo\":10,\"Nome\":\"Diego Alves\"},{\"Codigo\":1,\"Nome\":\"Ana S. Souza\"}]");

            Assert.Equal(0, Main(new[] { "/e1", "/f" + arquivo, "/iEmpregadoImp" }));

            var biz = new FuncionarioBiz(Demo);
            Assert.Equal("Diego Alves", biz.Existe(10).Nome);
            Assert.Equal(1, biz.Existe(1).Id);
            Assert.Equal("Ana S. Souza", biz.Existe(1).Nome);
        }

        [Theory]
        [InlineData("DepartamentoImp", "Departamento", "[{\"Descricao\":\"Vendas\"}]")]
        [InlineData("CargoImp", "Cargo", "[{\"Descricao\":\"Analista\"}]")]
        [InlineData("EscalaImp", "Escala", "[{\"CodEscala\":5,\"Descricao\":\"12x36\"}]")]
        [InlineData("AdicionaisImp", "Adicional", "[{\"Descricao\":\"Noturno\"}]")]
        [InlineData("HorarioImp", "Horario", "[{\"Descricao\":\"Noturno\",\"TipoMarcacao\":\"Flexivel\"}]")]
        [InlineData("DependenteImp", "Dependente", "[{\"IdFuncionario\":1,\"Nome\":\"Lia\",\"DataNascimento\":\"2015-02-03\"}]")]
        [InlineData("ComposicaoValoresImp", "ComposicaoValores", "[{\"IdFuncionario\":2,\"Descricao\":\"Base\",\"Valor\":2500.5}]")]
        public void CadaTipoImportaSeuArquivo(string funcao, string tipo, string conteudo)
        {
            long antes = Conta(tipo);

            Assert.Equal(0, Main(new[] { "/e1", "/f" + Arquivo("a.json", conteudo), "/i" + funcao }));

            Assert.Equal(antes + 1, Conta(tipo));
        }

        [Fact]
        public void DiretorioProcessaOsArquivosDaEmpresaEmOrdem()
        {
            // "#", "^" and ";" stand for the separator, ":" and ".".
            string copia = "0200.Copia." + (pasta + "/a^b;dat").Replace('/', '#');
            NaEmpresa("0100.EmpregadoImp.ImportacaoEmpregado.txt", "20;Gabriel Rocha\n21;Helena Dias\n");
            NaEmpresa(copia);
            NaEmpresa("0300.CopiaParaPastaModulo.DF.DFMUNICI;dat", "municipios");
            NaEmpresa("lixo.txt");

            Assert.Equal(0, Diretorio());

            Assert.Equal(new[] { "Nome Invalido.lixo.txt", "ok.0100.EmpregadoImp.ImportacaoEmpregado.txt", "ok." + copia, "ok.0300.CopiaParaPastaModulo.DF.DFMUNICI;dat" },
                Directory.GetFiles(Path.Combine(pasta, "imp", "1")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("Helena Dias", new FuncionarioBiz(Demo).Existe(21).Nome);
            Assert.True(File.Exists(Path.Combine(pasta, "a:b.dat")));
            Assert.Equal("municipios", File.ReadAllText(Path.Combine(pasta, "Dados", "DF", "1", "DFMUNICI.dat")));
        }

        [Fact]
        public void RegistroRuimVaiATelaEAoLogEParaAEmpresa()
        {
            string arquivo = Arquivo("emp.json", "[{\"Codigo\":12,\"Nome\":\"\"},{\"Codigo\":13,\"Nome\":\"Fabio\"}]");

            Assert.Equal(-1, Main(new[] { "/e1", "/f" + arquivo, "/iEmpregadoImp" }));
            Assert.Contains("O nome do empregado deve ser informado. (registro 1)", tela.ToString());
            Assert.Contains("O nome do empregado deve ser informado. (registro 1)", Log);
            Assert.Null(new FuncionarioBiz(Demo).Existe(12));

            NaEmpresa("0100.EmpregadoImp.ImportacaoEmpregado.txt", "30;\n");
            NaEmpresa("0200.EmpregadoImp.ImportacaoEmpregado.txt", "31;Ivo\n");
            Assert.Equal(-1, Diretorio());
            Assert.True(File.Exists(Path.Combine(pasta, "imp", "1", "0100.EmpregadoImp.ImportacaoEmpregado.txt")));
            Assert.Null(new FuncionarioBiz(Demo).Existe(31));
        }

        [Fact]
        public void SemArgumentosMostraOUso()
        {
            Assert.Equal(-1, Main(new string[0]));

            Assert.Contains("Utilize: AutoImp \"/eEmpresa\"", tela.ToString());
            Assert.Contains("Cargos: CargoImp", Log);
        }

        [Fact]
        public void ArgumentoPorBarraOuHifenEmQualquerCaixaEEntreAspas()
        {
            string arquivo = Arquivo("emp.json", "[{\"Codigo\":40,\"Nome\":\"Joana\"}]");

            Assert.Equal(0, Main(new[] { "-E\"1\"", "/F" + arquivo, "-iEmpregadoImp" }));
            Assert.NotNull(new FuncionarioBiz(Demo).Existe(40));
        }

        [Fact]
        public void CopiaQueFalhaRetorna1EPara()
        {
            NaEmpresa("0100.Copia." + Path.Combine(pasta, "nao", "existe").Replace(Path.DirectorySeparatorChar, '#'));
            NaEmpresa("0200.EmpregadoImp.ImportacaoEmpregado.txt", "50;Karla\n");

            Assert.Equal(1, Diretorio());
            Assert.Null(new FuncionarioBiz(Demo).Existe(50));
            Assert.True(File.Exists(Path.Combine(pasta, "imp", "1", "0200.EmpregadoImp.ImportacaoEmpregado.txt")));
        }

        [Theory]
        [InlineData("0100.CopiaParaPastaModulo.DF")]
        [InlineData("0100.CopiaParaPastaModulo.Nada.DFMUNICI;dat")]
        public void CopiaParaPastaModuloSemArquivoOuModuloRetorna1EPara(string nome)
        {
            NaEmpresa(nome);
            NaEmpresa("0200.EmpregadoImp.ImportacaoEmpregado.txt", "51;Lara\n");

            Assert.Equal(1, Diretorio());
            Assert.Null(new FuncionarioBiz(Demo).Existe(51));
            Assert.True(File.Exists(Path.Combine(pasta, "imp", "1", nome)));
        }

        [Fact]
        public void LeiautePreDefinidoSoSemNomeDeLeiaute()
        {
            // With a layout name the file is read in that registered layout, never as the predefined format.
            NaEmpresa("0100.EmpregadoImp.ImportacaoEmpregado.json", "[{\"Codigo\":60,\"Nome\":\"Leo\"}]");
            Assert.Equal(-1, Diretorio());
            Assert.Contains("o leiaute \"ImportacaoEmpregado\" tem 2", Log);

            NaEmpresa("0100.EmpregadoImp.Desconhecido.txt", "61;Mara\n");
            Assert.Equal(-1, Diretorio());
            Assert.Contains("Leiaute \"Desconhecido\" não cadastrado", Log);
            Assert.Null(new FuncionarioBiz(Demo).Existe(61));
        }
    }
}
