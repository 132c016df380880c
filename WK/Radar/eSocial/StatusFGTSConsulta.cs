namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>How far the query of a sent slip went.</summary>
    public enum StatusFGTSConsulta
    {
        [Description("Não consultado")] NaoConsultado,
        [Description("Guia emitindo")] GuiaEmitindo,
        [Description("Processando")] Processando,
        [Description("Processado com sucesso")] ProcessadoComSucesso,
    }
}
