namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>
    /// The payroll items' standard table (the system's items, under company 0) and its version: a
    /// company whose version is behind has the table's changes pending.
    /// </summary>
    public class TabelaEventoBiz : RadarBiz
    {
        public TabelaEventoBiz(Empresa empresa) : base(empresa)
        {
        }

        private static int Versao(int empresa) => Repositorio.Le<TabelaEvento>(empresa, 1)?.Versao ?? 0;

        public bool TabelaPadraoEstaAtualizada() => Versao(EmpresaId) >= Versao(0);

        public List<Evento> BuscaPadrao() => Repositorio.Lista<Evento>(0).OrderBy(e => e.Codigo).ToList();

        public Evento LePadrao(ushort id) => Repositorio.Le<Evento>(0, id);

        /// <summary>The company takes the standard table's current version.</summary>
        public void MarcaAtualizada() => Grava(1, new TabelaEvento { Id = 1, Versao = Versao(0) });

        internal void NovaVersaoPadrao() => Repositorio.Grava(0, 1, new TabelaEvento { Id = 1, Versao = Versao(0) + 1 });
    }
}
