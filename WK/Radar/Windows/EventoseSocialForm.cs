namespace WK.Radar.Windows
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>The eSocial events a record is reported in, and the eSocial tables considered.</summary>
    public class EventoseSocialForm : BaseForm
    {
        private readonly ListBox lista = new ListBox { Dock = DockStyle.Fill };

        public EventoseSocialForm(string registro)
        {
            Text = $"Eventos eSocial - {registro}";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 200);
            Controls.Add(lista);
        }

        public void MostrarEventos(string[] codigos, ushort[] tabelas)
        {
            lista.Items.Clear();
            foreach (var codigo in codigos)
            {
                TipoRegistroeSocial tipo;
                var descricao = Enum.TryParse(codigo.Replace("-", string.Empty), out tipo) ? tipo.GetDescricao() : codigo;
                lista.Items.Add(descricao);
            }
            lista.Items.Add("Tabelas consideradas: " + (tabelas.Length == 0 ? "(nenhuma)" : string.Join(", ", tabelas.Select(t => t.ToString()))));
        }
    }
}
