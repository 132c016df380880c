/*
 * Lists, finds, numbers, validates, stores and deletes the company's state wage floors, reading
 * the full stored list again on every call. Before storing, Grava checks the code and the
 * description and refuses a code that another floor already holds. A new floor then gets an id,
 * and the caller's reference is replaced by the stored copy read back.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The open company's state wage floors.</summary>
    public class PisoEstadualBiz : RadarBiz
    {
        public PisoEstadualBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<PisoEstadual> Busca()
        {
            return Lista<PisoEstadual>().OrderBy(p => p.Codigo).ToList();
        }

        public PisoEstadual Existe(ushort codigo)
        {
            return Lista<PisoEstadual>().FirstOrDefault(p => p.Codigo == codigo);
        }

        public ushort SugereNovoCodigo()
        {
            var pisos = Lista<PisoEstadual>();
            // The suggestion is one more than the highest code, or 1 when there are no floors, so
            // codes 1 and 4 give 5.
            return (ushort) (pisos.Count == 0 ? 1 : pisos.Max(p => p.Codigo) + 1);
        }

        /// <summary>Stores the floor (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref PisoEstadual pisoEstadual)
        {
            if (pisoEstadual.Codigo == 0)
                throw new WKConsistenciaException("O código do piso estadual deve ser informado.");
            if (string.IsNullOrWhiteSpace(pisoEstadual.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");

            // A local copy is needed because a ref parameter cannot be captured inside the lambda.
            var piso = pisoEstadual;
            // The floor's own stored version is skipped by id, so saving it again with an
            // unchanged code passes.
            if (Lista<PisoEstadual>().Any(p => p.Codigo == piso.Codigo && p.Id != piso.Id))
                throw new WKConsistenciaException(string.Format("Já existe um piso estadual com o código {0}.", piso.Codigo));

            if (piso.Id == 0)
                piso.Id = NovoId<PisoEstadual>();
            Grava(piso.Id, piso);
            pisoEstadual = Le<PisoEstadual>(piso.Id);
        }

        public void Exclui(int id)
        {
            Exclui<PisoEstadual>(id);
        }
    }
}
