namespace WK.Windows.Forms
{
    /// <summary>A payroll month typed as "MM/yyyy"; an empty box is Competencia.MinValue.</summary>
    public class CompetenciaTextBox : WKTextBox
    {
        public Competencia Competencia
        {
            get { return Competencia.Parse(Text); }
            set { Text = value == Competencia.MinValue ? string.Empty : value.ToString(); }
        }
    }
}
