namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's departments.</summary>
    public class DepartamentoBiz : RadarBiz
    {
        public DepartamentoBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Departamento> Busca() => Lista<Departamento>();

        public Departamento Le(int id) => Le<Departamento>(id);

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Departamento registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Departamento>();
            Grava(registro.Id, registro);
            registro = Le<Departamento>(registro.Id);
        }
    }
}
