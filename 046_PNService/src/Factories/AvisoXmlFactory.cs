/*
 * Maps occurrence types to builders that turn each occurrence into one stored notice record, and
 * the base class reads them through MontadoresEspecificos. Each builder casts the sequence to its
 * concrete occurrence class and copies the employee code, id, type and due date. It adds the
 * type-specific description or punch details, stamps the current time as DataAviso and marks the
 * record unread. The returned sequences are lazy Select projections, so no record is built until
 * the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Factories;

namespace PNService.Factories
{
    public class AvisoXmlFactory : AvisoXmlFactoryBase
    {
        protected override Dictionary<TipoOcorrenciaVencimento, Func<IEnumerable<OcorrenciaVencimento>, IEnumerable<AvisoVencimento>>> MontadoresEspecificos => montadoresPN;

        /// <summary>
        /// Holds three entries, one per builder below. OcorrenciaPontoEmpregado, which is present
        /// in the email map, has no entry here.
        /// </summary>
        protected static readonly Dictionary<TipoOcorrenciaVencimento, Func<IEnumerable<OcorrenciaVencimento>, IEnumerable<AvisoVencimento>>> montadoresPN = new Dictionary<TipoOcorrenciaVencimento, Func<IEnumerable<OcorrenciaVencimento>, IEnumerable<AvisoVencimento>>>
        {
            { TipoOcorrenciaVencimento.VigenciaBancoHoras, MontarBancoHoras },
            { TipoOcorrenciaVencimento.VigenciaHoraExtra, MontarVigenciaHoraExtra },
            { TipoOcorrenciaVencimento.OcorrenciaPonto, MontarOcorrenciaPonto },
        };

        private static IEnumerable<AvisoVencimento> MontarVigenciaHoraExtra(IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            return ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaVigenciaHE>().Select(ocorrencia =>
            {
                // Because the projection is deferred, DataAviso takes the time of enumeration, and
                // enumerating twice builds new objects with new timestamps. A wrongly typed
                // element throws InvalidCastException only at that point, not when the builder is
                // called.
                return new AvisoVigenciaHE
                {
                    CodigoEmpregado = ocorrencia.CodigoEmpregado,
                    TipoOcorrenciaVencimento = ocorrencia.TipoOcorrenciaVencimento,
                    DataVencimento = ocorrencia.Vencimento,
                    DataAviso = WK.DateTimeHelper.Now,
                    IdEmpregado = ocorrencia.IdEmpregado,
                    DescricaoHoraExtra = ocorrencia.DescricaoHEDiferenciada,
                    Lido = false
                };
            });
        }

        private static IEnumerable<AvisoVencimento> MontarBancoHoras(IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            return ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaBancoHoras>().Select(ocorrencia =>
            {
                // Uses the same field mapping as the overtime builder, with the bank-of-hours
                // description in place of the overtime one.
                return new AvisoBancoHoras
                {
                    CodigoEmpregado = ocorrencia.CodigoEmpregado,
                    TipoOcorrenciaVencimento = ocorrencia.TipoOcorrenciaVencimento,
                    DataVencimento = ocorrencia.Vencimento,
                    DataAviso = WK.DateTimeHelper.Now,
                    IdEmpregado = ocorrencia.IdEmpregado,
                    DescricaoBancoHoras = ocorrencia.DescricaoBancoHoras,
                    Lido = false
                };

            });
        }

        private static IEnumerable<AvisoVencimento> MontarOcorrenciaPonto(IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            return ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaOcorrenciaPonto>().Select(ocorrencia =>
            {
                // Copies the three strings that ProcessadorOcorrenciaPonto already formatted (day,
                // expected schedule and recorded punches) into the record unchanged.
                return new AvisoOcorrenciaPonto()
                {
                    CodigoEmpregado = ocorrencia.CodigoEmpregado,
                    TipoOcorrenciaVencimento = ocorrencia.TipoOcorrenciaVencimento,
                    DataVencimento = ocorrencia.Vencimento,
                    DataAviso = WK.DateTimeHelper.Now,
                    IdEmpregado = ocorrencia.IdEmpregado,
                    DataMarcacao = ocorrencia.DataMarcacao,
                    HorarioPrevisto = ocorrencia.HorarioPrevisto,
                    MarcacoesApuradas = ocorrencia.MarcacoesApuradas,
                    Lido = false
                };
            });
        }
    }
}
