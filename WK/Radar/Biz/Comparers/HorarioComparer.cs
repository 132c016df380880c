namespace WK.Radar.Biz.Comparers
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>Compares schedule history entries: all their data, or only what eSocial's S-1050 carries.</summary>
    public class HorarioComparer
    {
        public enum CampoComparacao
        {
            /// <summary>Every field, the inactive flag among them.</summary>
            HistoricosAtivacaoIncluindoAtivosInativos,
        }

        public HorarioComparer(Empresa empresa, CampoComparacao campo)
        {
            Empresa = empresa;
            Campo = campo;
        }

        public Empresa Empresa { get; }

        public CampoComparacao Campo { get; }

        public bool Equals(HistoricoHorario x, HistoricoHorario y)
        {
            if (x == null || y == null)
                return x == y;
            return x.Codigo == y.Codigo && x.Descricao == y.Descricao && x.TipoMarcacao == y.TipoMarcacao
                && x.TipoDiaBaseApuracao == y.TipoDiaBaseApuracao && x.Inativo == y.Inativo
                && x.ToleranciaMaxExtrasFaltasFixo == y.ToleranciaMaxExtrasFaltasFixo
                && x.ToleranciaMaxExtrasFaltasFlexivel == y.ToleranciaMaxExtrasFaltasFlexivel
                && x.ToleranciaExtrasEntradaSaidaMov == y.ToleranciaExtrasEntradaSaidaMov
                && x.ToleranciaFaltasEntradaSaidaMov == y.ToleranciaFaltasEntradaSaidaMov
                && x.ToleranciaExtrasAliMov == y.ToleranciaExtrasAliMov
                && x.ToleranciaFaltasAliMov == y.ToleranciaFaltasAliMov
                && x.MoverEntradaSaidaSomenteAposTolerancia == y.MoverEntradaSaidaSomenteAposTolerancia
                && x.MoverAlimentacaoSomenteAposTolerancia == y.MoverAlimentacaoSomenteAposTolerancia
                && MesmosTurnos(x, y);
        }

        /// <summary>Whether the edited entry changes what the S-1050 event sends: code, description, marking type or shifts.</summary>
        public bool GeraAlteracaoS1050(HistoricoHorario editado, HistoricoHorario original)
        {
            return original == null || editado.Codigo != original.Codigo || editado.Descricao != original.Descricao
                || editado.TipoMarcacao != original.TipoMarcacao || !MesmosTurnos(editado, original);
        }

        /// <summary>Whether the employees on the schedule must send their contract again: its shifts differ from the entry before.</summary>
        public static bool GeraPendenciaIndireta(HistoricoHorario historico, HistoricoHorario anterior)
        {
            return anterior != null && !MesmosTurnos(historico, anterior);
        }

        private static bool MesmosTurnos(Horario x, Horario y)
        {
            return x.Turnos.Count == y.Turnos.Count && x.Turnos.Zip(y.Turnos, (a, b) =>
                a.HoraInicio.Valor == b.HoraInicio.Valor && a.HoraFim.Valor == b.HoraFim.Valor && a.AposInicio.Valor == b.AposInicio.Valor
                && a.AntesFim.Valor == b.AntesFim.Valor && a.PreAssinalarInicio == b.PreAssinalarInicio && a.PreAssinalarFim == b.PreAssinalarFim).All(igual => igual);
        }
    }
}
