namespace WK.Windows.Forms
{
    /// <summary>A payroll month typed as "MM/yyyy"; an empty box is Competencia.MinValue.</summary>
    public class CompetenciaTextBox : WKTextBox
    {
        /// <summary>No month (00/0000) shows blank.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value == Competencia.MinValue.ToString() ? string.Empty : value; }
        }

        public Competencia Competencia
        {
            get { return Competencia.Parse(Text); }
            set { Text = value == Competencia.MinValue ? string.Empty : value.ToString(); }
        }
    }
}
