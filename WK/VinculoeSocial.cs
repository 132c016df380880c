namespace WK
{
    /// <summary>The record that eSocial records are tied to: its id, and the kind and id of the record above it.</summary>
    public class VinculoeSocial
    {
        public VinculoeSocial(uint id, TipoIdRegistroeSocial tipoIdSuperior, uint idSuperior)
        {
            Id = id;
            TipoIdSuperior = tipoIdSuperior;
            IdSuperior = idSuperior;
        }

        public uint Id { get; }

        public TipoIdRegistroeSocial TipoIdSuperior { get; }

        public uint IdSuperior { get; }
    }
}
