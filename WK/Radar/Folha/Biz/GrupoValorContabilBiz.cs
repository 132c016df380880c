namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's groups of accounting values, by code.</summary>
    public class GrupoValorContabilBiz : RadarBiz
    {
        public GrupoValorContabilBiz(Empresa empresa) : base(empresa)
        {
        }

        public GrupoValorContabil[] Busca() => Lista<GrupoValorContabil>().OrderBy(g => g.Codigo).ToArray();

        /// <summary>The group of the code; null when there is none.</summary>
        public GrupoValorContabil Existe(ushort codigo) => Lista<GrupoValorContabil>().FirstOrDefault(g => g.Codigo == codigo);

        public ushort SugereNovoCodigo()
        {
            var lista = Lista<GrupoValorContabil>();
            return (ushort) (lista.Count == 0 ? 1 : lista.Max(g => g.Codigo) + 1);
        }

        /// <summary>Stores the group (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref GrupoValorContabil grupoValorContabil)
        {
            var grupo = grupoValorContabil;
            if (grupo.Codigo == 0)
                throw new WKConsistenciaException("Código deve ser informado.");
            if (Lista<GrupoValorContabil>().Any(g => g.Codigo == grupo.Codigo && g.Id != grupo.Id))
                throw new WKConsistenciaException(string.Format("Já existe um grupo de valores contábeis com o código {0}.", grupo.Codigo));
            if (grupo.Id == 0)
                grupo.Id = (ushort) NovoId<GrupoValorContabil>();
            Grava(grupo.Id, grupo);
            grupoValorContabil = Le<GrupoValorContabil>(grupo.Id);
        }

        public void Exclui(GrupoValorContabil grupoValorContabil) => Exclui<GrupoValorContabil>(grupoValorContabil.Id);
    }
}
