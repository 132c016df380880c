namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box for several employees of the open company, by their ids separated by commas.</summary>
    public class FuncionarioTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<FuncionarioSimplificado>
    {
        public TextBox FilialTextBox { get; set; }

        public object Filtro { get; set; }

        public List<T> GetIdsSelecionados<T>()
        {
            return Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => (T) Convert.ChangeType(id.Trim(), typeof(T))).ToList();
        }

        public void SetIdsSelecionados(IEnumerable ids)
        {
            Text = string.Join(", ", ids.Cast<object>());
        }

        protected override IEnumerable<FuncionarioSimplificado> BuscaItens() =>
            new FuncionarioBiz(RadarInstance.EmpresaAtual).Busca().Select(f => new FuncionarioSimplificado { Id = f.Id, Codigo = f.Codigo, Nome = f.Nome });

        protected override int Codigo(FuncionarioSimplificado item) => item.Id;

        protected override string Descricao(FuncionarioSimplificado item) => item.Nome;
    }
}
