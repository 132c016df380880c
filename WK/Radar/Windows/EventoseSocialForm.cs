namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>Lists the eSocial events of a record of the open company, by the record's eSocial code.</summary>
    public class EventoseSocialForm : BaseForm
    {
        private readonly DataGridView eventosGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public EventoseSocialForm(string titulo)
        {
            Text = "Eventos eSocial - " + titulo;
            ClientSize = new Size(640, 280);
            StartPosition = FormStartPosition.CenterParent;
            foreach (var coluna in new[] { "Evento", "Operação", "Período", "Situação", "Geração" })
                eventosGrid.Columns.Add(coluna, coluna);
            Controls.Add(eventosGrid);
        }

        public DataGridView Grid => eventosGrid;

        /// <summary>The events of the record's eSocial code (the employee's code and the record's key are not needed to find them here).</summary>
        public void MostrarEventos(string codigoeSocial, string codigoFuncionarioeSocial, object chave) => MostrarEventos(codigoeSocial);

        public void MostrarEventos(string codigoeSocial)
        {
            eventosGrid.Rows.Clear();
            Adiciona(codigoeSocial);
        }

        private void Adiciona(string codigoeSocial)
        {
            var registros = WK.Dados.Repositorio.Lista<RegistroeSocial>(RadarInstance.EmpresaAtual.Id).Where(r => r.CodigoeSocial == codigoeSocial);
            foreach (var evento in registros.SelectMany(r => r.Eventos.Select(e => new { r.Tipo, Evento = e })).OrderBy(x => x.Evento.DataGeracao))
                eventosGrid.Rows.Add(RegistroeSocial.GetDescricaoTipoEvento(evento.Tipo), evento.Evento.OperacaoeSocial.ToString(), evento.Evento.Periodo.ToString(), evento.Evento.Status.ToString(), evento.Evento.DataGeracao.ToString("dd/MM/yyyy HH:mm"));
        }

        /// <summary>The events of the records of the item's eSocial codes (the tables considered are not needed to find them here).</summary>
        public void MostrarEventos(string[] codigos, ushort[] tabelas)
        {
            eventosGrid.Rows.Clear();
            foreach (var codigo in codigos)
                Adiciona(codigo);
        }
    }
}
