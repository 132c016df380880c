namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// The exams of a certificate, one row each: the exam (of the certificate's type), whether it is
    /// mandatory, its date, validity and procedure. New rows take the certificate's date.
    /// </summary>
    public class ExamesUserControl : UserControl
    {
        protected readonly DataGridView ExamesGrid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true, RowHeadersWidth = 24,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        private readonly DataGridViewComboBoxColumn exameColumn = new DataGridViewComboBoxColumn { HeaderText = "Exame", ValueMember = "Id", DisplayMember = "Descricao", FillWeight = 200 };
        private readonly DataGridViewCheckBoxColumn obrigatorioColumn = new DataGridViewCheckBoxColumn { HeaderText = "Obrigatório", ReadOnly = true, FillWeight = 60 };
        private readonly DataGridViewTextBoxColumn dataColumn = new DataGridViewTextBoxColumn { HeaderText = "Data", ValueType = typeof(DateTime), DefaultCellStyle = { Format = "dd/MM/yyyy" } };
        private readonly DataGridViewTextBoxColumn validadeColumn = new DataGridViewTextBoxColumn { HeaderText = "Validade", ValueType = typeof(DateTime), DefaultCellStyle = { Format = "dd/MM/yyyy" } };
        private readonly DataGridViewTextBoxColumn procedimentoColumn = new DataGridViewTextBoxColumn { HeaderText = "Procedimento", ValueType = typeof(uint) };

        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public ExamesUserControl()
        {
            ExamesGrid.Columns.AddRange(exameColumn, obrigatorioColumn, dataColumn, validadeColumn, procedimentoColumn);
            ExamesGrid.DefaultValuesNeeded += (s, e) => e.Row.Cells[dataColumn.Index].Value = DataAtestado == DateTime.MinValue ? (object) null : DataAtestado;
            ExamesGrid.CellValueChanged += OnCellValueChanged;
            ExamesGrid.DataError += (s, e) => e.ThrowException = false;
            // Mono reads a date typed over a date in the machine's culture: the cell is edited as its text, read day first.
            ExamesGrid.CellBeginEdit += (s, e) =>
            {
                var celula = ExamesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (celula.Value is DateTime data)
                    celula.Value = data.ToString("dd/MM/yyyy", Cultura);
            };
            // Mono shows an exam by its Id: it shows its description, as on .NET.
            ExamesGrid.CellFormatting += (s, e) =>
            {
                if (e.ColumnIndex == exameColumn.Index && e.Value is int id)
                    e.Value = ((List<Exame>) exameColumn.DataSource)?.FirstOrDefault(x => x.Id == id)?.Descricao;
            };
            Controls.Add(ExamesGrid);
        }

        /// <summary>The certificate's date, which new exams take.</summary>
        public DateTime DataAtestado { get; set; }

        private List<Exame> Exames => RadarInstance.TemEmpresaAberta ? new ExameBiz(RadarInstance.EmpresaAtual).Busca().Cast<Exame>().ToList() : new List<Exame>();

        private TipoAtestadoExame tipo;

        /// <summary>Offers the exams of this type (with those already listed).</summary>
        public void SetTipoExame(TipoAtestadoExame tipo)
        {
            this.tipo = tipo;
            Oferece(GetExames());
        }

        private void Oferece(List<ExameEmpregado> listados)
        {
            exameColumn.DataSource = Exames.Where(x => x.TipoAtestado == tipo || listados.Any(e => e.Id == x.Id)).ToList();
            // Mono gives a column's data source only to the rows made after it (the new row exists already).
            foreach (DataGridViewRow linha in ExamesGrid.Rows)
                ((DataGridViewComboBoxCell) linha.Cells[exameColumn.Index]).DataSource = exameColumn.DataSource;
        }

        public void SetExames(Funcionario funcionario, List<ExameEmpregado> exames) => SetExames(exames);

        public void SetExames(List<ExameEmpregado> exames)
        {
            exames = exames ?? new List<ExameEmpregado>();
            Oferece(exames);
            ExamesGrid.Rows.Clear();
            foreach (var exame in exames)
            {
                int i = ExamesGrid.Rows.Add(exame.Id, exame.Obrigatorio, Valor(exame.Data), Valor(exame.Validade), exame.IdProcedimento == 0 ? (object) null : exame.IdProcedimento);
                MostraLinha(ExamesGrid.Rows[i], exame);
            }
        }

        private static object Valor(DateTime data) => data == DateTime.MinValue ? (object) null : data;

        /// <summary>The row's exam; Mono keeps one picked by hand as its text (.NET as its Id), none: 0.</summary>
        private int IdExame(DataGridViewRow linha)
        {
            var valor = linha.Cells[exameColumn.Index].Value;
            return valor is string descricao ? ((List<Exame>) exameColumn.DataSource).FirstOrDefault(x => x.Descricao == descricao)?.Id ?? 0 : Convert.ToInt32(valor ?? 0);
        }

        /// <summary>A date cell's date; Mono keeps one typed as its text (.NET as a DateTime), none: null.</summary>
        private static DateTime? Data(DataGridViewCell celula) =>
            celula.Value is string texto ? (DateTime.TryParse(texto, Cultura, DateTimeStyles.None, out var data) ? data : (DateTime?) null) : celula.Value as DateTime?;

        /// <summary>A row's other cells (those of a derived control).</summary>
        protected virtual void MostraLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
        }

        protected virtual void RecuperaLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
        }

        public List<ExameEmpregado> GetExames()
        {
            var exames = new List<ExameEmpregado>();
            foreach (DataGridViewRow linha in ExamesGrid.Rows)
            {
                if (linha.IsNewRow || IdExame(linha) == 0)
                    continue;
                var exame = new ExameEmpregado
                {
                    Id = IdExame(linha),
                    Obrigatorio = linha.Cells[obrigatorioColumn.Index].Value as bool? ?? false,
                    Data = Data(linha.Cells[dataColumn.Index]) ?? DateTime.MinValue,
                    Validade = Data(linha.Cells[validadeColumn.Index]) ?? DateTime.MinValue,
                    IdProcedimento = Conversao.ParaUint(linha.Cells[procedimentoColumn.Index].Value),
                };
                RecuperaLinha(linha, exame);
                exames.Add(exame);
            }
            return exames;
        }

        /// <summary>Opens this exam's procedure for editing.</summary>
        public void EditaExame(ExameEmpregado exame)
        {
            foreach (DataGridViewRow linha in ExamesGrid.Rows)
                if (!linha.IsNewRow && IdExame(linha) == exame.Id)
                {
                    ExamesGrid.CurrentCell = linha.Cells[procedimentoColumn.Index];
                    ExamesGrid.BeginEdit(true);
                    return;
                }
        }

        public void HabilitaCamposEdicao(bool habilitar)
        {
            ExamesGrid.ReadOnly = !habilitar;
            obrigatorioColumn.ReadOnly = true;
            ExamesGrid.AllowUserToAddRows = ExamesGrid.AllowUserToDeleteRows = habilitar;
        }

        /// <summary>A chosen exam's validity is its date plus the exam's months.</summary>
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex != exameColumn.Index && e.ColumnIndex != dataColumn.Index))
                return;
            var linha = ExamesGrid.Rows[e.RowIndex];
            var exame = Exames.FirstOrDefault(x => x.Id == IdExame(linha));
            var data = Data(linha.Cells[dataColumn.Index]);
            if (exame != null && data.HasValue && exame.Validade > 0)
                linha.Cells[validadeColumn.Index].Value = data.Value.AddMonths(exame.Validade);
        }
    }
}
