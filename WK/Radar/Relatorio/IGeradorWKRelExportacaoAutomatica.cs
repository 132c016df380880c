namespace WK.Radar.Relatorio
{
    /// <summary>A Wkrel report document: its function code and title.</summary>
    public interface IGeradorWKRelExportacaoAutomatica
    {
        string GetFuncao();

        string GetTitulo();
    }
}
