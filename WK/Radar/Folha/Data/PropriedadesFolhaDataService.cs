/*
 * Reads a company's payroll properties, falling back to defaults when none are stored, and tells
 * whether a company given by name or code has automatic batch sending on.
 */
namespace WK.Radar.Folha.Data
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class PropriedadesFolhaDataService : RadarDataService
    {
        public static PropriedadesFolhaDataService Instance { get; } = new PropriedadesFolhaDataService();

        public PropriedadesFolha Le(AbreEmpresaResult empresa) => Repositorio.Lista<PropriedadesFolha>(empresa.Id).FirstOrDefault() ?? new PropriedadesFolha();

        /// <summary>Whether the company of that name (or code) sends its eSocial batches on schedule.</summary>
        public bool DeveExecutarLoteProgramado(string empresa)
        {
            // The first company whose name, or code as text, equals the argument is used; no match
            // gives false.
            var dados = RadarInstance.GetEmpresas().FirstOrDefault(e => e.Nome == empresa || e.Codigo.ToString() == empresa);
            return dados != null && Repositorio.Lista<PropriedadesFolha>(dados.Id).Any(p => p.EnvioAutomaticoLote);
        }
    }
}
