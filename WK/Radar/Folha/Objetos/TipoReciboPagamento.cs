namespace WK.Radar.Folha.Objetos
{
    /// <summary>The receipt a payslip dialog prints.</summary>
    public enum TipoReciboPagamento
    {
        FolhaPagamento, Rescisao,
    }
}
