namespace WK.Radar.eSocial
{
    using System;
    using System.Collections.Generic;
    using WK;

    /// <summary>A batch of one branch's events of one group, sent to eSocial and then queried for its result.</summary>
    public class LoteEnvioeSocial
    {
        public int Id { get; set; }

        public int IdFilial { get; set; }

        public TipoIdentificacaoAmbiente Ambiente { get; set; }

        public TipoGrupoRegistroeSocial Grupo { get; set; }

        public string Descricao { get; set; }

        public OrigemRegistroeSocial Origem { get; set; }

        public int IdResponsavel { get; set; }

        public DateTime DataGeracao { get; set; }

        public DateTime DataEnvio { get; set; }

        /// <summary>The earliest deadline of its events.</summary>
        public DateTime DataPrazo { get; set; }

        public StatusLoteEnvio StatusEnvio { get; set; }

        public StatusLoteConsulta StatusConsulta { get; set; }

        /// <summary>The protocol eSocial gave the batch on receiving it.</summary>
        public string Protocolo { get; set; }

        /// <summary>A batch removing the employer from restricted production.</summary>
        public bool RemocaoEmpregador { get; set; }

        public List<EventoeSocial> Eventos { get; set; } = new List<EventoeSocial>();

        public string StatusEnvioFormatado => StatusEnvio.GetDescricao();

        public string StatusConsultaFormatado => StatusConsulta.GetDescricao();

        public bool LoteRemocaoEmpregador() => RemocaoEmpregador;

        public bool RecebidoPeloeSocial() => !string.IsNullOrEmpty(Protocolo);
    }
}
