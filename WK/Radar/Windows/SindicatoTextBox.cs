/*
 * Lets the user type or pick (F4) one of the open company's employees' unions, feeding the base a
 * list of (code, name, id) triples. The base's selected id is exposed narrowed to ushort.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>An employees' union of the open company, typed by its code.</summary>
    public class SindicatoTextBox : F4TextBox
    {
        public ushort IdSindicato
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        /// <summary>
        /// Reads RadarInstance.EmpresaAtual on each call, so the records always come from the
        /// company open at that moment.
        /// </summary>
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            new SindicatoBiz(RadarInstance.EmpresaAtual).Busca(TipoSindicato.Empregados).Select(s => ((long) s.Codigo, s.Nome, (long) s.Id));
    }
}
