/*
 * Serves a fixed, in-memory catalogue of payroll calculation rules that is the same for every
 * company. Each entry is keyed by the name of the class that calculates it. The helper Regra
 * builds the simpler entries and leaves their reference type at its default. The last four entries
 * are written out in full because they also set a reference type and a conversion. Busca returns
 * the whole catalogue and LeDescricao finds one entry by exact class name.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The payroll's calculation rules, each named by the class that calculates it.</summary>
    public class RegraBiz : RadarBiz
    {
        /// <summary>
        /// Built once per process and shared by every RegraBiz, whatever company it was created
        /// for.
        /// </summary>
        private static readonly List<RegraDescricao> Regras = new List<RegraDescricao>
        {
            // Its value is typed in each entry: Quantidade is the plain value the entry boxes take (002 types no Valor one).
            Regra("RegraValorInformado", "Valor informado", TipoGrupoRegra.Valor, TipoValorRegra.Quantidade, habilitaValor: true),
            Regra("RegraPercentualSalario", "Percentual sobre o salário", TipoGrupoRegra.Percentual, TipoValorRegra.Percentual),
            Regra("RegraMediaHoras", "Média de horas", TipoGrupoRegra.Media, TipoValorRegra.Valor, media: TipoMedia.Horas),
            Regra("RegraMediaValores", "Média de valores", TipoGrupoRegra.Media, TipoValorRegra.Valor, media: TipoMedia.Valores),
            Regra("RegraAdicionalPercentual", "Adicional percentual", TipoGrupoRegra.Adicional, TipoValorRegra.Percentual, adicional: TipoAdicional.Percentual),
            Regra("RegraAdicionalTempoServico", "Adicional por tempo de serviço", TipoGrupoRegra.Adicional, TipoValorRegra.Valor, adicional: TipoAdicional.Anos),
            Regra("RegraSaldoBancoHoras", "Saldo do banco de horas", TipoGrupoRegra.Valor, TipoValorRegra.Percentual),
            new RegraDescricao { Id = new RegraId { ClassName = "WK.Radar.Folha.Regras.RegraHorasExtras, WK.Radar.Folha.Regras" }, Nome = "Horas extras", Grupo = TipoGrupoRegra.Valor, TipoValorReferencia = TipoValorRegra.Horas, TipoValorCalculado = TipoValorRegra.NaoDefinido },
            new RegraDescricao { Id = new RegraId { ClassName = "WK.Radar.Folha.Regras.RegraVerbaLancada, WK.Radar.Folha.Regras" }, Nome = "Verba lançada", Grupo = TipoGrupoRegra.Valor, TipoValorReferencia = TipoValorRegra.NaoDefinido, TipoValorCalculado = TipoValorRegra.Valor },
            new RegraDescricao { Id = new RegraId { ClassName = "WK.Radar.Folha.Regras.RegraFaltas, WK.Radar.Folha.Regras" }, Nome = "Faltas", Grupo = TipoGrupoRegra.Valor, TipoValorReferencia = TipoValorRegra.Horas, TipoValorCalculado = TipoValorRegra.NaoDefinido, ConverterReferenciaEmDias = true },
            new RegraDescricao { Id = new RegraId { ClassName = "WK.Radar.Folha.Regras.RegraFerias, WK.Radar.Folha.Regras" }, Nome = "Férias", Grupo = TipoGrupoRegra.Valor, TipoValorReferencia = TipoValorRegra.Dias, TipoValorCalculado = TipoValorRegra.NaoDefinido, ConverterReferenciaEmAvos = true },
        };

        /// <summary>
        /// The company only reaches the base class; the catalogue doesn't depend on it.
        /// </summary>
        public RegraBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Média and adicional default to Nenhum, and the value field stays disabled unless
        /// habilitaValor is set.
        /// </summary>
        private static RegraDescricao Regra(string classe, string nome, TipoGrupoRegra grupo, TipoValorRegra valor, TipoMedia media = TipoMedia.Nenhum, TipoAdicional adicional = TipoAdicional.Nenhum, bool habilitaValor = false) =>
            new RegraDescricao { Id = new RegraId { ClassName = classe }, Nome = nome, Grupo = grupo, TipoValorCalculado = valor, TipoMedia = media, TipoAdicional = adicional, HabilitarCampoValor = habilitaValor };

        /// <summary>
        /// Each call returns a new list, so adding to or removing from the result leaves Regras
        /// untouched. LeDescricao compares class names exactly: the first seven entries hold bare
        /// names such as "RegraMediaHoras" and the last four hold assembly-qualified ones, so a
        /// bare "RegraFaltas" finds nothing.
        /// </summary>
        public List<RegraDescricao> Busca() => Regras.ToList();

        /// <summary>The rule of the class name; null for one that doesn't exist.</summary>
        public RegraDescricao LeDescricao(string regra) => Regras.FirstOrDefault(r => r.Id.ClassName == regra);
    }
}
