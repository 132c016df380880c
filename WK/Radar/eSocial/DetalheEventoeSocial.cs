namespace WK.Radar.eSocial
{
    /// <summary>An event of a record, whether it still stands (Ativo: not an exclusion) and was accepted by eSocial (Efetivo).</summary>
    public class DetalheEventoeSocial
    {
        public EventoeSocial Evento { get; set; }

        public bool Ativo { get; set; }

        public bool Efetivo { get; set; }
    }
}
