namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The IRRF tables (the government's, stored under company 0).</summary>
    public class IRRFBiz : RadarBiz
    {
        public IRRFBiz(Empresa empresa) : base(empresa)
        {
        }

        public IRRF BuscaTabelaVigente(MesAno competencia) =>
            Repositorio.Lista<IRRF>(0).Where(t => t.Inicio <= competencia).OrderByDescending(t => t.Inicio).FirstOrDefault();
    }
}
