namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// A record's history by month. Completo: histories are added (a copy of the model from the month
    /// typed) and removed, and OK hands back the list and the one selected; Selecao: OK picks one
    /// (a new month may be added to pick).
    /// A month within the calculated months can't be added or removed.
    /// </summary>
    public abstract class ListaHistoricoMesAnoForm<T> : BaseForm where T : class, IHistoricoMesAno, ICloneable
    {
        private readonly List<T> historicos = new List<T>();
        private readonly T modelo;
        private readonly LimitesCalculos limites;
        private readonly ListBox lista = new ListBox { Location = new Point(10, 40), Size = new Size(300, 200) };
        private readonly WKTextBox mesAnoTextBox = new WKTextBox { Location = new Point(60, 10), Width = 70 };
        private readonly WKTextBox observacaoTextBox = new WKTextBox { Location = new Point(140, 10), Width = 170 };
        private readonly WKButton incluirButton = new WKButton { Text = "Incluir", Location = new Point(320, 8) };
        private readonly WKButton excluirButton = new WKButton { Text = "Excluir", Location = new Point(320, 40) };
        private readonly WKButton pendenciaButton = new WKButton { Text = "eSocial", Location = new Point(320, 72), Visible = false };

        protected ListaHistoricoMesAnoForm()
        {
        }

        protected ListaHistoricoMesAnoForm(ModoListaHistorico modo, List<T> historicos, T modelo, LimitesCalculos limites, params Modulo[] modulos)
        {
            this.historicos.AddRange(historicos);
            this.modelo = modelo;
            this.limites = limites ?? new LimitesCalculos();
            Modo = modo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(410, 285);
            var ok = new WKButton { Text = "OK", Location = new Point(240, 250) };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(320, 250) };
            ok.Click += (s, e) => Confirma();
            incluirButton.Click += (s, e) => Inclui();
            excluirButton.Click += (s, e) => Exclui();
            CancelButton = cancelar;
            Controls.AddRange(new Control[] { new Label { Text = "Início:", Location = new Point(10, 13), AutoSize = true }, lista, ok, cancelar, pendenciaButton });
            // A new month may be added in either mode (to pick it); only the full list removes.
            Controls.AddRange(new Control[] { mesAnoTextBox, observacaoTextBox, incluirButton });
            if (modo == ModoListaHistorico.Completo)
                Controls.Add(excluirButton);
            Mostra(null);
        }

        public abstract TipoHistorico TipoHistorico { get; }

        public ModoListaHistorico Modo { get; }

        /// <summary>The history picked when the list closed with OK.</summary>
        public T Selecionado { get; private set; }

        public List<T> GetHistoricos() => historicos.OrderBy(h => h.Inicio).ToList();

        public T GetSelecionado() => lista.SelectedItem as T ?? (lista.SelectedItem as Item)?.Historico;

        public virtual bool PodeExcluirHistorico(T historico) => true;

        /// <summary>Shows the button that queues the selected history's eSocial pendency.</summary>
        protected void SetGerarPendenciaButton(EventHandler click)
        {
            pendenciaButton.Visible = true;
            pendenciaButton.Click += click;
        }

        private void Mostra(T selecionar)
        {
            lista.Items.Clear();
            foreach (var historico in GetHistoricos())
            {
                lista.Items.Add(new Item(historico));
                if (historico == selecionar)
                    lista.SelectedIndex = lista.Items.Count - 1;
            }
        }

        private bool Consiste(MesAno mesAno, string acao)
        {
            if (!limites.Contem(mesAno))
                return true;
            MessageBox($"O mês/ano {mesAno} está dentro dos limites de cálculos ({limites}) e não pode ser {acao}.", Text, MessageBoxIcon.Exclamation);
            return false;
        }

        private void Inclui()
        {
            var mesAno = MesAno.Parse(mesAnoTextBox.Text);
            if (mesAno == MesAno.MinValue)
            {
                MessageBox("Informe o mês/ano de início do histórico (MM/AAAA).", Text, MessageBoxIcon.Exclamation);
                return;
            }
            if (!Consiste(mesAno, "incluído"))
                return;
            var anterior = historicos.Where(h => h.Inicio <= mesAno).OrderBy(h => h.Inicio).LastOrDefault() ?? modelo;
            var novo = (T) anterior.Clone();
            novo.Inicio = mesAno;
            novo.Observacao = observacaoTextBox.Text;
            historicos.RemoveAll(h => h.Inicio == mesAno);
            historicos.Add(novo);
            Mostra(novo);
        }

        private void Exclui()
        {
            var historico = GetSelecionado();
            if (historico == null || !PodeExcluirHistorico(historico) || !Consiste(historico.Inicio, "excluído"))
                return;
            historicos.Remove(historico);
            Mostra(null);
        }

        private void Confirma()
        {
            Selecionado = GetSelecionado();
            if (Modo == ModoListaHistorico.Selecao && Selecionado == null)
            {
                MessageBox("Selecione um histórico.", Text, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private class Item
        {
            public Item(T historico)
            {
                Historico = historico;
            }

            public T Historico { get; }

            public override string ToString() => $"{Historico.Inicio}  {Historico.Observacao}";
        }
    }
}
