namespace WK.Radar.Windows
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>The code of an average of the open company; IdMediaEvento is its id (0 for none or an unknown code).</summary>
    public class MediaEventoTextBox : WKTextBox
    {
        /// <summary>The kind of averages the record's rule takes.</summary>
        public TipoMedia TipoMedia { get; set; }

        public ushort IdMediaEvento
        {
            get
            {
                var codigo = Conversao.ParaUshort(Text);
                return (ushort) (codigo == 0 ? 0 : new MediaEventoBiz(RadarInstance.EmpresaAtual).Busca().FirstOrDefault(m => m.Codigo == codigo)?.Id ?? 0);
            }
            set { Text = value == 0 ? string.Empty : new MediaEventoBiz(RadarInstance.EmpresaAtual).Le(value, false)?.Codigo.ToString() ?? string.Empty; }
        }
    }
}
