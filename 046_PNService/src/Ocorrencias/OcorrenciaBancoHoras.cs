/*
 * Occurrence for a bank-of-hours validity nearing its due date. The constructor fixes its type so
 * the email and XML factories pick the bank-of-hours builders.
 */
using WK.Extensions;
using WK.Radar.Objetos.Avisos;

namespace PNService.Ocorrencias
{
    public class OcorrenciaBancoHoras : OcorrenciaVencimento
    {
        public string DescricaoBancoHoras { get; set; }

        public OcorrenciaBancoHoras()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.VigenciaBancoHoras;
        }

        public override string ToString()
        {
            return $"Código: {CodigoEmpregado} - Empregado: {NomeEmpregado} - Departamento: {DepartamentoEmpregado} - Cargo: {CargoEmpregado} - Banco de Horas: {DescricaoBancoHoras} - Vencimento: {Vencimento.ToShortString()}";
        }

        public override string HtmlRow()
        {
            var ret = new System.Text.StringBuilder();
            // Field order here sets the HTML column order and matches ToString, with the due date
            // shortened by ToShortString.
            AdicionaCampos(ret, new object[] { CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, DescricaoBancoHoras, Vencimento.ToShortString() });

            return ret.ToString();
        }
    }
}
