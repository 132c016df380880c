namespace WK.Windows.Forms.Validators
{
    using System.Globalization;

    /// <summary>The control must hold a number of its type between MinValue and MaxValue (either may be blank); a blank control is zero.</summary>
    public class NumericValidator : BaseValidator
    {
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        public NumericDataType NumericDataType { get; set; }

        public override bool Valida()
        {
            var control = ControlToValidate;
            if (control == null)
                return true;
            string texto = control.Text.Trim();
            decimal valor = 0m;
            if (texto.Length > 0 && !decimal.TryParse(texto, NumberStyles.Number, Cultura, out valor))
                return false;
            if (NumericDataType == NumericDataType.Integer && valor != decimal.Truncate(valor))
                return false;
            if (NumericDataType == NumericDataType.UnsignedShort && (valor != decimal.Truncate(valor) || valor < ushort.MinValue || valor > ushort.MaxValue))
                return false;
            return (string.IsNullOrEmpty(MinValue) || valor >= decimal.Parse(MinValue, Cultura))
                && (string.IsNullOrEmpty(MaxValue) || valor <= decimal.Parse(MaxValue, Cultura));
        }
    }
}
