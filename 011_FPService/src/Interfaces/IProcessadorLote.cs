/*
 * Defines how eSocial submission batches for one company are filtered by an advance-days value and
 * processed into log entries.
 */
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.eSocial.Objetos;

namespace FPService.Interfaces
{
    public interface IProcessadorLote
    {
        /// <summary>
        /// Because lotes is passed by ref, an implementation may replace the caller's array.
        /// </summary>
        IEnumerable<LogLoteProgramado> Processar(ref LoteEnvioeSocial[] lotes, AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente);
        LoteEnvioeSocial[] FiltraLotes(IEnumerable<LoteEnvioeSocial> lotes, ushort diasEnvioAntecipado);
    }
}
