namespace WK.Radar.Folha.Windows
{
    using System.Linq;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>The main form of the third-party register: lists and saves them through its TerceiroRegistroEditor.</summary>
    public class TerceiroMainForm : RadarMainForm
    {
        public TerceiroMainForm()
        {
            base.Editor = new TerceiroRegistroEditor();
            if (DesignModeHelper.Nao)
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        public new TerceiroRegistroEditor Editor => (TerceiroRegistroEditor) base.Editor;

        /// <summary>Lists the company's records and starts an inclusion.</summary>
        protected virtual void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Editor.AtualizaRegistros();
            foreach (var grid in Controls.OfType<WKGrid>())
                grid.Reload();
            Editor.OnInclusao();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }
    }
}
