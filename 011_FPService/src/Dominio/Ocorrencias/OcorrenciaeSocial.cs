/*
 * Summarises pending eSocial events as one occurrence per event type and deadline, with a count of
 * events. A static helper maps an eSocial register group to the occurrence type used for notices.
 * Equality uses event type and deadline, while ordering goes by event type, then deadline, then
 * count. Its constructor sets no occurrence type.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.eSocial;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaeSocial : OcorrenciaVencimento, IComparable<OcorrenciaeSocial>
    {
        /// <summary>
        /// Only three groups have a matching occurrence type; any other group yields Nenhuma
        /// instead of throwing.
        /// </summary>
        public static TipoOcorrenciaVencimento GetTipoOcorrenciaFromGrupo(TipoGrupoRegistroeSocial grupo)
        {
            switch (grupo)
            {
                case TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas:
                    return TipoOcorrenciaVencimento.eSocial_Tabelas;
                
                case TipoGrupoRegistroeSocial.Eventos_Nao_Periodicos_PENP:
                    return TipoOcorrenciaVencimento.eSocial_PENP;
                
                case TipoGrupoRegistroeSocial.Registro_Eventos_SST_EPI:
                    return TipoOcorrenciaVencimento.eSocial_SST;                
            }

            return TipoOcorrenciaVencimento.Nenhuma;
        }

        public TipoRegistroeSocial TipoEvento { get; set; }

        public int QtdEventos { get; set; }

        public OcorrenciaeSocial()
        { }

        public override bool Equals(object obj)
        {
            var objBase = obj as OcorrenciaeSocial;
            if (objBase == null)
            {
                return ReferenceEquals(this, null);
            }
            // QtdEventos is left out, so two occurrences with the same event and deadline are
            // equal whatever their counts.
            return TipoEvento == objBase.TipoEvento &&
                   Vencimento == objBase.Vencimento;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ TipoEvento.GetHashCode() ^ Vencimento.GetHashCode();
        }

        #region IComparable<OcorrenciaeSocial> Members

        /// <summary>
        /// Compares field by field and returns at the first difference. For example, with the same
        /// event and deadline, counts 3 and 5 give 3.CompareTo(5), a negative result.
        /// </summary>
        public int CompareTo(OcorrenciaeSocial other)
        {
            int comparison;

            comparison = TipoEvento.CompareTo(other.TipoEvento);
            if (comparison != 0)
            {
                return comparison;
            }

            comparison = Vencimento.CompareTo(other.Vencimento);

            if (comparison != 0)
            {
                return comparison;
            }

            comparison = QtdEventos.CompareTo(other.QtdEventos);
            return comparison;
        }

        #endregion

        public override string ToString()
        {
            return string.Format("Evento: {0} - Prazo: {1} - Qtd Eventos: {2}", TipoEvento, Vencimento.ToShortString(), QtdEventos);
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Three columns: event type, deadline in short form, and count.
            AdicionaCampos(htmlRows, TipoEvento, Vencimento.ToShortString(), QtdEventos);
            
            return htmlRows.ToString();
        }
    }
}
