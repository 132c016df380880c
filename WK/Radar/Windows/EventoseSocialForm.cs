namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Windows.Forms;

    /// <summary>Lists the open company's eSocial events of one record: type, operation, period, status, receipt.</summary>
    public class EventoseSocialForm : BaseForm
    {
        private readonly ListView eventosListView = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };

        public EventoseSocialForm(string titulo)
        {
            Text = "Eventos eSocial - " + titulo;
            ClientSize = new Size(560, 260);
            StartPosition = FormStartPosition.CenterParent;
            foreach (var coluna in new[] { "Evento", "Operação", "Período", "Geração", "Situação", "Recibo" })
                eventosListView.Columns.Add(coluna, coluna == "Evento" ? 180 : 75);
            Controls.Add(eventosListView);
        }

        public ListView.ListViewItemCollection Itens => eventosListView.Items;

        /// <summary>Shows the events about the record of the eSocial code.</summary>
        public void MostrarEventos(string codigoeSocial)
        {
            eventosListView.Items.Clear();
            using (var biz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual))
            {
                var filtro = new RegistroeSocialFiltro();
                filtro.AdicionaTipoRegistro((TipoRegistroeSocial[]) System.Enum.GetValues(typeof(TipoRegistroeSocial)));
                foreach (var evento in biz.BuscaRegistros(filtro).SelectMany(r => r.Eventos).Where(e => e.CodigoRegistro == codigoeSocial))
                    eventosListView.Items.Add(new ListViewItem(new[]
                    {
                        RegistroeSocial.GetDescricaoTipoEvento(evento.Tipo), evento.OperacaoeSocial.ToString(), evento.Periodo.ToString(),
                        evento.DataGeracao.ToString("dd/MM/yyyy"), evento.Status.ToString(), evento.NroRecibo ?? string.Empty
                    }));
            }
        }
    }
}
