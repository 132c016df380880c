namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's additionals.</summary>
    public class AdicionalBiz : RadarBiz
    {
        public AdicionalBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<Adicional> Busca() => Lista<Adicional>();

        public Adicional Le(int id) => Le<Adicional>(id);

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Adicional registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Adicional>();
            Grava(registro.Id, registro);
            registro = Le<Adicional>(registro.Id);
        }

        public void Exclui(int id) => Exclui<Adicional>(id);
    }
}
