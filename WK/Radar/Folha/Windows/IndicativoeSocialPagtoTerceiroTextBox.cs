/*
 * A lookup box for the eSocial indicator of a payment to a third party. The box's text always
 * holds the indicator's number. The Text setter normalises whatever is assigned: member names and
 * numbers both become the number. IndicativoSelecionado, RegistroSelecionado and ValorSelecionado
 * all derive from that text, and Registros offers every member except Nenhum.
 */
namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>A box for the eSocial indicator of a payment to a third party, by its number.</summary>
    public class IndicativoeSocialPagtoTerceiroTextBox : F4TextBox, IF4TextBox
    {
        public WK.Radar.eSocial.TipoRegistroeSocial[] FiltroRegistros { get; set; }

        /// <summary>The indicator typed (its number or its name), null where none.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                TipoIndicativoeSocialPagtoTerceiros tipo;
                // Enum.TryParse accepts either a member's name or its number, and both are stored
                // as the number. Nenhum, null or unparseable text leaves the box empty.
                base.Text = Enum.TryParse(value, out tipo) && tipo != TipoIndicativoeSocialPagtoTerceiros.Nenhum ? ((int) tipo).ToString() : string.Empty;
            }
        }

        public IndicativoeSocialPagtoTerceiros IndicativoSelecionado
        {
            get
            {
                int numero = Conversao.ParaInt(Text);
                // Only a defined, non-zero number yields an indicator; anything else, including an
                // empty box, gives null.
                return Enum.IsDefined(typeof(TipoIndicativoeSocialPagtoTerceiros), numero) && numero != 0
                    ? new IndicativoeSocialPagtoTerceiros((TipoIndicativoeSocialPagtoTerceiros) numero) : null;
            }
            // Tipo's ToString yields the member's name, which the Text setter turns back into its
            // number. A null indicator or null Tipo clears the box.
            set { Text = value?.Tipo?.ToString() ?? string.Empty; }
        }

        /// <summary>Setting null clears the box.</summary>
        public object RegistroSelecionado
        {
            get { return IndicativoSelecionado; }
            // A value of any other type becomes null through as, so it clears the box too.
            set { IndicativoSelecionado = value as IndicativoeSocialPagtoTerceiros; }
        }

        public object ValorSelecionado => IndicativoSelecionado?.Tipo;

        /// <summary>
        /// Code and id are both the member's numeric value, so the number typed is the one looked
        /// up.
        /// </summary>
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Enum.GetValues(typeof(TipoIndicativoeSocialPagtoTerceiros)).Cast<TipoIndicativoeSocialPagtoTerceiros>().Where(t => t != TipoIndicativoeSocialPagtoTerceiros.Nenhum)
                .Select(t => ((long) t, t.GetDescricao(), (long) t));
    }
}
