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
        public object[] Valores => (controles ?? new Control[0]).Select(LeValor)
            .SelectMany(v => v is System.Collections.IEnumerable lista && !(v is string) ? lista.Cast<object>() : new[] { v }).ToArray();

        public PrioridadeFiltro Prioridade { get; private set; }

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

        public CampoFiltro<T> ComPrioridade(PrioridadeFiltro prioridade)
        {
            Prioridade = prioridade;
            return this;
        }

        /// <summary>A list of the enum's values (less those named in ocultos), blank first where vazio.</summary>
        public CampoFiltro<T> BaseEnumComboBox<TEnum>(bool multiplo, string[] ocultos, bool vazio) where TEnum : struct
        {
            CriaControle = () =>
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                if (vazio)
                    combo.Items.Add(string.Empty);
                foreach (var valor in Enum.GetNames(typeof(TEnum)).Where(n => !ocultos.Contains(n)))
                    combo.Items.Add(valor);
                return combo;
            };
            LeValor = c => c.Text.Trim();
            return this;
        }

        /// <summary>Records chosen by their codes (separated by commas) in the control of TControl.</summary>
        public CampoFiltro<T> F4TextBoxSelecaoMultipla<TItem, TControl>(Expression<Func<TItem, object>> chave)
            where TControl : Controles.SelecaoMultipla.TextBoxSelecaoMultipla<TItem>, new()
        {
            CriaControle = () => new TControl();
            LeValor = c => ((TControl) c).ItensSelecionados;
            return this;
        }

        public CampoFiltro<T> CheckableTextBox<TEnum>() where TEnum : struct => CheckableTextBox<TEnum>(0, false);

        public CampoFiltro<T> CheckableTextBox<TEnum>(int colunas, params string[] ocultos) where TEnum : struct => CheckableTextBox<TEnum>(colunas, false, ocultos);

        /// <summary>The enum's values (less those named in ocultos) typed by name or description, separated by commas.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>(int colunas, bool porDescricao, params string[] ocultos) where TEnum : struct
        {
            CriaControle = () => new WKTextBox();
            LeValor = c =>
            {
                var nomes = c.Text.Split(',', ';').Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
                return Enum.GetValues(typeof(TEnum)).Cast<Enum>()
                    .Where(v => !ocultos.Contains(v.ToString()) && !ocultos.Contains(v.GetDescricao()))
                    .Where(v => nomes.Any(n => string.Equals(n, v.ToString(), StringComparison.CurrentCultureIgnoreCase) || string.Equals(n, v.GetDescricao(), StringComparison.CurrentCultureIgnoreCase)))
                    .Cast<object>().ToList();
            };
            return this;
        }

        public CampoFiltro<T> WKTextBox()
        {
            CriaControle = () => new WKTextBox();
            LeValor = c => c.Text.Trim();
            return this;
        }

        internal Control[] CriaControles()
        {
            controles = new Control[TipoFiltro == TipoFiltro.Numero ? 2 : 1];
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
            string texto = (string) valores[0];
            return lista.Where(x => (Campo(x)?.ToString() ?? string.Empty).IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
