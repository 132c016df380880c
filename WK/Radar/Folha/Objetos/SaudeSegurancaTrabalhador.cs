namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>A clinic or a qualified professional of worker health and safety: the professional's council, or the clinic's technical responsible.</summary>
    public class SaudeSegurancaTrabalhador : Terceiro
    {
        public TipoSegurancaTrabalhador TipoSeguranca { get; set; }

        public ushort IdConselho { get; set; }

        public string RegistroConselho { get; set; }

        public string UFConselho { get; set; }

        public DateTime DataExpedicaoConselho { get; set; }

        public DateTime DataValidadeConselho { get; set; }

        public ushort IdResponsavelTecnico { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.SaudeSegurancaTrabalhador;
    }
}
