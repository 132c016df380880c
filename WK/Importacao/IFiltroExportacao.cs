namespace WK.Importacao
{
    /// <summary>Which of the records listed an export writes (RadarExportacaoForm.Filtro).</summary>
    public interface IFiltroExportacao
    {
        bool Exporta(object registro);
    }
}
