/*
 * Shows a grid of employee sheets whose cells are filled as they are drawn. For each cell, the
 * handler reads the employee of the row's sheet from the open company and writes the matching
 * field. The columns have no data member, so their text comes only from this handler. The
 * admission, dismissal and branch columns can be shown or hidden through the matching Exibir
 * properties.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists a calculation's sheets by their employees (code, name and, where asked, their other data).</summary>
    public class FuncionarioFolhaCalculoGrid : WKGrid
    {
        /// <summary>
        /// The columns are kept as fields so the handler can tell them apart by reference.
        /// </summary>
        private readonly WKGridColumn codigo = new WKGridColumn("Código", 60, null);
        private readonly WKGridColumn nome = new WKGridColumn("Nome", 220, null);
        private readonly WKGridColumn admissao = new WKGridColumn("Admissão", 80, null);
        private readonly WKGridColumn demissao = new WKGridColumn("Demissão", 80, null);
        private readonly WKGridColumn filial = new WKGridColumn("Filial", 60, null);

        public FuncionarioFolhaCalculoGrid()
        {
            Columns.Add(codigo);
            Columns.Add(nome);
            Columns.Add(admissao);
            Columns.Add(demissao);
            Columns.Add(filial);
            LoadCellStyle += OnLoadCellStyle;
        }

        public bool ExibirCargoFuncionario { get; set; }

        public bool ExibirDataAdmissaoFuncionario
        {
            get { return admissao.Visible; }
            set { admissao.Visible = value; }
        }

        public bool ExibirDataDemissaoFuncionario
        {
            get { return demissao.Visible; }
            set { demissao.Visible = value; }
        }

        public bool ExibirDepartamentoFuncionario { get; set; }

        public bool ExibirEscalaFuncionario { get; set; }

        public bool ExibirFilialFuncionario
        {
            get { return filial.Visible; }
            set { filial.Visible = value; }
        }

        private void OnLoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var folha = e.DataSource as FolhaFuncionario;
            // Rows that are not sheets, or drawing while no company is open, leave the cell
            // untouched.
            if (folha == null || !RadarInstance.TemEmpresaAberta)
                return;
            // The employee is read again for every cell drawn. An employee that cannot be found
            // leaves the cell as it is.
            var funcionario = new FuncionarioBiz(RadarInstance.EmpresaAtual).Le(folha.IdFuncionario);
            if (funcionario == null)
                return;
            // Dates show as day/month/year, and an employee with no dismissal date gets an empty
            // cell.
            if (e.Column == codigo)
                e.Style.Text = funcionario.Codigo.ToString();
            else if (e.Column == nome)
                e.Style.Text = funcionario.Nome;
            else if (e.Column == admissao)
                e.Style.Text = funcionario.DataAdmissao.ToString("dd/MM/yyyy");
            else if (e.Column == demissao)
                e.Style.Text = funcionario.DataDemissao?.ToString("dd/MM/yyyy") ?? string.Empty;
            else if (e.Column == filial)
                e.Style.Text = funcionario.IdFilial.ToString();
        }
    }
}
