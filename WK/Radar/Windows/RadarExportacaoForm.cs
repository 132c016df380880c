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

        /// <summary>The part's export type: a RadarExportacao writes the file; for any other (or none) the records are those the form lists.</summary>
        public System.Type ExportacaoType { get; set; }

        /// <summary>Which records the export writes, as the export takes it.</summary>
        public object Filtro { get; set; }

        protected override FileDialog CriaDialogo() => new SaveFileDialog();

        protected override string Executa()
        {
            if (ExportacaoType != null && typeof(Importacao.RadarExportacao).IsAssignableFrom(ExportacaoType))
            {
                var exportacao = (Importacao.RadarExportacao) System.Activator.CreateInstance(ExportacaoType);
                exportacao.Controle = Controle;
                exportacao.Filtro = Filtro;
                return string.Format("{0} registro(s) exportado(s).", exportacao.Exporta(Arquivo));
            }
            var registros = ((Controle as DataForm)?.Editor?.DataSource as IEnumerable)?.Cast<object>().Where(r => !(Filtro is IFiltro filtro) || filtro.EhValido(r)).ToList();
            if (registros != null && Filtro is WK.Importacao.IFiltroExportacao filtroExportacao)
                registros = registros.Where(filtroExportacao.Exporta).ToList();
            if (registros == null)
                throw new WKConsistenciaException("Não há registros para exportar.");
            File.WriteAllText(Arquivo, JsonConvert.SerializeObject(registros, Formatting.Indented));
            return string.Format("{0} registro(s) exportado(s).", registros.Count);
        }
    }
}
