/*
 * Builds the e-mail notice for one company's Atestado occurrences. The constructor stores the
 * company result and the occurrence list, then immediately assembles the notice. Assembly fills
 * the configurable text, copies the company and builds a table. The table's seven-column header
 * matches the seven fields each OcorrenciaAtestado writes in HtmlRow.
 */
namespace FPService.Dominio.Avisos.Email
{
    using System.Collections.Generic;
    using FPService.Dominio.Ocorrencias;
    using WK;
    using WK.Radar;
    using WK.Radar.Objetos.Avisos;
    using WK.Radar.Objetos.Avisos.Emails;

    public class AvisoEmailAtestados : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaAtestado> ocorrencias;

        public AvisoEmailAtestados(AbreEmpresaResult empresa, IEnumerable<OcorrenciaAtestado> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;
            // Runs last, so both fields are already set when the notice is built.
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.Atestado;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;

            // Headers follow the same order as the fields OcorrenciaAtestado.HtmlRow emits, so
            // adding or reordering a column means changing both.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                    AdicionaCampoCabecalho("Codigo", StringHelper.Alignment.Right),
                    AdicionaCampoCabecalho("Empregado", StringHelper.Alignment.Left),
                    AdicionaCampoCabecalho("Departamento", StringHelper.Alignment.Left),
                    AdicionaCampoCabecalho("Cargo", StringHelper.Alignment.Left),
                    AdicionaCampoCabecalho("Data Realizada", StringHelper.Alignment.Right),
                    AdicionaCampoCabecalho("Tipo", StringHelper.Alignment.Right),
                    AdicionaCampoCabecalho("Validade", StringHelper.Alignment.Right)),
                Ocorrencias = ocorrencias
            };
        }

    }
}
