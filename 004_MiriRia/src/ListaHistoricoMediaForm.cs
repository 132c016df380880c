/*
 * Lists one MediaEvento's histories: the constructor gives the base form GetHistoricos, a new
 * HistoricoMedia for that event, the limits and the CACMedias module, then titles the window with
 * code and description.
 */
using WK.Windows.Forms;

using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace MiriRia
{
    public sealed class ListaHistoricoMediaForm : ListaHistoricoMesAnoForm<HistoricoMedia>
    {
        public override TipoHistorico TipoHistorico
        {
            get { return TipoHistorico.Media; }
        }

        public ListaHistoricoMediaForm()
        { }

        public ListaHistoricoMediaForm(ModoListaHistorico modoListaHistorico, MediaEvento media, LimitesCalculos limites)
            : base(modoListaHistorico, media.GetHistoricos(), new HistoricoMedia(media), limites, new Modulo[] { Modulo.CACMedias })
        {
            this.Text = string.Format("Histórico de Médias - {0} - {1}", media.Codigo, media.Descricao);
        }

        /// <summary>
        /// Every entry may be deleted; the historico argument is not checked.
        /// </summary>
        public override bool PodeExcluirHistorico(HistoricoMedia historico)
        {
            return true;
        }
    }
}
