namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's employees.</summary>
    public class FuncionarioBiz : RadarBiz
    {
        public FuncionarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public Funcionario Le(int id) => Le<Funcionario>(id);

        public Funcionario Le(uint id) => Le<Funcionario>((int) id);

        /// <summary>The company open now's employees.</summary>
        public FuncionarioBiz() : this(RadarInstance.EmpresaAtual)
        {
        }

        /// <summary>The employees the filter names (all where there is no filter or it names none), in short form.</summary>
        public FuncionarioSimplificado[] BuscaSimplificado(FuncionarioFiltro filtro = null)
        {
            return Lista<Funcionario>().Where(f => filtro == null || filtro.Ids.Length == 0 || filtro.Ids.Contains((uint) f.Id))
                .Where(f => filtro == null || filtro.Departamentos.Count == 0 || (filtro.Departamentos.Contains(f.IdDepartamento) && (filtro.IncluirDemitidos || f.EstaAtivo(System.DateTime.Today))))
                .Select(f => new FuncionarioSimplificado(f)).ToArray();
        }

        /// <summary>The employee's stored movement, or a new one (Id 0) with no salaries.</summary>
        public FuncionarioMovimento LeMovimento(Funcionario funcionario)
        {
            return Lista<FuncionarioMovimento>().FirstOrDefault(m => m.IdFuncionario == (uint) funcionario.Id)
                ?? new FuncionarioMovimento { IdFuncionario = (uint) funcionario.Id };
        }

        /// <summary>Stores the movement (a new one gets its id) with the employee, and hands back the stored movement.</summary>
        public void GravaMovimento(ref FuncionarioMovimento movimento, Funcionario funcionario)
        {
            var registro = movimento;
            if (registro.Id == 0)
                registro.Id = (uint) NovoId<FuncionarioMovimento>();
            Grava((int) registro.Id, registro);
            Grava(ref funcionario);
            movimento = Le<FuncionarioMovimento>((int) registro.Id);
        }

        /// <summary>The employee of the id in short form, or null.</summary>
        public FuncionarioSimplificado LeSimplificado(uint id) => BuscaSimplificado(new FuncionarioFiltro(id)).FirstOrDefault();

        public Funcionario Existe(uint codigo) => Existe((int) codigo);

        public Funcionario Existe(int codigo) => Lista<Funcionario>().FirstOrDefault(f => f.Codigo == codigo);

        /// <summary>Stores the employee (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Funcionario funcionario)
        {
            if (funcionario.Codigo <= 0)
                throw new WKConsistenciaException("O código do empregado deve ser informado.");
            if (string.IsNullOrWhiteSpace(funcionario.Nome))
                throw new WKConsistenciaException("O nome do empregado deve ser informado.");
            var registro = funcionario;
            if (Lista<Funcionario>().Any(f => f.Codigo == registro.Codigo && f.Id != registro.Id))
                throw new WKConsistenciaException(string.Format("Já existe um empregado com o código {0}.", registro.Codigo));
            if (registro.Id == 0)
                registro.Id = NovoId<Funcionario>();
            Grava(registro.Id, registro);
            funcionario = Le<Funcionario>(registro.Id);
        }

        public List<Funcionario> Busca() => Lista<Funcionario>();

        /// <summary>A monthly-paid employee's hours a day: the month's 220 hours over 30 days.</summary>
        public decimal BuscaHorasDiaMensalista(uint idFuncionario, System.DateTime data, InfoApuracaoSH info) => 220m / 30m;

        /// <summary>The employees; with somenteAtivos, only those not dismissed today.</summary>
        public IEnumerable<Funcionario> Busca(bool somenteAtivos) => Lista<Funcionario>().Where(f => !somenteAtivos || f.EstaAtivo(System.DateTime.Today));

        /// <summary>Records, for each employee, that his contract's eSocial data must be sent again from the schedule entry's start.</summary>
        public void GeraPendenciasIndiretas(Funcionario[] funcionarios, HistoricoHorario historico)
        {
            foreach (var funcionario in funcionarios)
            {
                int id = NovoId<WK.Radar.eSocial.PendenciaeSocial>();
                Grava(id, new WK.Radar.eSocial.PendenciaeSocial { Id = id, Tipo = WK.Radar.eSocial.TipoRegistroeSocial.S2200, DataPrazo = historico.Inicio });
            }
        }

        /// <summary>The filter's employees.</summary>
        public Funcionario[] Busca(FuncionarioFiltro filtro, bool carregaHistoricos, bool carregaDependentes)
        {
            return Lista<Funcionario>().Where(f => filtro.Ids.Contains((uint) f.Id)).ToArray();
        }
    }
}
