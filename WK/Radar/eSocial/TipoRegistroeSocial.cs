/*
 * The eSocial event types, each with its display text in a Description attribute. Their numbers
 * come from declaration order, not from the event codes. That order is what ChaveEventoeSocial
 * uses when it compares keys.
 */
namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>The eSocial event types.</summary>
    public enum TipoRegistroeSocial
    {
        /// <summary>
        /// Value 0 and no description; RegistroeSocialFiltro returns it when no type was chosen.
        /// </summary>
        None,
        [Description("S-2210 - Comunicação de Acidente de Trabalho")]
        S2210,
        [Description("S-2220 - Monitoramento da Saúde do Trabalhador")]
        S2220,
        [Description("S-2230 - Afastamento Temporário")]
        S2230,
        [Description("S-2240 - Condições Ambientais do Trabalho - Agentes Nocivos")]
        S2240,
        /// <summary>
        /// Declared before S1000, so S3000 has the lower value and sorts first in comparisons.
        /// </summary>
        [Description("S-3000 - Exclusão de Eventos")]
        S3000,
        /// <summary>
        /// Inserting a member anywhere shifts the values of all the members after it.
        /// </summary>
        [Description("S-1000 - Informações do Empregador")]
        S1000,
        [Description("S-1010 - Tabela de Rubricas")]
        S1010,
        [Description("S-1200 - Remuneração do Trabalhador")]
        S1200,
        [Description("S-2200 - Admissão de Trabalhador")]
        S2200,
        [Description("S-1060 - Tabela de Ambientes de Trabalho")]
        S1060,
        [Description("S-2190 - Registro Preliminar de Trabalhador")]
        S2190,
        [Description("S-2260 - Convocação para Trabalho Intermitente")]
        S2260,
        [Description("S-1050 - Tabela de Horários/Turnos de Trabalho")]
        S1050,
        [Description("S-2299 - Desligamento")]
        S2299,
        [Description("S-2399 - Trabalhador Sem Vínculo de Emprego/Estatutário - Término")]
        S2399,
    }
}
