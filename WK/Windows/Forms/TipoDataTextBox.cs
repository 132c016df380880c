namespace WK.Windows.Forms
{
    public enum TipoDataTextBox
    {
        Data,
        Competencia,
        MesAno,
        Dia,
        MensalAnual,
    }
}
