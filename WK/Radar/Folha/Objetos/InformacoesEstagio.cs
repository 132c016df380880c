namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>An integration agent or school of the company's interns.</summary>
    public class InformacoesEstagio : Terceiro
    {
        public TipoInformacoesEstagio TipoInformacoesEstagio { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.InformacoesEstagio;
    }
}
