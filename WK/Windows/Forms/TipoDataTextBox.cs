namespace WK.Windows.Forms
{
    public enum TipoDataTextBox
    {
        Data,
        Competencia,
        MesAno,
        Dia,
        /// <summary>Data (day, month and year), as some forms spell it.</summary>
        DataDiaMesAno = Data,
    }
}
