/*
 * Writes one employee per line for Henry Prisma Super Fácil clocks, joining the fields with tabs
 * and putting the PIS last.
 */
namespace WK.Radar.Ponto.Biz.Exportacao
{
    using WK.Radar.Objetos;

    /// <summary>Henry Prisma Super Fácil: "code[tab]name[tab]PIS".</summary>
    public class ExportacaoREPHenryPrismaSuperFacilBiz : ExportacaoREPBiz
    {
        protected override string FormataLinha(Funcionario funcionario, string pis) => funcionario.Codigo + "\t" + funcionario.Nome + "\t" + pis;
    }
}
