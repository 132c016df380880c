namespace WK.Radar.Folha.Objetos
{
    /// <summary>A health plan (medical or dental).</summary>
    public class PlanoSaude : PrestadorComBeneficio
    {
        public TipoPlanoSaude TipoPlanoSaude { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.PlanoSaude;
    }
}
