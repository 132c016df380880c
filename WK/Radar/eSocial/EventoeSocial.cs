namespace WK.Radar.eSocial
{
    using System;

    /// <summary>One eSocial event of a record, as sent or imported.</summary>
    public class EventoeSocial
    {
        private ArquivoeSocial arquivo;

        public int Id { get; set; }

        public int IdRegistro { get; set; }

        public int IdFilial { get; set; }

        public string IDEvento { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public string VersaoLeiaute { get; set; }

        public DateTime DataGeracao { get; set; }

        public MesAno Periodo { get; set; }

        public TipoOperacaoEvento OperacaoeSocial { get; set; }

        public string NroReciboRetificacao { get; set; }

        public byte[] XmlImportacao { get; set; }

        /// <summary>The history entry of the record that the event reports.</summary>
        public int IdHistorico { get; set; }

        public StatusEventoeSocial Status { get; set; }

        /// <summary>The last day the event may be sent.</summary>
        public DateTime DataPrazo { get; set; }

        /// <summary>The receipt eSocial gave the processed event.</summary>
        public string NroRecibo { get; set; }

        /// <summary>Whether the event still stands (not replaced by a later one).</summary>
        public bool Ativo { get; set; } = true;

        /// <summary>Whether eSocial processed the event.</summary>
        public bool Efetivo => Status == StatusEventoeSocial.Processado;

        public Type GetTypeArquivo() => typeof(ArquivoeSocial);

        public ArquivoeSocial GetArquivo() => arquivo;

        public void SetArquivo(object arquivo) => this.arquivo = (ArquivoeSocial) arquivo;
    }
}
