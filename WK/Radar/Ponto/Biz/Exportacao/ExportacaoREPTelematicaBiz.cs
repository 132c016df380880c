/*
 * Writes one fixed-width line per employee for Telemática clocks, so every field keeps its column.
 */
namespace WK.Radar.Ponto.Biz.Exportacao
{
    using WK.Radar.Objetos;

    /// <summary>Telemática: fixed width, PIS (12), name (52), code (20, zero-padded).</summary>
    public class ExportacaoREPTelematicaBiz : ExportacaoREPBiz
    {
        protected override string FormataLinha(Funcionario funcionario, string pis)
        {
            // A null name becomes empty, so the padding below still gives 52 characters.
            string nome = funcionario.Nome ?? string.Empty;
            // A name longer than 52 characters is cut and a shorter one is padded with spaces;
            // code 123 becomes seventeen zeros followed by 123.
            return pis + (nome.Length > 52 ? nome.Substring(0, 52) : nome.PadRight(52)) + funcionario.Codigo.ToString().PadLeft(20, '0');
        }
    }
}
