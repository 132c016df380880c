namespace WK.Radar.eSocial
{
    using System;
    using System.ComponentModel;

    /// <summary>The orders of the workers in an issue of slips; several may be checked.</summary>
    [Flags]
    public enum TipoOrdenacaoFGTS
    {
        [Description("(Nenhum)")] Nenhum = 0,
        [Description("Matrícula")] Matricula = 1,
        [Description("Nome")] Nome = 2,
    }
}
