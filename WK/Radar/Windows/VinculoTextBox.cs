/*
 * A numeric text box for a RAIS employment-bond code. Each text change looks the code up in
 * Vinculos and writes its description into DescricaoLabel, or empty text when the code is not
 * listed. CodigoVinculo converts between the text and a ushort code.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>A kind of employment bond (the RAIS codes), typed by its code; DescricaoLabel shows its description.</summary>
    public class VinculoTextBox : WKTextBox
    {
        /// <summary>The bonds; 50 is the temporary worker's.</summary>
        public static readonly IDictionary<ushort, string> Vinculos = new Dictionary<ushort, string>
        {
            { 10, "Trabalhador urbano vinculado a empregador pessoa jurídica por contrato CLT, por prazo indeterminado" },
            { 15, "Trabalhador urbano vinculado a empregador pessoa física por contrato CLT, por prazo indeterminado" },
            { 20, "Trabalhador rural vinculado a empregador pessoa jurídica por contrato CLT, por prazo indeterminado" },
            { 50, "Trabalhador temporário, regido pela Lei nº 6.019/74" },
            { 55, "Aprendiz contratado nos termos do art. 428 da CLT" },
            { 60, "Trabalhador urbano vinculado a empregador pessoa jurídica por contrato CLT, por prazo determinado" },
            { 80, "Diretor sem vínculo empregatício, com FGTS" },
        };

        public VinculoTextBox()
        {
            Numerico = true;
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public ushort CodigoVinculo
        {
            get { return Conversao.ParaUshort(Text); }
            // Zero is written as empty text, so an empty box and code 0 look the same.
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The label is optional; a code that is not in Vinculos, such as 30, blanks the label.
            if (DescricaoLabel != null)
                DescricaoLabel.Text = Vinculos.TryGetValue(CodigoVinculo, out var descricao) ? descricao : string.Empty;
            // The label is updated before the base handling runs, so anything triggered from the
            // base already sees the new description.
            base.OnTextChanged(e);
        }
    }
}
