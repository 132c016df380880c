namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Chooses employees by their codes, separated by commas; its label shows the name of one
    /// employee chosen, or how many.
    /// </summary>
    public class FuncionarioSelecaoTextBox : FuncionarioTextBoxSelecaoMultipla
    {
        public Label DescricaoLabel { get; set; }

        public Control FilialTextBox { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool ValidarDemitidos { get; set; }

        /// <summary>The ids of the employees chosen.</summary>
        public uint[] Selecionados
        {
            get { return ObjetosSelecionados.Select(f => f.Id).ToArray(); }
            set
            {
                var funcionarios = RadarInstance.TemEmpresaAberta ? new FuncionarioBiz(RadarInstance.EmpresaAtual).BuscaSimplificado(new FuncionarioFiltro()).ToList() : new List<FuncionarioSimplificado>();
                Text = string.Join(", ", value.Select(id => funcionarios.FirstOrDefault(f => f.Id == id)).Where(f => f != null).Select(f => f.Codigo));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel == null)
                return;
            var funcionarios = ObjetosSelecionados;
            DescricaoLabel.Text = funcionarios.Length == 1 ? funcionarios[0].Nome
                : funcionarios.Length == 0 ? string.Empty : funcionarios.Length + " " + Funcionario.DescricaoTelaPlural;
        }
    }
}
