namespace WK.Radar.Objetos.Avisos
{
    /// <summary>A notice setting of a module: what it watches, how many days ahead, and who is mailed (";" between addresses).</summary>
    public class ComunicacaoVencimento
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public Modulo Modulo { get; set; }

        public TipoVencimento TipoVencimento { get; set; }

        public ushort Dias { get; set; }

        /// <summary>Which exams, contracts, documents or deadlines of its kinds the setting watches.</summary>
        public TipoOpcaoVencimento TipoOpcaoVencimentos { get; set; }

        public string Destinatarios { get; set; }
    }
}
