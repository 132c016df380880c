/*
 * Occurrence for a differentiated-overtime rule whose validity ends soon, built by
 * ProcessadorVigenciaHE. The constructor sets the VigenciaHoraExtra type, which routes it to the
 * overtime builders.
 */
using WK.Extensions;
using WK.Radar.Objetos.Avisos;

namespace PNService.Ocorrencias
{
    public class OcorrenciaVigenciaHE : OcorrenciaVencimento
    {
        public string DescricaoHEDiferenciada { get; set; }

        public OcorrenciaVigenciaHE()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.VigenciaHoraExtra;
        }

        public override string ToString()
        {
            return $"Código: {CodigoEmpregado} - Empregado: {NomeEmpregado} - Departamento: {DepartamentoEmpregado} - Cargo: {CargoEmpregado} - Hora Extra Diferenciada: {DescricaoHEDiferenciada} - Vencimento: {Vencimento.ToShortString()}";
        }

        public override string HtmlRow()
        {
            var ret = new System.Text.StringBuilder();

            // Uses the same six columns as the bank-of-hours row, with the overtime description in
            // the fifth cell.
            AdicionaCampos(ret, new object[] { CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, DescricaoHEDiferenciada, Vencimento.ToShortString() });

            return ret.ToString();
        }
    }
}
