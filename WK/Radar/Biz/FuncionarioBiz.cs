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

        /// <summary>The employees the filter names (all where it names none), in short form.</summary>
        public IEnumerable<FuncionarioSimplificado> BuscaSimplificado(FuncionarioFiltro filtro)
        {
            return Lista<Funcionario>().Where(f => filtro.Ids.Length == 0 || filtro.Ids.Contains((uint) f.Id))
                .Select(f => new FuncionarioSimplificado { Id = (uint) f.Id, Codigo = f.Codigo, Nome = f.Nome }).ToList();
        }

        /// <summary>The employee of the id in short form, or null.</summary>
        public FuncionarioSimplificado LeSimplificado(uint id) => BuscaSimplificado(new FuncionarioFiltro(id)).FirstOrDefault();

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
    }
}
