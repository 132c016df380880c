/*
 * Maps the typed code to a fixed table of SEFIP categories and shows the matching description;
 * CodigoCategoria converts between the text and the code.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A SEFIP worker category, typed by its code; DescricaoLabel shows its description.</summary>
    public class CategoriaTextBox : WKTextBox
    {
        /// <summary>The SEFIP categories.</summary>
        public static readonly IDictionary<ushort, string> Categorias = new Dictionary<ushort, string>
        {
            { 1, "Empregado" },
            { 2, "Trabalhador avulso" },
            { 3, "Trabalhador não vinculado ao RGPS, mas com direito ao FGTS" },
            { 4, "Empregado sob contrato de trabalho por prazo determinado (Lei nº 9.601/98)" },
            { 5, "Contribuinte individual - Diretor não empregado com FGTS" },
            { 6, "Empregado doméstico" },
            { 7, "Menor aprendiz (Lei nº 10.097/2000)" },
            { 11, "Contribuinte individual - Diretor não empregado e demais empresários sem FGTS" },
            { 13, "Contribuinte individual - Trabalhador autônomo" },
        };

        public CategoriaTextBox()
        {
            Numerico = true;
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public TipoCategoria TipoCategoria { get; set; }

        public bool SomenteDomestico { get; set; }

        public bool ConsideraTratamentoDomestico { get; set; }

        public ushort CodigoCategoria
        {
            get { return Conversao.ParaUshort(Text); }
            // Zero writes an empty text.
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Updated before the base raises TextChanged, so handlers already see the new
            // description; an empty text or a code missing from Categorias, such as 8 or 12,
            // clears the label.
            if (DescricaoLabel != null)
                DescricaoLabel.Text = Categorias.TryGetValue(CodigoCategoria, out var descricao) ? descricao : string.Empty;
            base.OnTextChanged(e);
        }
    }
}
