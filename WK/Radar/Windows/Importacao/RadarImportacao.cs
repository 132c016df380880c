namespace WK.Radar.Windows.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using WK.Radar.Objetos;

    /// <summary>Base of the import classes: reads the records of a file that RadarExportacaoForm wrote and stores them.</summary>
    public abstract class RadarImportacao
    {
        private static readonly JsonSerializer serializador = JsonSerializer.Create(new JsonSerializerSettings { Culture = new CultureInfo("pt-BR") });

        public Control Controle { get; set; }

        /// <summary>The registered layout the file is written in; none for the predefined one (the export's format).</summary>
        public LeiauteImportacao Leiaute { get; set; }

        /// <summary>The records that were rejected, each with its number in the file.</summary>
        public OcorrenciaCollection Ocorrencias { get; } = new OcorrenciaCollection();

        /// <summary>Imports the file into the open company; returns how many records were stored.</summary>
        public abstract int Importa(string arquivo);

        protected static List<T> LeRegistros<T>(string arquivo)
        {
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(arquivo)) ?? new List<T>();
        }

        /// <summary>
        /// Stores each record of the file (in the layout, or in the predefined format) through grava;
        /// a record that can't be read or that a rule refuses goes to Ocorrencias. Returns how many were stored.
        /// </summary>
        protected int Importa<T>(string arquivo, Action<T> grava)
        {
            var registros = Leiaute == null
                ? LeRegistros<JToken>(arquivo).Select(r => (Func<JToken>) (() => r))
                : File.ReadAllLines(arquivo).Where(l => l.Trim().Length > 0).Select(l => (Func<JToken>) (() => Leiaute.Registro(l)));
            int importados = 0, numero = 0;
            foreach (var registro in registros.ToList())
            {
                numero++;
                try
                {
                    grava(registro().ToObject<T>(serializador));
                    importados++;
                }
                catch (Exception ex) when (ex is WKConsistenciaException || ex is JsonException || ex is FormatException)
                {
                    Ocorrencias.Add(new OcorrenciaException(ex.Message, string.Format(" (registro {0})", numero)));
                }
            }
            return importados;
        }
    }
}
