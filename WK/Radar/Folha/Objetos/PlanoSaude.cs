namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A health plan (medical or dental).</summary>
    public class PlanoSaude : PrestadorComBeneficio
    {
        public TipoPlanoSaude TipoPlanoSaude { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.PlanoSaude;
    }
}
