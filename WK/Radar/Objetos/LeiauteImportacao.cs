namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using Newtonsoft.Json.Linq;

    /// <summary>An import layout registered for a function: a text file, one record a line, its fields in this order.</summary>
    public class LeiauteImportacao
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        /// <summary>The import function it is for, such as "EmpregadoImp".</summary>
        public string Funcao { get; set; }

        public string Separador { get; set; } = ";";

        /// <summary>The names of the record's properties, one per field of the line.</summary>
        public List<string> Campos { get; set; } = new List<string>();

        /// <summary>The line's record, its fields under their property names.</summary>
        public JObject Registro(string linha)
        {
            string[] valores = linha.Split(new[] { Separador }, System.StringSplitOptions.None);
            if (valores.Length != Campos.Count)
                throw new WKConsistenciaException(string.Format("O registro tem {0} campo(s); o leiaute \"{1}\" tem {2}.", valores.Length, Nome, Campos.Count));
            var registro = new JObject();
            for (int i = 0; i < valores.Length; i++)
                if (valores[i].Trim().Length > 0)
                    registro[Campos[i]] = valores[i].Trim();
            return registro;
        }
    }
}
