namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>A company that provides services, with its FPAS, payment code and values by date.</summary>
    public class PrestadorServico : Terceiro, IValoresTerceiro
    {
        public ushort CodigoFPAS { get; set; }

        public ushort CodigoPagamento { get; set; }

        public bool Lotacao { get; set; }

        public List<ValorTerceiro> Valores { get; set; } = new List<ValorTerceiro>();

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.PrestadorServico;
    }
}
