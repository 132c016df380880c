namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Windows.Forms;

    /// <summary>Lists the eSocial events of a record of the company (and of its employee): type, operation, status, dates and receipt.</summary>
    public class EventoseSocialForm : BaseForm
    {
        private readonly ListView lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public EventoseSocialForm(string titulo)
        {
            Text = "Eventos eSocial - " + titulo;
            Width = 760;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            foreach (var coluna in new[] { "Evento", "Operação", "Situação", "Geração", "Prazo", "Recibo" })
                lista.Columns.Add(coluna, coluna == "Evento" ? 260 : 90);
            var fechar = new Button { Text = "Fechar", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(lista);
            Controls.Add(fechar);
            AcceptButton = CancelButton = fechar;
        }

        /// <summary>The events shown.</summary>
        public List<EventoeSocial> Eventos { get; } = new List<EventoeSocial>();

        /// <summary>Shows the events kept under the record's code and under its employee's (where it has one).</summary>
        public void MostrarEventos(string codigoRegistro, string codigoFuncionario, object filtro)
        {
            using (var biz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual))
                Eventos.AddRange(new[] { codigoRegistro, codigoFuncionario }.Where(c => c != null).SelectMany(biz.GetDetalhesEventos));
            foreach (var evento in Eventos)
                lista.Items.Add(new ListViewItem(new[]
                {
                    RegistroeSocial.GetDescricaoTipoEvento(evento.Tipo), evento.OperacaoeSocial.ToString(), evento.Status.ToString(),
                    evento.DataGeracao.ToString("dd/MM/yyyy"), evento.DataPrazo.ToString("dd/MM/yyyy"), evento.NroRecibo ?? string.Empty,
                }));
        }
    }
}
