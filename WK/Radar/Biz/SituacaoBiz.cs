/*
 * Reads the company's situations by id or lists them unsorted. The parameterless constructor binds
 * to RadarInstance.EmpresaAtual as it stands at construction, not when later calls are made.
 */
namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's time-keeping situations.</summary>
    public class SituacaoBiz : RadarBiz
    {
        public SituacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The open company's situations.</summary>
        public SituacaoBiz() : this(RadarInstance.EmpresaAtual)
        {
        }

        public Situacao Le(int id) => Le<Situacao>(id);

        public System.Collections.Generic.List<Situacao> Busca() => Lista<Situacao>();
    }
}
