namespace WK.Windows.Forms.Validators
{
    using System;
    using System.Windows.Forms;

    /// <summary>The date of ControlToValidate must compare (TipoComparacao) with that of ControlToCompare, or with CompareDate where none; a blank date passes.</summary>
    public class DateValidator : BaseValidator
    {
        public Control ControlToCompare { get; set; }

        public DateTime CompareDate { get; set; }

        public TipoComparacao TipoComparacao { get; set; }

        public override bool Valida()
        {
            var data = (ControlToValidate as DataTextBox)?.Data ?? DateTime.MinValue;
            var outra = ControlToCompare is DataTextBox comparada ? comparada.Data : CompareDate;
            if (data == DateTime.MinValue || outra == DateTime.MinValue)
                return true;
            int c = data.CompareTo(outra);
            switch (TipoComparacao)
            {
                case TipoComparacao.Igual: return c == 0;
                case TipoComparacao.Diferente: return c != 0;
                case TipoComparacao.Maior: return c > 0;
                case TipoComparacao.MaiorIgual: return c >= 0;
                case TipoComparacao.Menor: return c < 0;
                default: return c <= 0;
            }
        }
    }
}
