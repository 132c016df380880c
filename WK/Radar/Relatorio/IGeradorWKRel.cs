namespace WK.Radar.Relatorio
{
    /// <summary>A document that builds a report of the company and returns the path of its file.</summary>
    public interface IGeradorWKRel
    {
        string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio);
    }
}
