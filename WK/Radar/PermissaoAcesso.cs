namespace WK.Radar
{
    using System;

    /// <summary>One permission: a function of a module.</summary>
    public class PermissaoAcesso
    {
        public PermissaoAcesso(Modulo modulo, Enum tipo)
        {
            Modulo = modulo;
            Tipo = tipo;
        }

        public Modulo Modulo { get; }

        public Enum Tipo { get; }
    }
}
