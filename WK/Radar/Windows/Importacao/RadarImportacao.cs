namespace WK.Radar.Windows.Importacao
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    /// <summary>Base of the import classes: reads the records of a file that RadarExportacaoForm wrote and stores them.</summary>
    public abstract class RadarImportacao
    {
        public Control Controle { get; set; }

        /// <summary>Imports the file into the open company; returns how many records were stored.</summary>
        public abstract int Importa(string arquivo);

        protected static List<T> LeRegistros<T>(string arquivo)
        {
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(arquivo)) ?? new List<T>();
        }
    }
}
