/*
 * Reads the open company's documents by id through the base class's generic read.
 */
namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The open company's documents.</summary>
    public class DocumentoBiz : RadarBiz
    {
        public DocumentoBiz(Empresa empresa) : base(empresa)
        {
        }

        public Documento Le(ushort id) => Le<Documento>(id);
    }
}
