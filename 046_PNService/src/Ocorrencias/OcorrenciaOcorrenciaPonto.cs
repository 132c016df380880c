/*
 * Occurrence for a day flagged with unidentified punches, whose three string properties arrive
 * already formatted from ProcessadorOcorrenciaPonto. The constructor sets the OcorrenciaPonto
 * type, which routes it to the matching builders.
 */
using WK.Extensions;
using WK.Objetos;
using WK.Radar.Objetos.Avisos;

namespace PNService.Ocorrencias
{
    public class OcorrenciaOcorrenciaPonto : OcorrenciaVencimento
    {
        public string DataMarcacao { get; set; }
        public string HorarioPrevisto { get; set; }
        public string MarcacoesApuradas { get; set; }

        public OcorrenciaOcorrenciaPonto()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.OcorrenciaPonto;
        }

        public override string ToString()
        {
            return $"Código: {CodigoEmpregado} - Empregado {NomeEmpregado} - Data {DataMarcacao} - Marcações previstas {HorarioPrevisto} - Marcações apuradas {MarcacoesApuradas}";
        }

        public override string HtmlRow()
        {
            var ret = new System.Text.StringBuilder();

            // Unlike the other occurrences, the row carries no department, position or due date.
            // Its cells are code, name, day, expected punches and recorded punches.
            AdicionaCampos(ret, new object[] { CodigoEmpregado, NomeEmpregado, DataMarcacao, HorarioPrevisto, MarcacoesApuradas });

            return ret.ToString();
        }
    }
}
