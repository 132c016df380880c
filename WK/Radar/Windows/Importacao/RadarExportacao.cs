namespace WK.Radar.Windows.Importacao
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    /// <summary>An export of records to a file (JSON, as the imports read it); the subclass picks them by Filtro.</summary>
    public abstract class RadarExportacao
    {
        public Control Controle { get; set; }

        public object Filtro { get; set; }

        /// <summary>Writes the records; hands back how many.</summary>
        public abstract int Exporta(string arquivo);

        protected static int Grava<T>(string arquivo, IList<T> registros)
        {
            File.WriteAllText(arquivo, JsonConvert.SerializeObject(registros, Formatting.Indented));
            return registros.Count;
        }
    }
}
