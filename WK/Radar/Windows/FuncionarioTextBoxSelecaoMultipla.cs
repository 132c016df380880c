namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A box for several employees' ids, separated by commas.</summary>
    public class FuncionarioTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<FuncionarioSimplificado>
    {
        public Label DescricaoLabel { get; set; }

        public TextBox FilialTextBox { get; set; }

        public object Filtro { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool TemBotaoF4 { get; set; }

        public bool ZeroComoTodos { get; set; }

        public List<T> GetIdsSelecionados<T>()
        {
            return Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => (T) Convert.ChangeType(id.Trim(), typeof(T))).ToList();
        }

        public void SetIdsSelecionados(IEnumerable ids)
        {
            Text = string.Join(", ", ids.Cast<object>());
        }

        /// <summary>The open company's employees of the ids typed, in the order typed.</summary>
        public override FuncionarioSimplificado[] ObjetosSelecionados
        {
            get
            {
                if (!RadarInstance.TemEmpresaAberta)
                    return new FuncionarioSimplificado[0];
                var funcionarios = new FuncionarioBiz(RadarInstance.EmpresaAtual).BuscaSimplificado(new FuncionarioFiltro()).ToList();
                return Text.Split(',').Select(id => funcionarios.FirstOrDefault(f => f.Id.ToString() == id.Trim())).Where(f => f != null).Distinct().ToArray();
            }
        }
    }
}
