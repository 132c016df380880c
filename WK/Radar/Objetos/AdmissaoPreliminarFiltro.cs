namespace WK.Radar.Objetos
{
    using System.Linq;
    using WK.Importacao;

    /// <summary>The preliminary hirings of these ids (all where none is given), for an export.</summary>
    public class AdmissaoPreliminarFiltro : IFiltroExportacao
    {
        public AdmissaoPreliminarFiltro(params uint[] ids)
        {
            Ids = ids ?? new uint[0];
        }

        public uint[] Ids { get; }

        public bool Exporta(object registro) => registro is AdmissaoPreliminar adm && (Ids.Length == 0 || Ids.Contains(adm.Id));
    }
}
