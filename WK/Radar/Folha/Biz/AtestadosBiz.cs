namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's records of one kind of certificate type (T), by code: the rules AtestadoBiz and ExameBiz share.</summary>
    public abstract class AtestadosBiz<T> : RadarBiz, IAtestadosBiz where T : Atestado
    {
        protected AtestadosBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The records of T itself: a listing of T also holds its subclasses' (Exame derives from Atestado).</summary>
        private System.Collections.Generic.IEnumerable<T> Registros() => Lista<T>().Where(a => a.GetType() == typeof(T));

        public IAtestado[] Busca() => Registros().OrderBy(a => a.Codigo).ToArray();

        public IAtestado Le(int id) => Le<T>(id);

        public IAtestado Existe(ushort codigo) => Registros().FirstOrDefault(a => a.Codigo == codigo);

        public string SugereNovoCodigo() => (Registros().Select(a => (int) a.Codigo).DefaultIfEmpty(0).Max() + 1).ToString();

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy; a code in use by another is refused.</summary>
        public void Grava(ref IAtestado registro)
        {
            var atestado = (T) registro;
            if (Registros().Any(a => a.Codigo == atestado.Codigo && a.Id != atestado.Id))
                throw new WKConsistenciaException(string.Format("Já existe um {0} com o código {1}.", typeof(T).Name.ToLower(), atestado.Codigo));
            if (atestado.Id == 0)
                atestado.Id = NovoId<T>();
            Grava(atestado.Id, atestado);
            registro = Le<T>(atestado.Id);
        }

        public void Exclui(int id) => Exclui<T>(id);
    }
}
