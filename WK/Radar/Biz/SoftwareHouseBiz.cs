/*
 * Lists, filters, numbers, stores and deletes the company's software houses, always working from
 * the full stored list. The filter treats the responsibility type as flags: a house passes when it
 * shares any bit with the filter, so a house of 3 passes a filter of 2 because 3 & 2 = 2. Grava
 * refuses a code that another house holds. A new house gets its id before its history is adjusted
 * and stored.
 */
namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's software houses, with their history.</summary>
    public class SoftwareHouseBiz : RadarBiz
    {
        public SoftwareHouseBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Results are ordered by code, and the filtered search keeps this order.
        /// </summary>
        public SoftwareHouse[] Busca() => Lista<SoftwareHouse>().OrderBy(s => s.Codigo).ToArray();

        /// <summary>The software houses of the filter's obligation; Nenhum lists them all.</summary>
        public SoftwareHouse[] Busca(SoftwareHouseFiltro filtro) => Busca().Where(s => filtro.Tipo == TipoResponsavelGeracaoEvento.Nenhum || (s.TipoResponsavelGeracaoEvento & filtro.Tipo) != 0).ToArray();

        public SoftwareHouse Existe(ushort codigo) => Lista<SoftwareHouse>().FirstOrDefault(s => s.Codigo == codigo);

        /// <summary>
        /// Codes are widened to int so DefaultIfEmpty(0) applies, and an empty list gives 1.
        /// </summary>
        public ushort PegaProximoCodigo() => (ushort) (Lista<SoftwareHouse>().Select(s => (int) s.Codigo).DefaultIfEmpty(0).Max() + 1);

        /// <summary>Stores the software house; a code that another one holds is refused.</summary>
        public void Grava(ref SoftwareHouse softwareHouse)
        {
            // A local copy is needed because the ref parameter cannot be captured by the lambda.
            var gravado = softwareHouse;
            if (Lista<SoftwareHouse>().Any(s => s.Codigo == gravado.Codigo && s.Id != gravado.Id))
                throw new WKConsistenciaException(string.Format("Já existe uma software house com o código {0}.", gravado.Codigo));
            if (softwareHouse.Id == 0)
                softwareHouse.Id = NovoId<SoftwareHouse>();
            // The history is adjusted only after the id is known. Unlike other Grava methods, the
            // reference is not re-read after storing.
            softwareHouse.AjustaHistoricos();
            Grava(softwareHouse.Id, softwareHouse);
        }

        public void Exclui(SoftwareHouse softwareHouse)
        {
            Exclui<SoftwareHouse>(softwareHouse.Id);
        }
    }
}
