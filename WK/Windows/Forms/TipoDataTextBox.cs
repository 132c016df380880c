namespace WK.Windows.Forms
{
    public enum TipoDataTextBox
    {
        Data,
        Competencia,
        MesAno,
        Dia,
        MensalAnual,
        /// <summary>Data (day, month and year), as some forms spell it.</summary>
        DataDiaMesAno = Data,
    }
}
