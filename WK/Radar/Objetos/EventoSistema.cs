namespace WK.Radar.Objetos
{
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

        /// <summary>The eSocial codes under which the item's S-1010 records are kept: one, whatever the payroll kind.</summary>
        public static string[] GetCodigoeSocial(ushort idEvento, TipoFolha tipoFolha) => new[] { "RUB" + idEvento.ToString("000000") };
    }
}
