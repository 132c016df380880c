/*
 * Builds an e-mail notice that lists employees' Ocorrências de Ponto for one company. The
 * constructor stores the company result and the occurrences, then assembles the notice straight
 * away, so a new instance needs no further setup calls. Unlike the other notices in this document,
 * it also sets a fixed Cabecalho text.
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
    public class AvisoEmailOcorrenciaPonto : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaOcorrenciaPonto> ocorrenciasPonto;

        public AvisoEmailOcorrenciaPonto(AbreEmpresaResult empresa, IEnumerable<OcorrenciaOcorrenciaPonto> ocorrenciasPonto)
        {
            this.empresa = empresa;
            this.ocorrenciasPonto = ocorrenciasPonto;
            // This runs last because MontarAviso reads both fields set just above.
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.AvisoEmailOcorrenciaPonto;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);

            Empresa = empresa.Empresa;
            // The assignment comes after PreencheTextoEmailConfiguravel, so this fixed text
            // replaces any value that the call may have left in Cabecalho.
            Cabecalho = "O Radar Ponto, através da Comunicação de Vencimentos, informa as Ocorrências de Ponto de seus empregados.";

            TabelaOcorrencias table = new TabelaOcorrencias();
            // The table has five columns, and only Código is right-aligned. Data and both
            // marcações columns are left-aligned.
            table.CabecalhoHtml = MontaCabecalho(AdicionaCampoCabecalho("Código", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Empregado", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Data", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Marcações previstas", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Marcações apuradas", StringHelper.Alignment.Left)
                                                );

            // The occurrence sequence is handed to the table as given, without being enumerated
            // here.
            table.Ocorrencias = ocorrenciasPonto;

            TabelaOcorrencias = table;
        }
    }
}
