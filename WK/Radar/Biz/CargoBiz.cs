namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's job titles.</summary>
    public class CargoBiz : RadarBiz
    {
        public CargoBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Cargo> Busca() => Lista<Cargo>();

        public Cargo Le(int id) => Le<Cargo>(id);

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Cargo registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Cargo>();
            Grava(registro.Id, registro);
            registro = Le<Cargo>(registro.Id);
        }
    }
}
