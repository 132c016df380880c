/*
 * Demo run of the attendance bonus against the first company found. It first optionally replaces
 * the stored situation choice. It then groups every computed day by calculation and employee and
 * asks the bonus service about each group. For each group it prints whether the employee keeps the
 * bonus and the faults that cost it. Occurrences collected across all calls through one shared
 * variable are printed at the end.
 */
namespace PNPremio.Example
{
    using System;
    using System.Linq;
    using PNPremio.Repository;
    using PNPremio.Services;
    using WK;
    using WK.Dados;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Ponto.Biz;
    using WK.Radar.Ponto.Objetos;

    /// <summary>
    /// Computes the attendance bonus of the demo company's employees. The situation ids given on the
    /// command line become the chosen (forbidden) situations; without any, the last choice stands.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // First() throws when no company exists.
            var empresa = RadarInstance.GetEmpresas().First();
            RadarInstance.AbreEmpresa(empresa);
            Console.WriteLine("Empresa: " + empresa);

            var situacaoBiz = new SituacaoBiz(empresa);
            var situacaoRepository = new SituacaoRepository(situacaoBiz);
            if (args.Length > 0)
            {
                // Select is deferred, so the ids are parsed and read only when the sequence is
                // enumerated; a non-numeric id throws FormatException there.
                situacaoRepository.Save(args.Select(id => situacaoBiz.Le(int.Parse(id))));
            }

            // Materialized once, so the count printed and the list given to the service are the
            // same.
            var situacoes = situacaoRepository.Read().ToList();
            Console.WriteLine("Situações escolhidas: " + (situacoes.Count == 0 ? "nenhuma" : string.Join(", ", situacoes.Select(s => s.Id + " - " + s.Descricao))));

            var service = new PremioAssiduidadeService(new FuncionarioBiz(empresa), new BuscaInfoApuracaoBiz(empresa), new CachedApuracoesDataSource(empresa), situacoes);
            var calculoBiz = new CalculoBiz(empresa);
            // Starts null and is passed by ref to every CalculaPremio call, so one collection is
            // shared across all employees. The final loop falls back to an empty collection if it
            // is still null.
            OcorrenciaCollection ocorrencias = null;
            // The anonymous key compares by value, so each (calculation, employee) pair is one
            // group; an employee present in two calculations is evaluated twice.
            foreach (var dias in Repositorio.Lista<DiaApurado>(empresa.Id).GroupBy(d => new { d.IdCalculo, d.IdFuncionario }))
            {
                var calculo = calculoBiz.Le(dias.Key.IdCalculo);
                // Sorted by date because grouping keeps the source order, which need not be
                // chronological.
                var funcApurado = new FuncionarioApurado { IdFuncionario = dias.Key.IdFuncionario, DiasApurados = dias.OrderBy(d => d.Data).ToList() };
                var informacao = service.CalculaPremio(funcApurado, calculo, ref ocorrencias);

                Console.WriteLine();
                // Any fault at all means the bonus is lost.
                Console.WriteLine("{0} - {1}: {2}", informacao.Funcionario.Codigo, informacao.Funcionario.Nome, informacao.Faltas.Any() ? "perde o prêmio" : "mantém o prêmio");
                foreach (var falta in informacao.Faltas)
                {
                    Console.WriteLine("  " + falta.Descricao);
                }
            }

            Console.WriteLine();
            Console.WriteLine("Ocorrências:");
            foreach (var ocorrencia in ocorrencias ?? new OcorrenciaCollection())
            {
                Console.WriteLine("  {0} ({1})", ocorrencia.Message, ocorrencia.Detalhes);
            }
        }
    }
}
