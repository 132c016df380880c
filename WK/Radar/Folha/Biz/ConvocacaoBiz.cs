namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's calls to work (convocações) of intermittent contracts.</summary>
    public class ConvocacaoBiz : RadarBiz
    {
        public ConvocacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The calls by number, one a line.</summary>
        public string GetIdentificacaoConvocacoes(IEnumerable<ushort> convocacoes)
        {
            return string.Join(System.Environment.NewLine, convocacoes.Select(c => "Convocação " + c));
        }
    }
}
