/*
 * Reads and stores the current repository user's eSocial settings for each panel kind. The FGTS
 * panel's settings are kept as a separate UsuarioGRFGTS record with ids of its own.
 */
namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.eSocial;
    using WK.Radar.Objetos;

    /// <summary>The signed-in user's eSocial settings per panel.</summary>
    public class UsuarioeSocialBiz : RadarBiz
    {
        public UsuarioeSocialBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The user's settings for the panel; the defaults where none are stored.</summary>
        public UsuarioeSocial GetUsuarioeSocial(Empresa empresa, TipoUsuarioeSocial tipo)
        {
            // This replaces the company the instance works on, so later calls use it as well.
            Empresa = empresa;
            // GRFGTS settings are found by user alone, while other kinds are found by user and
            // kind. An unsaved default already carries the user, and the kind where it applies.
            if (tipo == TipoUsuarioeSocial.PainelGRFGTS)
                return Lista<UsuarioGRFGTS>().FirstOrDefault(u => u.Usuario == Repositorio.Usuario) ?? new UsuarioGRFGTS { Usuario = Repositorio.Usuario };
            return Lista<UsuarioeSocial>().FirstOrDefault(u => u.Usuario == Repositorio.Usuario && u.Tipo == tipo) ?? new UsuarioeSocial { Usuario = Repositorio.Usuario, Tipo = tipo };
        }

        public void Grava(UsuarioeSocial usuario)
        {
            // The record is always assigned to the current user, whatever user it had before.
            usuario.Usuario = Repositorio.Usuario;
            // GRFGTS records take their ids and storage under their own type, so they return
            // before the general path.
            if (usuario is UsuarioGRFGTS grfgts)
            {
                if (grfgts.Id == 0)
                    grfgts.Id = NovoId<UsuarioGRFGTS>();
                Grava(grfgts.Id, grfgts);
                return;
            }
            if (usuario.Id == 0)
                usuario.Id = NovoId<UsuarioeSocial>();
            Grava(usuario.Id, usuario);
        }
    }
}
