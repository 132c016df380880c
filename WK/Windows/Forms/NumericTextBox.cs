namespace WK.Windows.Forms
{
    using System;
    using System.Globalization;

    /// <summary>A box for a whole number of type T; blank reads as zero.</summary>
    public class NumericTextBox<T> : WKTextBox where T : struct
    {
        public NumericTextBox()
        {
            Numerico = true;
        }

        public T Valor
        {
            get { return Text.Trim().Length == 0 ? default(T) : (T) Convert.ChangeType(Text.Trim(), typeof(T), CultureInfo.InvariantCulture); }
            set { Text = value.ToString(); }
        }
    }
}
