using System;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Objetos;

namespace FPASO
{
    /// <summary>
    /// The exams of a collective certificate: each exam of the chosen type with its procedure and
    /// the employees who took it (their codes, separated by commas, as the employees' box takes them).
    /// </summary>
    public partial class ExamesColetivosUserControl : WK.Radar.Folha.Windows.ExamesUserControl
    {
        private readonly WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla funcionarios = new WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla();

        public ExamesColetivosUserControl()
        {
            InitializeComponent();
        }

        protected override void MostraLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
            funcionarios.SetIdsSelecionados(exame.Funcionarios);
            linha.Cells[funcionariosColumn.Index].Value = funcionarios.Text;
        }

        protected override void RecuperaLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
            funcionarios.Text = Convert.ToString(linha.Cells[funcionariosColumn.Index].Value);
            exame.Funcionarios = funcionarios.GetIdsSelecionados<uint>();
        }
    }
}
