namespace WK.Radar.Objetos.eSocial.Soc
{
    using System.Collections.Generic;
    using WK.Radar.eSocial;

    /// <summary>Which SOC events to list: by event id, branches and types (empty: any).</summary>
    public class EventoSOCFiltro
    {
        public string IDEvento { get; set; }

        public List<int> Filiais { get; } = new List<int>();

        public List<TipoRegistroeSocial> Tipos { get; } = new List<TipoRegistroeSocial>();

        public void AdicionaFilial(int idFilial) => Filiais.Add(idFilial);

        public void AdicionaTipoRegistro(TipoRegistroeSocial tipo) => Tipos.Add(tipo);
    }
}
