namespace WK.Windows.Forms
{
    /// <summary>A payroll month typed as MM/AAAA.</summary>
    public class CompetenciaTextBox : WKTextBox
    {
        public MesAno Competencia
        {
            get { return MesAno.Parse(Text); }
            set { Text = value == MesAno.MinValue ? "00/0000" : value.ToString(); }
        }
    }
}
