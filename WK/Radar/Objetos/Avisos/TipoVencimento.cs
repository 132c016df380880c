namespace WK.Radar.Objetos.Avisos
{
    using System;

    /// <summary>The kinds of due dates a notice setting watches; one setting may watch several.</summary>
    [Flags]
    public enum TipoVencimento
    {
        Nenhum = 0,
        BancoDeHoras = 1,
        HoraExtraDiferenciada = 2,
        OcorrenciaPonto = 4,
    }
}
