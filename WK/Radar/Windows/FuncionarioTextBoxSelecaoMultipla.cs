namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several employees are chosen by their codes, separated by commas; their ids are what it returns.</summary>
    public class FuncionarioTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<FuncionarioSimplificado>
    {
        public TextBox FilialTextBox { get; set; }

        /// <summary>The date the employees are listed at.</summary>
        public System.DateTime DataBase { get; set; }

        /// <summary>The company whose employees are listed (null: the open one).</summary>
        public WK.Radar.Objetos.Empresa Empresa { get; set; }

        public object Filtro { get; set; }

        /// <summary>The open company's employees (none while no company is open).</summary>
        protected override IEnumerable<FuncionarioSimplificado> BuscaItens()
        {
            if (!RadarInstance.TemEmpresaAberta)
                return new FuncionarioSimplificado[0];
            return new FuncionarioBiz(RadarInstance.EmpresaAtual).BuscaSimplificado(Filtro as FuncionarioFiltro ?? new FuncionarioFiltro());
        }

        protected override int Codigo(FuncionarioSimplificado item) => item.Codigo;

        protected override int IdItem(FuncionarioSimplificado item) => (int) item.Id;

        protected override string Descricao(FuncionarioSimplificado item) => item.Nome;
    }
}
