namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's shift rotations.</summary>
    public class EscalaBiz : RadarBiz
    {
        public EscalaBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Escala> Busca() => Lista<Escala>();

        public Escala Le(int id) => Le<Escala>(id);

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Escala registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Escala>();
            Grava(registro.Id, registro);
            registro = Le<Escala>(registro.Id);
        }
    }
}
