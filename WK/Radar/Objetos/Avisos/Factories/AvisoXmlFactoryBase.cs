namespace WK.Radar.Objetos.Avisos.Factories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Builds the notices kept for the employees from one type's rows.</summary>
    public abstract class AvisoXmlFactoryBase
    {
        protected abstract Dictionary<TipoOcorrenciaVencimento, Func<IEnumerable<OcorrenciaVencimento>, IEnumerable<AvisoVencimento>>> MontadoresEspecificos { get; }

        /// <summary>The notices, none when the type has no builder.</summary>
        public IEnumerable<AvisoVencimento> Montar(TipoOcorrenciaVencimento tipo, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            Func<IEnumerable<OcorrenciaVencimento>, IEnumerable<AvisoVencimento>> montador;
            return MontadoresEspecificos.TryGetValue(tipo, out montador) ? montador(ocorrencias).ToList() : new List<AvisoVencimento>();
        }
    }
}
