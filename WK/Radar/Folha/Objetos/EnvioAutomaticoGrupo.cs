namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK;

    /// <summary>
    /// How the batches of some event groups are sent on schedule: whether batches are created for the
    /// events, how many days before their deadline, and the person responsible for sending.
    /// </summary>
    public class EnvioAutomaticoGrupo
    {
        public List<TipoGrupoRegistroeSocial> TiposGrupo { get; set; } = new List<TipoGrupoRegistroeSocial>();

        public bool CriarLotesAutomaticamente { get; set; }

        public ushort DiasEnvioAntecipado { get; set; }

        public int IdResponsavel { get; set; }
    }
}
