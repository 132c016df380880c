namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's accounting values, by code.</summary>
    public class ValorContabilBiz : RadarBiz
    {
        public ValorContabilBiz(Empresa empresa) : base(empresa)
        {
        }

        public ValorContabil[] Busca() => Lista<ValorContabil>().OrderBy(v => v.Codigo).ToArray();

        public ValorContabil Le(ushort id) => Le<ValorContabil>(id);

        /// <summary>The value of the code; null when there is none.</summary>
        public ValorContabil Existe(ushort codigo) => Lista<ValorContabil>().FirstOrDefault(v => v.Codigo == codigo);

        public ushort SugereNovoCodigo()
        {
            var lista = Lista<ValorContabil>();
            return (ushort) (lista.Count == 0 ? 1 : lista.Max(v => v.Codigo) + 1);
        }

        /// <summary>Stores the value (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref ValorContabil valorContabil)
        {
            var valor = valorContabil;
            if (valor.Codigo == 0)
                throw new WKConsistenciaException("Código deve ser informado.");
            if (string.IsNullOrWhiteSpace(valor.Descricao))
                throw new WKConsistenciaException("Descrição deve ser informada.");
            if (Lista<ValorContabil>().Any(v => v.Codigo == valor.Codigo && v.Id != valor.Id))
                throw new WKConsistenciaException(string.Format("Já existe um valor contábil com o código {0}.", valor.Codigo));
            if (valor.Id == 0)
                valor.Id = (ushort) NovoId<ValorContabil>();
            Grava(valor.Id, valor);
            valorContabil = Le(valor.Id);
        }
    }
}
