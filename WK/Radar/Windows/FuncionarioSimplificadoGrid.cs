namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A grid of employees in short form: code and name.</summary>
    public class FuncionarioSimplificadoGrid : WKGrid
    {
        public FuncionarioSimplificadoGrid()
        {
            Columns.Add(new WKGridColumn { Text = "Código", MappingName = "Codigo", DefaultWidth = 60 });
            Columns.Add(new WKGridColumn { Text = "Nome", MappingName = "Nome", DefaultWidth = 250 });
        }
    }
}
