namespace FPContab
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// A per-branch posting: one row per branch of the run with its own date, number, grid and
    /// marks; posted branches are read-only, and the rows selected are the branches to undo.
    /// </summary>
    public partial class ContabilizacaoFilialUserControl : UserControl
    {
        private readonly Dictionary<ushort, GradeContabil> grades = new Dictionary<ushort, GradeContabil>();
        private Contabilizacao contabilizacao;

        public ContabilizacaoFilialUserControl()
        {
            InitializeComponent();
        }

        /// <summary>Forgets the grids of the company closed.</summary>
        public void InicializouEmpresa()
        {
            grades.Clear();
            filiaisGrid.Rows.Clear();
        }

        /// <summary>The accounting grid of that id (cached); null where none.</summary>
        public GradeContabil GetGrade(ushort id)
        {
            if (!grades.ContainsKey(id))
                grades[id] = new GradeContabilBiz(RadarInstance.EmpresaAtual).Le(id);
            return grades[id];
        }

        /// <summary>Shows the branches of the run (all the company's where it names none), each with its posting.</summary>
        public void SetContabilizacao(Contabilizacao contabilizacao, Calculo calculo)
        {
            this.contabilizacao = contabilizacao;
            var filiais = calculo != null && calculo.Filiais.Count > 0 ? calculo.Filiais : RadarInstance.EmpresaAtual.FiliaisAtivas.Select(f => (ushort) f).ToList();
            foreach (var idFilial in filiais.Where(f => contabilizacao.Contabilizacoes.All(c => c.IdFilial != f)))
            {
                contabilizacao.Contabilizacoes.Add(new Contabilizacao
                {
                    Id = contabilizacao.Id,
                    IdFilial = idFilial,
                    IdCalculo = contabilizacao.IdCalculo,
                    MesAno = contabilizacao.MesAno,
                    Sequencia = contabilizacao.Sequencia,
                    IdGradeContabil = contabilizacao.IdGradeContabil,
                });
            }
            AtualizaRegistros(contabilizacao, null);
        }

        /// <summary>Shows the branches' postings again.</summary>
        public void AtualizaRegistros(Contabilizacao contabilizacao, IList<ushort> filiais)
        {
            this.contabilizacao = contabilizacao;
            var biz = new FilialBiz(RadarInstance.EmpresaAtual);
            filiaisGrid.Rows.Clear();
            foreach (var c in contabilizacao.Contabilizacoes)
            {
                int i = filiaisGrid.Rows.Add(biz.GetIdentificacaoFiliais(new[] { c.IdFilial }),
                    c.Data == DateTime.MinValue ? string.Empty : c.Data.ToString("dd/MM/yyyy"), c.Numero == 0 ? string.Empty : c.Numero.ToString(),
                    GetGrade(c.IdGradeContabil)?.Codigo.ToString(), c.NaoContabiliza, c.JuntarValoresIguais, c.Situacao.GetDescricao());
                filiaisGrid.Rows[i].Tag = c;
                filiaisGrid.Rows[i].ReadOnly = c.Situacao >= TipoSituacaoContabilizacao.NaoIntegrado;
            }
        }

        private IEnumerable<DataGridViewRow> Pendentes => filiaisGrid.Rows.Cast<DataGridViewRow>()
            .Where(r => ((Contabilizacao) r.Tag).Situacao < TipoSituacaoContabilizacao.NaoIntegrado);

        private static DateTime Data(DataGridViewRow row)
        {
            DateTime data;
            return DateTime.TryParseExact(Convert.ToString(row.Cells[1].Value), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : DateTime.MinValue;
        }

        /// <summary>In per-branch mode each branch still to post has a date (unless it is not to be posted).</summary>
        public bool IsValid
        {
            get
            {
                if (!Enabled)
                    return true;
                var semData = Pendentes.FirstOrDefault(r => !(r.Cells[4].Value is bool && (bool) r.Cells[4].Value) && Data(r) == DateTime.MinValue);
                if (semData == null)
                    return true;
                MessageBox.Show("A data da contabilização da filial " + semData.Cells[0].Value + " deve ser informada.",
                    WK.Windows.WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>Writes the branches' fields into their postings and marks the posting per branch.</summary>
        public void SetParametros(Contabilizacao contabilizacao)
        {
            filiaisGrid.EndEdit();
            var gradesContabeis = new GradeContabilBiz(RadarInstance.EmpresaAtual).Busca();
            foreach (var row in Pendentes)
            {
                var c = contabilizacao.Contabilizacoes.First(x => x.IdFilial == ((Contabilizacao) row.Tag).IdFilial);
                c.Data = Data(row);
                c.Numero = Conversao.ParaUshort(Convert.ToString(row.Cells[2].Value));
                c.IdGradeContabil = gradesContabeis.FirstOrDefault(g => g.Codigo == Conversao.ParaUshort(Convert.ToString(row.Cells[3].Value)))?.Id ?? 0;
                c.NaoContabiliza = row.Cells[4].Value is bool && (bool) row.Cells[4].Value;
                c.JuntarValoresIguais = row.Cells[5].Value is bool && (bool) row.Cells[5].Value;
            }
            contabilizacao.Individualizada = true;
        }

        /// <summary>The branches of the rows selected.</summary>
        public IList<ushort> GetFiliais()
        {
            return filiaisGrid.SelectedRows.Cast<DataGridViewRow>().Select(r => ((Contabilizacao) r.Tag).IdFilial).ToList();
        }

        /// <summary>The branch posting of the current row; null where none.</summary>
        public Contabilizacao GetSelecionada()
        {
            return filiaisGrid.CurrentRow?.Tag as Contabilizacao;
        }
    }
}
