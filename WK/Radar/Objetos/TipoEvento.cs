namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a payroll item (rubrica).</summary>
    public enum TipoEvento
    {
        Provento,
        Desconto,
        Memorando,
        Depósito,
        DepósitoAutônomo,
        Fpas,
        FGTS,
        TipoAgenteIntegração,
        [Description("Salário")] Salario,
        Outros,
        [Description("Bases de cálculo")] BasesDeCalculo,
        [Description("Totalizador")] TotalizadorCafo,
        Informativo,
        [Description("Valor hora")] ValorHora,
        [Description("eSocial")] Esocial,
        [Description("Observação")] Observacao,
        Desconhecido,

        /// <summary>Provento (an item paid to the employee), as the groups of items spell it.</summary>
        [Description("Provento")] Credito = Provento,
        /// <summary>Desconto (an item taken from the pay), as the groups of items spell it.</summary>
        [Description("Desconto")] Debito = Desconto,
    }
}
