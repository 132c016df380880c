namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The INSS tables (the government's, stored under company 0).</summary>
    public class INSSBiz : RadarBiz
    {
        public INSSBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The table in force in the month; null when none is.</summary>
        public INSS BuscaTabelaVigente(MesAno competencia, DateTime finalFolha) =>
            Repositorio.Lista<INSS>(0).Where(t => t.Inicio <= competencia).OrderByDescending(t => t.Inicio).FirstOrDefault();
    }
}
