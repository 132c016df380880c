/*
 * Stores each notice under its own runtime type, so different notice subclasses land in separate
 * stores. Generic Repositorio calls are built through reflection, because the type is only known
 * at run time.
 */
namespace WK.Radar.Ponto.Data
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Objetos.Avisos;

    /// <summary>The time-keeping notices kept for the employees to read, each under its own class.</summary>
    public class AvisoVencimentosPontoDataService : RadarDataService, IAvisoVencimentoDataService
    {
        public static AvisoVencimentosPontoDataService Instance { get; } = new AvisoVencimentosPontoDataService();

        public void Grava(AbreEmpresaResult empresa, IEnumerable<AvisoVencimento> avisos)
        {
            foreach (var aviso in avisos)
            {
                var tipo = aviso.GetType();
                // Always gives the notice a new id, replacing any id it had, so saving the same
                // notice twice stores two rows.
                aviso.Id = (int) typeof(Repositorio).GetMethod("NovoId").MakeGenericMethod(tipo).Invoke(null, new object[] { empresa.Id });
                // The id goes in as long to match the parameter Grava expects; an exception thrown
                // inside arrives wrapped in TargetInvocationException.
                typeof(Repositorio).GetMethod("Grava").MakeGenericMethod(tipo).Invoke(null, new object[] { empresa.Id, (long) aviso.Id, aviso });
            }
        }
    }
}
