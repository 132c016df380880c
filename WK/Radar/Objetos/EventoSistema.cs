namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>
    /// A payroll item (rubrica) as the system's table knows it: its code, description and type. The
    /// company's items (Evento) add their rule, filters and month-by-month history.
    /// </summary>
    public class EventoSistema
    {
        public ushort Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoEvento Tipo { get; set; }

        /// <summary>The eSocial codes (S-1010 rubrica keys) under which the item is reported for the payroll kind.</summary>
        public static string[] GetCodigoeSocial(ushort idEvento, TipoFolha tipoFolha)
        {
            var codigos = new List<string> { "S-1010" };
            if (tipoFolha == TipoFolha.Mensal)
                codigos.Add("S-1200");
            return codigos.ToArray();
        }
    }
}
