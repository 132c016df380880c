namespace WK.Radar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>The running program's module and the company it has open.</summary>
    public static class RadarInstance
    {
        public static Modulo Modulo { get; set; }

        /// <summary>The open company, with the name it was opened by.</summary>
        public static AbreEmpresaResult EmpresaAtual { get; private set; }

        public static bool TemEmpresaAberta => EmpresaAtual != null;

        /// <summary>Whether eSocial reporting is on: the installation's "eSocial" feature switch.</summary>
        public static bool HabilitareSocial => Repositorio.Lista<Funcionalidade>(0).Any(f => f.Nome == "eSocial" && f.Habilitada);

        /// <summary>Whether this is the maker's own installation; a customer's never is.</summary>
        public static bool EhAmbienteWK() => false;

        public static event EmpresaEventHandler AbriuEmpresa;

        public static event EmpresaEventHandler InicializouEmpresa;

        public static event EmpresaEventHandler FechouEmpresa;

        /// <summary>The companies in the database, by code.</summary>
        public static IList<Empresa> GetEmpresas()
        {
            return Repositorio.Lista<Empresa>(0).OrderBy(e => e.Codigo).ToList();
        }

        /// <summary>
        /// The companies of the company's office, each opened by its name; every company the database
        /// holds belongs to the one office, so none is left out in empresasNaoIncluidas.
        /// </summary>
        public static List<AbreEmpresaResult> GetEmpresasEscritorio(Empresa empresa, ref List<string> empresasNaoIncluidas)
        {
            return GetEmpresas().Select(e => new AbreEmpresaResult(e.Codigo.ToString(), 0, false, false)).ToList();
        }

        /// <summary>
        /// Makes the company the open one and tells every listener, first that it opened, then that it
        /// is ready. Where the program's permission check refuses the company, it stays closed.
        /// </summary>
        public static List<AbreEmpresaResult> GetEmpresasEscritorio(Empresa empresa)
        {
            var naoIncluidas = new List<string>();
            return GetEmpresasEscritorio(empresa, ref naoIncluidas);
        }

        /// <summary>The company's personalization (e.g. whether it is an office copy); a blank one where none is stored; none (null) while no company is open.</summary>
        public static RadarPersonalizacaoBaseInfo LePersonalizacaoEmpresaAtual(Empresa empresa)
        {
            if (empresa == null)
                return null;
            return Repositorio.Lista<RadarPersonalizacaoBaseInfo>(empresa.Id).FirstOrDefault() ?? new RadarPersonalizacaoBaseInfo();
        }

        public static bool AbreEmpresa(Empresa empresa, Func<bool> possuiPermissao = null)
        {
            if (TemEmpresaAberta)
                FechaEmpresa();
            EmpresaAtual = empresa as AbreEmpresaResult ?? new AbreEmpresaResult(empresa, Modulo);
            if (possuiPermissao != null && !possuiPermissao())
            {
                EmpresaAtual = null;
                return false;
            }
            AbriuEmpresa?.Invoke(null, new EmpresaEventArgs(EmpresaAtual));
            InicializaEmpresa();
            return true;
        }

        /// <summary>Tells the listeners again that the open company is ready, so they reload what they show.</summary>
        public static void InicializaEmpresa()
        {
            if (TemEmpresaAberta)
                InicializouEmpresa?.Invoke(null, new EmpresaEventArgs(EmpresaAtual));
        }


        public static void FechaEmpresa()
        {
            var empresa = EmpresaAtual;
            EmpresaAtual = null;
            if (empresa != null)
                FechouEmpresa?.Invoke(null, new EmpresaEventArgs(empresa));
        }
    }
}
