/*
 * Builds an e-mail notice that lists the Hora Extra occurrences of one company's employees. The
 * constructor stores the company result and the occurrences, then assembles the notice in the same
 * step, so a new instance needs no further setup calls. GetTipoVencimento tags the notice with the
 * AvisoEmailVigenciaHoraExtra type.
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
    public class AvisoEmailVigenciaHoraExtra : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaVigenciaHE> ocorrenciasHE;

        public AvisoEmailVigenciaHoraExtra(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVigenciaHE> ocorrenciasHE)
        {
            this.empresa = empresa;
            this.ocorrenciasHE = ocorrenciasHE;
            // This is called last because MontarAviso reads both fields assigned above.
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.AvisoEmailVigenciaHoraExtra;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);

            Empresa = empresa.Empresa;

            TabelaOcorrencias table = new TabelaOcorrencias();
            // The table has six columns. The code, Hora Extra and Validade columns are
            // right-aligned, and the text columns are left-aligned.
            table.CabecalhoHtml = MontaCabecalho(AdicionaCampoCabecalho("Codigo", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Empregado", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Departamento", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Cargo", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Hora Extra", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Validade", StringHelper.Alignment.Right)
                                                );

            // The sequence is stored as given and is not enumerated here.
            table.Ocorrencias = ocorrenciasHE;

            TabelaOcorrencias = table;
        }
    }
}
