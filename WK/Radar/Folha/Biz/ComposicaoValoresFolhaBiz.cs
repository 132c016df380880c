/*
 * Saves hand-composed payroll sheets, one record per calculation and employee, tying each sheet to
 * the parameters' calculation when one is given.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>Stores the payroll sheets composed by hand, each in its calculation (one per employee).</summary>
    public class ComposicaoValoresFolhaBiz : RadarBiz
    {
        public ComposicaoValoresFolhaBiz(Empresa empresa) : base(empresa)
        {
        }

        public void Grava(ref ParametrosComposicaoValores parametros)
        {
            var calculo = parametros.Calculo;
            var gravadas = Lista<FolhaFuncionario>();
            foreach (var folha in parametros.FolhaFuncionarioCollection)
            {
                if (calculo != null)
                    folha.IdCalculo = calculo.Id;
                var existente = gravadas.FirstOrDefault(f => f.IdCalculo == folha.IdCalculo && f.IdFuncionario == folha.IdFuncionario);
                // Reuses the id of the stored sheet with the same calculation and employee, so
                // saving again overwrites it; a new pair gets a fresh id.
                folha.Id = existente?.Id ?? NovoId<FolhaFuncionario>();
                Grava(folha.Id, folha);
            }
        }
    }
}
