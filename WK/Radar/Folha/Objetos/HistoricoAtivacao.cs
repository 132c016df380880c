namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>One period in which a record was active; an unset inactivation leaves it open.</summary>
    public class HistoricoAtivacao
    {
        public DateTime Ativacao { get; set; }

        public DateTime Inativacao { get; set; }

        public bool Inativo(DateTime data) => Inativacao != DateTime.MinValue && Inativacao <= data;
    }
}
