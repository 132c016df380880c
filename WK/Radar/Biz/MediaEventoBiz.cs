namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>
    /// The company's averages that payroll items may be paid by, or the system's standard table
    /// (stored under company 0) once Busca was asked for it.
    /// </summary>
    public class MediaEventoBiz : RadarBiz
    {
        public MediaEventoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The biz works on the system's standard table instead of the company's averages.</summary>
        public bool TabelaSistema { get; set; }

        private int Tabela => TabelaSistema ? 0 : EmpresaId;

        public List<MediaEvento> Busca() => Repositorio.Lista<MediaEvento>(Tabela).OrderBy(m => m.Codigo).ToList();

        public List<MediaEvento> Busca(bool tabelaSistema)
        {
            TabelaSistema = tabelaSistema;
            return Busca();
        }

        public MediaEvento Le(int id, bool carregaEventos) => Repositorio.Le<MediaEvento>(Tabela, id);

        /// <summary>Stores the average with its history (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref MediaEvento media)
        {
            if (media.Codigo == 0)
                throw new WKConsistenciaException("O código da média deve ser informado.");
            if (string.IsNullOrWhiteSpace(media.Descricao))
                throw new WKConsistenciaException("A descrição da média deve ser informada.");
            var id = media.Id;
            var codigo = media.Codigo;
            if (Repositorio.Lista<MediaEvento>(Tabela).Any(m => m.Codigo == codigo && m.Id != id))
                throw new WKConsistenciaException($"Já existe uma média com o código {codigo}.");
            if (media.Id == 0)
                media.Id = Repositorio.NovoId<MediaEvento>(Tabela);
            Repositorio.Grava(Tabela, media.Id, media);
            media = Repositorio.Le<MediaEvento>(Tabela, media.Id);
        }

        public void Exclui(int id) => Repositorio.Exclui<MediaEvento>(Tabela, id);
    }
}
