namespace WK.Radar.Objetos.Avisos.Factories
{
    using System;
    using System.Collections.Generic;

    /// <summary>Builds a notice e-mail from one type's rows, by the program's builder for that type.</summary>
    public abstract class AvisoEmailFactoryBase
    {
        protected abstract Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>> MontadoresEspecificos { get; }

        /// <summary>The notice, or null when the type has no builder.</summary>
        public Aviso Montar(AbreEmpresaResult empresa, TipoOcorrenciaVencimento tipo, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso> montador;
            return MontadoresEspecificos.TryGetValue(tipo, out montador) ? montador(empresa, ocorrencias) : null;
        }
    }
}
