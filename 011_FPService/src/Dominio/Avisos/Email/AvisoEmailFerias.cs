using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    /// <summary>
    /// Assembles the e-mail notice listing vacation occurrences for one company. The constructor
    /// stores the company and the vacation occurrences, then calls MontarAviso. MontarAviso sets
    /// the configurable text, the company and an eight-column table. GetTipoVencimento returns the
    /// Ferias kind.
    /// </summary>
    public class AvisoEmailFerias : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaFerias> ocorrencias;

        /// <summary>
        /// Assignment precedes MontarAviso because it reads both fields. A null company throws once
        /// empresa.Empresa is read.
        /// </summary>
        public AvisoEmailFerias(AbreEmpresaResult empresa, IEnumerable<OcorrenciaFerias> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.Ferias;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // After the employee columns, the acquisition period, concession period, balance and
            // due date follow, all right-aligned. Ocorrencias holds the caller's sequence
            // unchanged, so a lazy query is evaluated only when the rows are read.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Período Aquisitivo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Período Concessivo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Saldo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Vencimento", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
