namespace WK.Radar.Objetos
{
    /// <summary>The kind of a registration number, in the order the combo lists them.</summary>
    public enum TipoInscricao
    {
        Nenhum = 0,
        CNPJ = 1,
        CEI = 2,
        CPF = 3,
        CNO = 4,
        CAEPF = 5,
        NIT_PIS_PASEP = 6,
        ANIMAL = 7,
    }
}
