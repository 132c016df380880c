/*
 * Builds an e-mail notice that lists the Banco de Horas occurrences of one company's employees.
 * The constructor stores the company result and the occurrence sequence, then assembles the notice
 * at once, so a new instance needs no further setup calls. GetTipoVencimento tags the notice with
 * its own type.
 */
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using PNService.Ocorrencias;
using WK.Radar.Objetos.Avisos.Emails;

namespace PNService.Avisos
{
    public class AvisoEmailBancoHoras : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaBancoHoras> ocorrenciasBH;

        public AvisoEmailBancoHoras(AbreEmpresaResult empresa, IEnumerable<OcorrenciaBancoHoras> ocorrenciasBH)
        {
            this.empresa = empresa;
            this.ocorrenciasBH = ocorrenciasBH;
            // This call must come after both assignments, because MontarAviso reads both fields
            // and would see null if it ran earlier.
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.AvisoEmailBancoHoras;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);

            Empresa = empresa.Empresa;

            TabelaOcorrencias table = new TabelaOcorrencias();
            // The table has six columns. The code, Banco de Horas and Data Limite columns are
            // right-aligned, and the text columns are left-aligned.
            table.CabecalhoHtml = MontaCabecalho(AdicionaCampoCabecalho("Codigo", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Empregado", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Departamento", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Cargo", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Banco de Horas", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Data Limite", StringHelper.Alignment.Right)
                                                );

            // The sequence is stored as given and is not enumerated here.
            table.Ocorrencias = ocorrenciasBH;

            TabelaOcorrencias = table;
        }
    }
}
