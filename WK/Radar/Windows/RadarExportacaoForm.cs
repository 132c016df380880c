namespace WK.Radar.Windows
{
    using System.Collections;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using WK.Windows.Forms;

    /// <summary>Exports the records that the form (Controle) lists to a file, for RadarImportacaoForm to read back.</summary>
    public class RadarExportacaoForm : ArquivoForm
    {
        public RadarExportacaoForm()
        {
            Text = "Exportação";
        }

        /// <summary>The part's export type; the records are those the form lists, whatever it is.</summary>
        public System.Type ExportacaoType { get; set; }

        /// <summary>Which of the records listed are exported (a WK.Importacao.IFiltroExportacao); all where null.</summary>
        public object Filtro { get; set; }

        protected override FileDialog CriaDialogo() => new SaveFileDialog();

        protected override string Executa()
        {
            var registros = ((Controle as DataForm)?.Editor?.DataSource as IEnumerable)?.Cast<object>().ToList();
            if (registros != null && Filtro is WK.Importacao.IFiltroExportacao filtro)
                registros = registros.Where(filtro.Exporta).ToList();
            if (registros == null)
                throw new WKConsistenciaException("Não há registros para exportar.");
            File.WriteAllText(Arquivo, JsonConvert.SerializeObject(registros, Formatting.Indented));
            return string.Format("{0} registro(s) exportado(s).", registros.Count);
        }
    }
}
