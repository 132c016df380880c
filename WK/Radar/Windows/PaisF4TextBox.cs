namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a country of the suite's tables, by id.</summary>
    public class PaisF4TextBox : F4TextBox
    {
        public object IdRegistroSelecionado
        {
            get { return IdSelecionado; }
            set { IdSelecionado = Conversao.ParaLong(value); }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() => Repositorio.Lista<Pais>(0).Select(p => ((long) p.Id, p.Nome, (long) p.Id));
    }
}
