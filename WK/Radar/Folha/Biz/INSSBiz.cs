namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The INSS tables (kept under company 0, the government's).</summary>
    public class INSSBiz : RadarBiz
    {
        public INSSBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The table in force in the month (the latest from that month back), or null.</summary>
        public INSS BuscaTabelaVigente(MesAno competencia, DateTime referencia)
        {
            return Repositorio.Lista<INSS>(0).Where(t => t.Vigencia.CompareTo(competencia) <= 0).OrderBy(t => t.Vigencia).LastOrDefault();
        }
    }
}
