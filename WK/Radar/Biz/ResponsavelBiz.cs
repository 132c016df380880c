namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The open company's people and firms responsible for its legal documents.</summary>
    public class ResponsavelBiz : RadarBiz
    {
        public ResponsavelBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Responsavel> Busca()
        {
            return Lista<Responsavel>().OrderBy(r => r.Codigo).ToList();
        }

        /// <summary>Stores the record (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Responsavel responsavel)
        {
            var registro = responsavel;
            if (Lista<Responsavel>().Any(r => r.Codigo == registro.Codigo && r.Id != registro.Id))
                throw new WKConsistenciaException(string.Format("Já existe um responsável com o código {0}.", registro.Codigo));

            if (registro.Id == 0)
                registro.Id = NovoId<Responsavel>();
            Grava(registro.Id, registro);
            responsavel = Le<Responsavel>(registro.Id);
        }

        public void Exclui(int id)
        {
            Exclui<Responsavel>(id);
        }
    }
}
