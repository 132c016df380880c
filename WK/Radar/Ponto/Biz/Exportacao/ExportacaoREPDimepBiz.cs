/*
 * Writes one employee per line for Dimep clocks, joining the PIS and the other fields with
 * semicolons.
 */
namespace WK.Radar.Ponto.Biz.Exportacao
{
    using WK.Radar.Objetos;

    /// <summary>Dimep: "PIS;name;code".</summary>
    public class ExportacaoREPDimepBiz : ExportacaoREPBiz
    {
        protected override string FormataLinha(Funcionario funcionario, string pis) => pis + ";" + funcionario.Nome + ";" + funcionario.Codigo;
    }
}
