/*
 * Maps each occurrence type to a static builder that turns a company and its occurrences into one
 * email notice, and the base class reads this map through MontadoresEspecificos. Each builder
 * casts the generic occurrences to the concrete class its notice expects. It then passes the
 * company and that sequence to the notice's constructor. Cast is lazy, so an element of another
 * class raises InvalidCastException only when the notice enumerates the sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Factories;
using PNService.Avisos;

namespace PNService.Factories
{
    public class AvisoEmailFactory : AvisoEmailFactoryBase
    {
        protected override Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>> MontadoresEspecificos => montadoresPN;

        /// <summary>
        /// Static and shared by every instance. It maps four types, and a type not listed here has
        /// no builder in this map.
        /// </summary>
        protected static readonly Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>> montadoresPN = new Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>>
        {
            { TipoOcorrenciaVencimento.VigenciaBancoHoras, MontarBancoHoras },
            { TipoOcorrenciaVencimento.VigenciaHoraExtra, MontarVigenciaHoraExtra },
            { TipoOcorrenciaVencimento.OcorrenciaPonto, MontarOcorrenciaPonto },
            { TipoOcorrenciaVencimento.OcorrenciaPontoEmpregado, MontarOcorrenciaPontoEmpregado }
        };

        private static Aviso MontarVigenciaHoraExtra(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            var enumMontar = ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaVigenciaHE>();
            return new AvisoEmailVigenciaHoraExtra(empresa, enumMontar);
        }

        private static Aviso MontarBancoHoras(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            var enumMontar = ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaBancoHoras>();
            return new AvisoEmailBancoHoras(empresa, enumMontar);
        }

        private static Aviso MontarOcorrenciaPonto(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            var enumMontar = ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaOcorrenciaPonto>();
            return new AvisoEmailOcorrenciaPonto(empresa, enumMontar);
        }

        private static Aviso MontarOcorrenciaPontoEmpregado(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            // OcorrenciaPontoEmpregado reuses the OcorrenciaOcorrenciaPonto class, and only the
            // notice class built differs from MontarOcorrenciaPonto.
            var enumMontar = ocorrencias.Cast<PNService.Ocorrencias.OcorrenciaOcorrenciaPonto>();
            return new AvisoEmailOcorrenciaPontoEmpregado(empresa, enumMontar);
        }
    }
}
