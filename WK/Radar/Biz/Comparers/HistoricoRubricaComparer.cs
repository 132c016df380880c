namespace WK.Radar.Biz.Comparers
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>Two histories of a payroll item are equal when they hold the same values from the same month.</summary>
    public class HistoricoRubricaComparer : IEqualityComparer<HistoricoRubrica>
    {
        public bool Equals(HistoricoRubrica x, HistoricoRubrica y)
        {
            if (x == null || y == null)
                return x == y;
            return Texto(x) == Texto(y);
        }

        public int GetHashCode(HistoricoRubrica obj) => obj == null ? 0 : Texto(obj).GetHashCode();

        private static string Texto(HistoricoRubrica historico)
        {
            var copia = (HistoricoRubrica) historico.Clone();
            copia.Observacao = string.Empty;
            copia.ListaHistoricos.Clear();
            copia.OperacaoeSocial = default(WK.Radar.eSocial.TipoOperacaoEvento);
            return JsonConvert.SerializeObject(copia);
        }
    }
}
