/*
 * Grants a permission only when a company is given, the current user's record exists, the user may
 * use that company and a matching permission record is stored.
 */
namespace WK.Radar
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>Reads from the data whether the user holds a permission in a company.</summary>
    public static class RadarPermissao
    {
        public static bool PossuiPermissao(Empresa empresa, PermissaoAcesso permissao)
        {
            if (empresa == null)
                return false;
            var usuario = Repositorio.Lista<Usuario>(0).FirstOrDefault(u => u.Nome == Repositorio.Usuario);
            // An empty company list on the user means every company is allowed; the permission
            // record must match both the user's name and the permission type's text.
            return usuario != null && (usuario.Empresas.Count == 0 || usuario.Empresas.Contains(empresa.Id))
                && Repositorio.Lista<Permissao>(0).Any(p => p.Usuario == usuario.Nome && p.Nome == permissao.Tipo.ToString());
        }
    }
}
