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
    /// one for a text, a number, a choice) and how it filters: the range, the text contained, or the
    /// value (or one of the values) chosen. A field whose controls are all blank filters nothing.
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

        private Func<Control, bool> Informado { get; set; } = c => c.Text.Trim().Length > 0;

        private bool TemDuasPontas => TipoFiltro == TipoFiltro.Numero || TipoFiltro == TipoFiltro.FiltroPlanoContas || TipoFiltro == TipoFiltro.Comparacao || TipoFiltro == TipoFiltro.Intervalo || TipoFiltro == TipoFiltro.IntervaloFormatado || TipoFiltro == TipoFiltro.Periodo;

        /// <summary>Whether the control chooses several values (the items of a list), any of which the field may equal.</summary>
        private bool multiplo;

        /// <summary>The records listed when the window was made (for controls that offer only their values).</summary>
        private IEnumerable<T> registrosView = new T[0];

        public CampoFiltro<T> MaskedTextBox(string mascara) => MaskedTextBox(mascara, false);

        public CampoFiltro<T> BaseEnumComboBox<TEnum>() where TEnum : struct => BaseEnumComboBox<TEnum>(false);

        /// <summary>A box written through the mask ('#' a digit); the field must contain what is typed.</summary>
        public CampoFiltro<T> MaskedTextBox(string mascara, bool mostrarMascaraSempre)
        {
            CriaControle = () => new WK.Radar.Windows.MascaraTextBox { Mascara = mascara, MostrarMascaraSempre = mostrarMascaraSempre };
            LeValor = c => c.Text.Trim();
            Informado = c => c.Text.Any(char.IsDigit);
            return this;
        }

        /// <summary>A date box (a range of two under TipoFiltro.Periodo); a blank one filters nothing.</summary>
        public CampoFiltro<T> DataTextBox(TipoDataTextBox tipo)
        {
            CriaControle = () => new DataTextBox { Tipo = tipo };
            LeValor = c => tipo == TipoDataTextBox.MesAno ? (object) ((DataTextBox) c).MesAno : ((DataTextBox) c).Data;
            Informado = c => ((DataTextBox) c).Informado;
            return this;
        }

        /// <summary>A choice of the enumeration's values (filtradosPelaView: only those of the records listed); the field must equal it.</summary>
        public CampoFiltro<T> BaseEnumComboBox<TEnum>(bool ordenacaoAlfabetica = false, bool filtradosPelaView = false) where TEnum : struct
        {
            CriaControle = () =>
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
                combo.Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
                var valores = Enum.GetValues(typeof(TEnum)).Cast<Enum>().Where(v => !filtradosPelaView || registrosView.Any(r => Equals(Campo(r), v)));
                combo.Items.Add(string.Empty);
                combo.Items.AddRange((ordenacaoAlfabetica ? valores.OrderBy(v => v.GetDescricao()) : valores).Cast<object>().ToArray());
                return combo;
            };
            LeValor = c => ((ComboBox) c).SelectedItem;
            Informado = c => ((ComboBox) c).SelectedItem is Enum;
            return this;
        }

        /// <summary>A box of several items of the eSocial table (chosen by id or with F4); the field must equal the key of one of them.</summary>
        public CampoFiltro<T> ItensTabelaESocialSelecaoMultipla<TItem, TControl>(Func<TItem, IComparable> chave, WK.Radar.Objetos.TipoTabelaESocial tabela)
            where TItem : class
            where TControl : WK.Radar.Windows.ItensTabelaESocialTextBoxSelecaoMultipla, new()
        {
            Filtro = Filtro ?? ((s, a) => a.ListaFiltrada.Where(x => a.CampoFiltro.Valores.OfType<TItem>().Any(o => Compara(chave(o), Campo(x)) == 0)));
            return Multiplo(() => new TControl { Tabela = tabela, TemBotaoF4 = true }, c => ((TControl) c).ItensSelecionados);
        }

        /// <summary>The values typed in the field's controls, in their order; the items chosen in a multiple-choice control.</summary>
        public ValoresFiltro Valores => new ValoresFiltro((controles ?? new Control[0]).SelectMany(c => multiplo ? ((System.Collections.IEnumerable) LeValor(c)).Cast<object>() : new[] { LeValor(c) }));

        public bool Ativo => controles != null && controles.Any(Informado);

        public PrioridadeFiltro Prioridade { get; private set; }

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
            // A range of the chart-of-accounts kind, and a field given no kind (which the form filters
            // itself, as 009's Número), read their numbers as decimals.
            LeValor = c => TipoFiltro == TipoFiltro.FiltroPlanoContas || TipoFiltro == TipoFiltro.String ? Convert.ToDecimal(((NumericTextBox<TNumero>) c).Valor) : (object) ((NumericTextBox<TNumero>) c).Valor;
            return this;
        }

        public CampoFiltro<T> WKTextBox()
        {
            CriaControle = () => new WKTextBox();
            LeValor = c => c.Text.Trim();
            return this;
        }

        /// <summary>Hour boxes ("HH:mm"); the field's text is compared with the hours typed.</summary>
        /// <summary>The plain text box.</summary>
        public CampoFiltro<T> WKTextBoxPadrao() => WKTextBox();

        public CampoFiltro<T> HoraTextBox()
        {
            CriaControle = () => new HoraTextBox { Mask = "00:00", PromptChar = '0' };
            LeValor = c => ((HoraTextBox) c).HoraValue.ToStringHorasMinutos();
            Informado = c => ((HoraTextBox) c).HoraValue.Valor != TimeSpan.Zero;
            return this;
        }

        public CampoFiltro<T> DataTextBox()
        {
            CriaControle = () => new DataTextBox();
            LeValor = c => ((DataTextBox) c).Data;
            return this;
        }

        /// <summary>A look-up box; the field must equal the value chosen in it.</summary>
        public CampoFiltro<T> F4TextBox<TTextBox>() where TTextBox : Control, IF4TextBox, new()
        {
            CriaControle = () => new TTextBox();
            LeValor = c => ((TTextBox) c).ValorSelecionado;
            Filtro = Filtro ?? ((s, a) => a.ListaFiltrada.Where(x => Equals(Campo(x), a.CampoFiltro.Valores[0])));
            return this;
        }

        /// <summary>A box of several values of the enumeration (CheckableTextBox); the field equals one of them.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>(int digitos, string[] filtro) where TEnum : struct
        {
            return Multiplo(() => new CheckableTextBox<TEnum>(digitos, filtro), c => ((CheckableTextBox<TEnum>) c).ItensSelecionados);
        }

        /// <summary>A box of several values of the enumeration, all of them offered.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>(int digitos) where TEnum : struct
        {
            return CheckableTextBox<TEnum>(digitos, null);
        }

        /// <summary>A box of any values of the enumeration.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>() where TEnum : struct => CheckableTextBox<TEnum>(0, null);

        /// <summary>A box of the values of the enumeration whose names or descriptions filtro gives.</summary>
        public CampoFiltro<T> CheckableTextBox<TEnum>(int digitos, bool porDescricao, string[] filtro) where TEnum : struct =>
            CheckableTextBox<TEnum>(digitos, porDescricao ? Enum.GetValues(typeof(TEnum)).Cast<Enum>().Where(v => filtro.Contains(v.GetDescricao())).Select(v => v.ToString()).ToArray() : filtro);

        public CampoFiltro<T> ComPrioridade(PrioridadeFiltro prioridade)
        {
            Prioridade = prioridade;
            return this;
        }

        /// <summary>A list of the enum's values (less those named in ocultos), blank first where vazio; the field equals the one chosen.</summary>
        public CampoFiltro<T> BaseEnumComboBox<TEnum>(bool multiplo, string[] ocultos, bool vazio) where TEnum : struct
        {
            CriaControle = () =>
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                if (vazio)
                    combo.Items.Add(string.Empty);
                foreach (var valor in Enum.GetValues(typeof(TEnum)).Cast<object>().Where(v => ocultos == null || !ocultos.Contains(v.ToString())))
                    combo.Items.Add(valor);
                return combo;
            };
            LeValor = c => ((ComboBox) c).SelectedItem as IComparable ?? string.Empty;
            return this;
        }

        /// <summary>A list of the enum's values less valoresExcluidos, blank first where incluiVazio; the field equals the one chosen.</summary>
        public CampoFiltro<T> BaseEnumComboBox<TEnum>(bool incluiVazio, params TEnum[] valoresExcluidos) where TEnum : struct =>
            BaseEnumComboBox<TEnum>(false, (valoresExcluidos ?? new TEnum[0]).Select(v => v.ToString()).ToArray(), incluiVazio);

        /// <summary>A choice of "Sim" or "Não" for a yes-or-no field.</summary>
        public CampoFiltro<T> TipoDecisaoComboBox()
        {
            CriaControle = () => new TipoDecisaoComboBox();
            // The decision chosen; without a filter of the form's own, a yes-or-no field must match it.
            LeValor = c => ((TipoDecisaoComboBox) c).Sim ? WK.Radar.Objetos.TipoDecisao.Sim : WK.Radar.Objetos.TipoDecisao.Não;
            Filtro = Filtro ?? ((s, a) => a.ListaFiltrada.Where(x => Equals(Campo(x), WK.Radar.Objetos.TipoDecisao.Sim.Equals(a.CampoFiltro.Valores[0]))));
            Informado = c => ((TipoDecisaoComboBox) c).Informado;
            return this;
        }

        /// <summary>A box of several items (TControl) chosen by code or with F4; filtro, where given, limits the items offered. Its items are the field's values; without a custom filter the field must equal the key (chave) of one of them.</summary>
        public CampoFiltro<T> F4TextBoxSelecaoMultipla<TItem, TControl>(Func<TItem, IComparable> chave, Func<TItem, bool> filtro = null)
            where TItem : class
            where TControl : WK.Radar.Windows.TextBoxSelecaoMultipla<TItem>, new()
        {
            Filtro = Filtro ?? ((s, a) => a.ListaFiltrada.Where(x => a.CampoFiltro.Valores.OfType<TItem>().Any(o => Compara(chave(o), Campo(x)) == 0)));
            return Multiplo(() => new TControl { FiltroItens = filtro, TemBotaoF4 = true }, c => ((TControl) c).ItensSelecionados);
        }

        /// <summary>A box of several third parties (TControl), chosen by code or with F4; the field must equal the key of one of them.</summary>
        public CampoFiltro<T> TerceiroSelecaoMultipla<TItem, TControl>(Func<TItem, IComparable> chave, object filtro)
            where TItem : class
            where TControl : WK.Radar.Windows.TextBoxSelecaoMultipla<TItem>, new()
        {
            return F4TextBoxSelecaoMultipla<TItem, TControl>(chave, filtro);
        }

        /// <summary>Compares a key with a field of another numeric type (an int id with a ushort one).</summary>
        private static int Compara(IComparable chave, object valor)
        {
            return chave.CompareTo(valor != null && valor.GetType() != chave.GetType() && valor is IConvertible && chave is IConvertible ? Convert.ChangeType(valor, chave.GetType()) : valor);
        }

        /// <summary>As above, with the Biz's filter object of the items (TerceiroFiltro, which names no criterion): all items offered.</summary>
        public CampoFiltro<T> F4TextBoxSelecaoMultipla<TItem, TControl>(Func<TItem, IComparable> chave, object filtro)
            where TItem : class
            where TControl : WK.Radar.Windows.TextBoxSelecaoMultipla<TItem>, new()
        {
            return F4TextBoxSelecaoMultipla<TItem, TControl>(chave, (Func<TItem, bool>) null);
        }

        /// <summary>Sets a property of the field's control (of type TControl) as it is made.</summary>
        public CampoFiltro<T> SetaPropriedadeControl<TControl, TValor>(Expression<Func<TControl, TValor>> propriedade, TValor valor) where TControl : Control
        {
            var cria = CriaControle;
            var info = (System.Reflection.PropertyInfo) ((MemberExpression) propriedade.Body).Member;
            CriaControle = () =>
            {
                var controle = cria();
                info.SetValue(controle, valor);
                return controle;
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

        private CampoFiltro<T> Multiplo(Func<Control> criaControle, Func<Control, System.Collections.IEnumerable> itens)
        {
            multiplo = true;
            CriaControle = criaControle;
            LeValor = itens;
            Informado = c => itens(c).Cast<object>().Any();
            return this;
        }

        internal Control[] CriaControles(IEnumerable<T> registros = null)
        {
            registrosView = registros ?? new T[0];
            controles = new Control[TemDuasPontas ? 2 : 1];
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
            if (TipoFiltro == TipoFiltro.FiltroPlanoContas)
                // A bound left blank leaves that end of the range open; numbers of other types compare as decimals.
                return lista.Where(x => (!Informado(controles[0]) || Campo(x).Compara(valores[0]) >= 0) && (!Informado(controles[1]) || Campo(x).Compara(valores[1]) <= 0));
            if (TipoFiltro == TipoFiltro.Periodo)
            {
                bool[] informados = controles.Select(Informado).ToArray();
                return lista.Where(x => (!informados[0] || ((DateTime) Campo(x)).Date >= (DateTime) valores[0]) && (!informados[1] || ((DateTime) Campo(x)).Date <= (DateTime) valores[1]));
            }
            if (TipoFiltro == TipoFiltro.Comparacao || TipoFiltro == TipoFiltro.Intervalo || TipoFiltro == TipoFiltro.IntervaloFormatado)
            {
                bool[] abertas = controles.Select(c => !Informado(c)).ToArray();
                return lista.Where(x => (abertas[0] || Campo(x).CompareTo(valores[0]) >= 0) && (abertas[1] || Campo(x).CompareTo(valores[1]) <= 0));
            }
            if (multiplo)
                // A value of flags is kept where it holds any flag chosen.
                return lista.Where(x => valores.Any(v => Campo(x).CompareTo(v) == 0 || (v is Enum e && e.GetType().IsDefined(typeof(FlagsAttribute), false) && EnumHelper.AnyFlagEquals(e, (Enum) Campo(x)))));
            if (!(valores[0] is string))
                return lista.Where(x => Campo(x).CompareTo(valores[0]) == 0);
            string texto = (string) valores[0];
            if (TipoFiltro == TipoFiltro.QuantidadeCaracteres)
                return lista.Where(x => (Campo(x)?.ToString() ?? string.Empty).StartsWith(texto, StringComparison.CurrentCultureIgnoreCase));
            return lista.Where(x => (Campo(x)?.ToString() ?? string.Empty).IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
