namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>The office's groups of companies; they belong to the office, not to one company.</summary>
    public class GrupoEmpresasBiz : RadarBiz
    {
        private const int Escritorio = 0;

        public GrupoEmpresasBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<GrupoEmpresas> Busca()
        {
            return Repositorio.Lista<GrupoEmpresas>(Escritorio).OrderBy(g => g.Codigo).ToList();
        }

        public ushort SugereNovoCodigo()
        {
            var grupos = Repositorio.Lista<GrupoEmpresas>(Escritorio);
            return (ushort) (grupos.Count == 0 ? 1 : grupos.Max(g => g.Codigo) + 1);
        }

        /// <summary>Stores the group (a new one gets its id; an edited one keeps it, even with a new code).</summary>
        public void Grava(ref GrupoEmpresas grupo)
        {
            var g = grupo;
            if (Repositorio.Lista<GrupoEmpresas>(Escritorio).Any(x => x.Codigo == g.Codigo && x.Id != g.Id))
                throw new WKConsistenciaException(string.Format("Já existe um grupo de empresas com o código {0}.", g.Codigo));

            if (g.Id == 0)
                g.Id = Repositorio.NovoId<GrupoEmpresas>(Escritorio);
            Repositorio.Grava(Escritorio, g.Id, g);
            grupo = Repositorio.Le<GrupoEmpresas>(Escritorio, g.Id);
        }

        public void Exclui(int id)
        {
            Repositorio.Exclui<GrupoEmpresas>(Escritorio, id);
        }
    }
}
