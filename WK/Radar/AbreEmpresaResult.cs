namespace WK.Radar
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>
    /// An open company: the company's data, the name (its code) it was opened by, and the module it
    /// was opened for, until its session ends. RadarInstance.EmpresaAtual is one.
    /// </summary>
    public class AbreEmpresaResult : Empresa
    {
        public AbreEmpresaResult(Empresa dados, Modulo modulo)
        {
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(dados), this);
            Empresa = dados.Codigo.ToString();
            Modulo = modulo;
            SessaoAberta = true;
        }

        /// <summary>
        /// Opens the company whose code is given, for the modules given (UInt16.MaxValue: all); the
        /// two flags are kept for the callers and change nothing here.
        /// </summary>
        public AbreEmpresaResult(string empresa, int modulos, bool somenteLeitura, bool exclusivo)
            : this(RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString().Equals(empresa?.Trim(), StringComparison.InvariantCultureIgnoreCase))
                   ?? throw new WKConsistenciaException(string.Format("Empresa \"{0}\" não encontrada.", empresa)), Modulo.Geral)
        {
        }

        /// <summary>The name (code) the company was opened by.</summary>
        [JsonIgnore]
        public string Empresa { get; }

        [JsonIgnore]
        public Modulo Modulo { get; }

        [JsonIgnore]
        public bool SessaoAberta { get; internal set; }

        /// <summary>The signed-in user's permissions in the RH module.</summary>
        [JsonIgnore]
        public UsuarioRH UsuarioRH => new UsuarioRH(WK.Dados.Repositorio.Usuario);
        private static int sessoes;

        /// <summary>Whether the month lies in the validity of the company's licence of use (none: it does not).</summary>
        public bool VerificaLimiteLUT(MesAno mesAno)
        {
            var licenca = WK.Dados.Repositorio.Le<LicencaUso>(0, Id);
            return licenca != null && licenca.Inicio.CompareTo(mesAno) <= 0 && mesAno.CompareTo(licenca.Termino) <= 0;
        }

        /// <summary>The user the company was opened by (the store's user).</summary>
        [JsonIgnore]
        public Usuario Usuario { get; } = WK.Dados.Repositorio.Lista<Usuario>(0).FirstOrDefault(u => u.Nome == WK.Dados.Repositorio.Usuario) ?? new Usuario { Nome = WK.Dados.Repositorio.Usuario };

        /// <summary>The number of this opening of a company in the program.</summary>
        [JsonIgnore]
        public int NumeroSessao { get; } = System.Threading.Interlocked.Increment(ref sessoes);

        /// <summary>The ids of the company's branches.</summary>
        [JsonIgnore]
        public ushort[] FiliaisAtivas => WK.Dados.Repositorio.Lista<Filial>(Id).Select(f => (ushort) f.Id).ToArray();

        /// <summary>Two results of opening are one company when they name the same company.</summary>
        public override bool Equals(object obj) => obj is AbreEmpresaResult outra && outra.Empresa == Empresa;

        public override int GetHashCode() => Empresa?.GetHashCode() ?? 0;

        public static bool operator ==(AbreEmpresaResult a, AbreEmpresaResult b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));

        public static bool operator !=(AbreEmpresaResult a, AbreEmpresaResult b) => !(a == b);
    }
}
