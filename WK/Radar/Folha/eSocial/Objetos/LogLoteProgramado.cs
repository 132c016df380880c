namespace WK.Radar.Folha.eSocial.Objetos
{
    using System;

    /// <summary>What a scheduled run did to one batch: the operation, its outcome and the occurrences.</summary>
    public class LogLoteProgramado
    {
        public int Id { get; set; }

        public DateTime DataExecucao { get; set; }

        public int IdLote { get; set; }

        public DateTime DataGeracaoLote { get; set; }

        public int IdFilialLote { get; set; }

        public TipoOperacaoLoteProgramado TipoOperacao { get; set; }

        public string StatusOperacao { get; set; }

        public string Ocorrencias { get; set; }
    }
}
