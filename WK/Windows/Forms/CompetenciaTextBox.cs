namespace WK.Windows.Forms
{
    /// <summary>A payroll month typed as MM/yyyy; MinValue while none is.</summary>
    public class CompetenciaTextBox : WKTextBox
    {
        public Competencia Competencia
        {
            get
            {
                var partes = Text.Split('/');
                int mes, ano;
                return partes.Length == 2 && int.TryParse(partes[0], out mes) && int.TryParse(partes[1], out ano) && mes > 0 && ano > 0 ? new Competencia(mes, ano) : Competencia.MinValue;
            }
            set { Text = value == Competencia.MinValue ? string.Empty : value.ToString(); }
        }
    }
}
