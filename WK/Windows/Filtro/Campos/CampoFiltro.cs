namespace WK.Windows.Filtro.Campos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using WK.Windows.Filtro.Enums;
    using WK.Windows.Filtro.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// A field of the filter window: its caption, its controls (two, from and to, for a number range;
    /// one for a text) and how it filters. A field whose controls are all blank filters nothing.
    /// </summary>
    public class CampoFiltro<T>
    {
        private Control[] controles;

        public CampoFiltro(Expression<Func<T, IComparable>> campo)
        {
            Campo = campo.Compile();
        }

        public Func<T, IComparable> Campo { get; }

        public TipoFiltro TipoFiltro { get; private set; }

        public string Descricao { get; private set; }

        public string NomeControl { get; private set; }

        public OnFiltrarCustomEventHandler<T> Filtro { get; private set; }

        private Func<Control> CriaControle { get; set; } = () => new WKTextBox();

        private Func<Control, object> LeValor { get; set; } = c => c.Text.Trim();

        /// <summary>The values typed in the field's controls, in their order.</summary>
        public object[] Valores => (controles ?? new Control[0]).Select(LeValor).ToArray();

        public bool Ativo => controles != null && controles.Any(c => c.Text.Trim().Length > 0);

        public CampoFiltro<T> ParaFiltragem(TipoFiltro tipoFiltro)
        {
            TipoFiltro = tipoFiltro;
            return this;
        }

        public CampoFiltro<T> ComDescricao(string descricao)
        {
            Descricao = descricao;
            return this;
        }

        public CampoFiltro<T> FiltroCustom(OnFiltrarCustomEventHandler<T> filtro)
        {
            Filtro = filtro;
            return this;
        }

        public CampoFiltro<T> ComControl(string nomeControl)
        {
            NomeControl = nomeControl;
            return this;
        }

        /// <summary>Number boxes in place of text boxes; a blank one reads as zero.</summary>
        public CampoFiltro<T> NumericTextBox<TNumero>() where TNumero : struct
        {
            CriaControle = () => new NumericTextBox<TNumero>();
            LeValor = c => ((NumericTextBox<TNumero>) c).Valor;
            return this;
        }

        public CampoFiltro<T> WKTextBox()
        {
            CriaControle = () => new WKTextBox();
            LeValor = c => c.Text.Trim();
            return this;
        }

        /// <summary>A list of the enum's values to pick one from.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>(int colunas) where TEnum : struct
        {
            CriaControle = () => new BaseEnumComboBox { EnumType = typeof(TEnum) };
            LeValor = c => ((ComboBox) c).SelectedItem;
            Filtro = (s, e) => e.ListaFiltrada.Where(x => Equals(Campo(x), e.CampoFiltro.Valores[0]));
            return this;
        }

        /// <summary>A box for several ids of TRegistro (comma-separated); the field keeps the records of those ids.</summary>
        public CampoFiltro<T> F4TextBoxSelecaoMultipla<TRegistro, TBox>(Func<TRegistro, object> chave, object filtro = null) where TBox : Control, new()
        {
            CriaControle = () => new TBox();
            Filtro = (s, e) =>
            {
                var ids = ((string) e.CampoFiltro.Valores[0]).Split(',', ';', ' ').Where(t => t.Length > 0).Select(Conversao.ParaInt).ToList();
                return e.ListaFiltrada.Where(x => ids.Contains(Conversao.ParaInt(Campo(x))));
            };
            return this;
        }

        /// <summary>A check box; checked, the field keeps the records where it is true.</summary>
        public CampoFiltro<T> CheckBox(string texto)
        {
            CriaControle = () => new CheckBox { Text = texto, AutoSize = true };
            LeValor = c => ((CheckBox) c).Checked;
            Filtro = (s, e) => (bool) e.CampoFiltro.Valores[0] ? e.ListaFiltrada.Where(x => true.Equals(Campo(x))) : e.ListaFiltrada;
            return this;
        }

        internal Control[] CriaControles()
        {
            controles = new Control[TipoFiltro == TipoFiltro.Numero || TipoFiltro == TipoFiltro.Intervalo || TipoFiltro == TipoFiltro.IntervaloFormatado ? 2 : 1];
            for (int i = 0; i < controles.Length; i++)
            {
                controles[i] = CriaControle();
                controles[i].Name = i == 0 ? NomeControl : NomeControl + "_fim";
            }
            return controles;
        }

        /// <summary>The records this field keeps: its own filter's, or those in the range or containing the text.</summary>
        internal IEnumerable<T> Filtra(object sender, IEnumerable<T> lista)
        {
            if (Filtro != null)
                return Filtro(sender, new OnFiltrarCustomEventArgs<T>(this, lista));
            var valores = Valores;
            if (TipoFiltro == TipoFiltro.Numero)
                return lista.Where(x => Campo(x).CompareTo(valores[0]) >= 0 && Campo(x).CompareTo(valores[1]) <= 0);
            if (TipoFiltro == TipoFiltro.Intervalo || TipoFiltro == TipoFiltro.IntervaloFormatado)
                return lista.Where(x => (controles[0].Text.Trim().Length == 0 || Campo(x).CompareTo(valores[0]) >= 0) && (controles[1].Text.Trim().Length == 0 || Campo(x).CompareTo(valores[1]) <= 0));
            string texto = (string) valores[0];
            return lista.Where(x => (Campo(x)?.ToString() ?? string.Empty).IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
