namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using WK.Objetos;

    /// <summary>An employee of the company.</summary>
    public class Funcionario
    {
        /// <summary>How the screens name an employee.</summary>
        public const string DescricaoTela = "empregado";

        public const string DescricaoTelaPlural = "empregados";

        public const string DescricaoTelaUpper = "Empregado";

        public const string DescricaoTelaPluralUpper = "Empregados";

        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdDepartamento { get; set; }

        public ushort IdCargo { get; set; }

        public ushort IdCentroCusto { get; set; }

        public ushort IdSindicato { get; set; }

        /// <summary>The shift rotation he works (0: none).</summary>
        public ushort IdEscala { get; set; }

        /// <summary>The work schedule he follows (0: none).</summary>
        public int IdHorario { get; set; }

        public DateTime? DataDemissao { get; set; }

        public string Email { get; set; }

        public string EmailCorporativo { get; set; }

        public string Cpf { get; set; }

        public string Rg { get; set; }

        public string Pis { get; set; }

        public DateTime DataNascimento { get; set; }

        public DateTime DataAdmissao { get; set; }

        /// <summary>The employment bond (RAIS vínculo: 80 for directors with no employment contract) and the SEFIP category.</summary>
        public ushort CodigoVinculo { get; set; }

        public ushort CodigoCategoria { get; set; }

        /// <summary>The employee's eSocial category (Intermitente: an intermittent contract).</summary>
        public TipoCategoriaeSocial CategoriaeSocial { get; set; }

        /// <summary>Whether the employee's contract is intermittent on the day.</summary>
        public bool EhIntermitente(DateTime data) => CategoriaeSocial == TipoCategoriaeSocial.Intermitente;

        public Endereco Endereco { get; set; }

        public List<Dependente> Dependentes { get; set; } = new List<Dependente>();

        /// <summary>The web portal's password, its SHA-256 hash.</summary>
        public string Senha { get; set; }

        /// <summary>What the payroll keeps of the employee (contract, payroll dependents, stability periods).</summary>
        public WK.Radar.Folha.Objetos.FuncionarioFolhaInformacaoAdicional InformacaoAdicionalFolha { get; set; }

        /// <summary>What the module keeps of the employee, or null.</summary>
        public object GetInformacaoAdicional(Modulo modulo) => modulo == Modulo.FolhaPagamento || modulo == Modulo.ModuleReaSal ? InformacaoAdicionalFolha : null;

        /// <summary>The time-keeping data (cards, fingerprints), through GetHistorico.</summary>
        public WK.Radar.Ponto.Objetos.FuncionarioPontoInformacaoAdicional InformacaoAdicionalPonto { get; set; }

        /// <summary>The first day of the employee's history: the admission.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime InicioHistorico => DataAdmissao;

        public FuncionarioHistorico GetHistorico(DateTime data) => new FuncionarioHistorico(this);

        /// <summary>The branch the employee belongs to on the date (0: none).</summary>
        public int GetFilial(DateTime data) => IdFilial;

        /// <summary>The union the employee belongs to on the date (0: not employed then).</summary>
        public ushort GetSindicato(DateTime data) => DataAdmissao <= data && EstaAtivo(data) ? IdSindicato : (ushort) 0;

        /// <summary>The unions the employee belonged to at some time in the period.</summary>
        public IEnumerable<Sindicato> GetSindicatosNoPeriodo(DateTime inicio, DateTime fim)
        {
            if (IdSindicato == 0 || DataAdmissao > fim || !EstaAtivo(inicio))
                return new Sindicato[0];
            return new Sindicato[] { new SindicatoEmpregados { Id = IdSindicato } };
        }

        /// <summary>His shift rotation at the date.</summary>
        public ushort GetEscala(DateTime data) => IdEscala;

        /// <summary>An intern (eSocial category 901).</summary>
        public bool EhEstagiario() => CodigoCategoria == 901;

        /// <summary>The employee's dated entries; only the one in force since admission is kept.</summary>
        public HistoricoFuncionario[] GetHistoricos() => new[] { new HistoricoFuncionario { Inicio = DataAdmissao, IdCargo = IdCargo, IdHorario = IdHorario } };

        /// <summary>The job position on the date (0: none).</summary>
        public ushort GetCargo(DateTime data) => GetHistoricos().LastOrDefault(h => h.Inicio <= data)?.IdCargo ?? 0;

        public DateTime GetDataNascimento(DateTime data) => DataNascimento;

        public bool EstaDemitido() => DataDemissao.HasValue;

        public bool ValidatePassword(string senha) => Senha != null && Senha == Hash(senha);

        public static string Hash(string senha)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(senha ?? ""))).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>The CPF as "000.000.000-00".</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string CPFFormatado
        {
            get
            {
                var digitos = new string((Cpf ?? string.Empty).Where(char.IsDigit).ToArray()).PadLeft(11, '0');
                return string.Format("{0}.{1}.{2}-{3}", digitos.Substring(0, 3), digitos.Substring(3, 3), digitos.Substring(6, 3), digitos.Substring(9, 2));
            }
        }

        /// <summary>The code the employee's eSocial records carry.</summary>
        public static string GetCodigoeSocial(uint id) => "FUN" + id.ToString("000000");

        /// <summary>Not dismissed by the day.</summary>
        public bool EstaAtivo(DateTime data) => DataDemissao == null || DataDemissao.Value.Date >= data.Date;
    }
}
