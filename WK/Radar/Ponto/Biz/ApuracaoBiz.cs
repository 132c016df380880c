namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>The computed days, by calculation and employee.</summary>
    public class ApuracaoBiz : RadarBiz
    {
        public ApuracaoBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<Apuracao> Busca(ApuracaoFiltro filtro)
        {
            var dias = Lista<DiaApurado>().Where(d => new MesAno(d.Data) >= filtro.CompetenciaInicial.MesAno && new MesAno(d.Data) <= filtro.CompetenciaFinal.MesAno
                && (filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(d.IdFuncionario)));
            var apuracoes = new List<Apuracao>();
            foreach (var calculo in dias.GroupBy(d => d.IdCalculo))
            {
                var apuracao = new Apuracao { IdCalculo = calculo.Key };
                apuracao.AddRange(calculo.GroupBy(d => d.IdFuncionario).Select(f => new FuncionarioApurado { IdFuncionario = f.Key, DiasApurados = f.OrderBy(d => d.Data).ToList() }));
                apuracoes.Add(apuracao);
            }
            return apuracoes;
        }

        public PropriedadesPonto LePropriedadesPonto() => Lista<PropriedadesPonto>().FirstOrDefault() ?? new PropriedadesPonto();
    }
}
