namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The eSocial incidences of the company's payroll items, one record per item and table.</summary>
    public class RubricaIncidenciaBiz : RadarBiz
    {
        public RubricaIncidenciaBiz(Empresa empresa) : base(empresa)
        {
        }

        public RubricaIncidencia Le(ushort idTabelaeSocial, ushort idEvento) =>
            Lista<RubricaIncidencia>().FirstOrDefault(r => r.IdTabelaeSocial == idTabelaeSocial && r.IdEvento == idEvento);

        /// <summary>Stores the record, in place of the item's record in the same table.</summary>
        public void Grava(ref RubricaIncidencia registro)
        {
            var existente = Le(registro.IdTabelaeSocial, registro.IdEvento);
            registro.Id = existente?.Id ?? NovoId<RubricaIncidencia>();
            Grava(registro.Id, registro);
        }
    }
}
