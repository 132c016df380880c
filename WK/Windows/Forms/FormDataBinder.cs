namespace WK.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Binds controls to a record's properties by name: Mostra writes the record into the controls,
    /// Recupera reads the controls back into the record. A control with no property name (or an
    /// empty one) is left alone.
    /// </summary>
    [ProvideProperty("BindProperty", typeof(Control))]
    [ProvideProperty("BindActions", typeof(Control))]
    [ProvideProperty("BindFormat", typeof(Control))]
    public class FormDataBinder : Component, IExtenderProvider
    {
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");
        private readonly Dictionary<Control, string> propriedades = new Dictionary<Control, string>();
        private readonly Dictionary<Control, DataBindActions> acoes = new Dictionary<Control, DataBindActions>();
        private readonly Dictionary<Control, DataBindFormat> formatos = new Dictionary<Control, DataBindFormat>();

        public FormDataBinder()
        {
        }

        public FormDataBinder(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool CanExtend(object extendee) => extendee is Control;

        public string GetBindProperty(Control control) => propriedades.TryGetValue(control, out var p) ? p : null;

        public void SetBindProperty(Control control, string propriedade) => propriedades[control] = propriedade;

        public DataBindActions GetBindActions(Control control) => acoes.TryGetValue(control, out var a) ? a : DataBindActions.None;

        public void SetBindActions(Control control, DataBindActions acao) => acoes[control] = acao;

        public DataBindFormat GetBindFormat(Control control) => formatos.TryGetValue(control, out var f) ? f : DataBindFormat.None;

        public void SetBindFormat(Control control, DataBindFormat formato) => formatos[control] = formato;

        /// <summary>Stops binding the control.</summary>
        public void RemoveControl(Control control)
        {
            propriedades.Remove(control);
            acoes.Remove(control);
            formatos.Remove(control);
        }

        /// <summary>Writes the record into the controls; none (a blank item) clears them.</summary>
        public void Mostra(object registro)
        {
            foreach (var par in propriedades)
            {
                if (string.IsNullOrEmpty(par.Value))
                    continue;
                object dono;
                var propriedade = Propriedade(registro, par.Value, out dono);
                if (propriedade != null || registro == null)
                    Escreve(par.Key, dono == null ? null : propriedade.GetValue(dono, null));
            }
        }

        /// <summary>Shows the first record under edit (its edited copy); none clears nothing.</summary>
        public void Mostra(RegistroCollection registros)
        {
            if (registros.Count > 0 && registros[0].Editado != null)
                Mostra(registros[0].Editado);
        }

        public void Recupera(object registro)
        {
            foreach (var par in propriedades)
            {
                if (string.IsNullOrEmpty(par.Value))
                    continue;
                object dono;
                var propriedade = Propriedade(registro, par.Value, out dono);
                if (propriedade != null && dono != null && propriedade.CanWrite)
                    propriedade.SetValue(dono, Le(par.Key, propriedade.PropertyType), null);
            }
        }

        /// <summary>Reads the controls back into the first record's edited copy.</summary>
        public void Recupera(RegistroCollection registros) => Recupera(registros[0].Editado);

        /// <summary>The property at a path such as "Filial.Nome", and the object that holds it.</summary>
        private static PropertyInfo Propriedade(object registro, string caminho, out object dono)
        {
            dono = registro;
            PropertyInfo propriedade = null;
            var nomes = caminho.Split('.');
            for (int i = 0; i < nomes.Length; i++)
            {
                if (dono == null)
                    return null;
                propriedade = dono.GetType().GetProperty(nomes[i]);
                if (propriedade == null)
                    return null;
                if (i < nomes.Length - 1)
                    dono = propriedade.GetValue(dono, null);
            }
            return propriedade;
        }

        private static void Escreve(Control control, object valor)
        {
            if (control is DataTextBox data)
            {
                if (valor is DateTime)
                    data.Data = (DateTime) valor;
                else
                    data.MesAno = valor is MesAno ? (MesAno) valor : MesAno.MinValue;
            }
            else if (control is WKValorTextBox valorTextBox)
                valorTextBox.Valor = valor == null ? 0m : Convert.ToDecimal(valor);
            // An employee box shows the code of the employee whose id it is bound to.
            else if (control is WK.Radar.Windows.FuncionarioTextBox funcionario)
                funcionario.IdFuncionario = valor == null ? 0u : Convert.ToUInt32(valor);
            // A box that picks a record by its code shows the code of the record whose id it is bound to.
            else if (control is WK.Radar.Windows.F4TextBox f4 && !(valor is Enum || valor is string))
                f4.IdSelecionado = valor == null ? 0 : Convert.ToInt64(valor);
            else if (control is CheckBox check)
                check.Checked = valor is bool && (bool) valor;
            else if (control is HoraTextBox hora)
                hora.HoraValue = valor is Hora ? (Hora) valor : valor is TimeSpan ? new Hora((TimeSpan) valor) : Hora.Zero;
            else if (control is ComboBox combo)
                combo.SelectedItem = valor;
            else
                control.Text = valor == null ? string.Empty : Convert.ToString(valor, Cultura);
        }

        private static object Le(Control control, Type tipo)
        {
            var subjacente = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (control is DataTextBox data)
                return subjacente == typeof(DateTime) ? (object) data.Data : data.MesAno;
            if (control is CheckBox check)
                return check.Checked;
            if (control is WK.Radar.Windows.FuncionarioTextBox funcionario)
                return Convert.ChangeType(funcionario.IdFuncionario, subjacente);
            if (control is WK.Radar.Windows.F4TextBox f4 && !subjacente.IsEnum && subjacente != typeof(string))
                return Convert.ChangeType(f4.IdSelecionado, subjacente);
            if (control is HoraTextBox hora)
                return subjacente == typeof(TimeSpan) ? (object) hora.HoraValue.ToTimeSpan() : hora.HoraValue;
            if (control is ComboBox combo)
                return combo.SelectedItem;

            string texto = control is WKValorTextBox valor ? valor.Valor.ToString(Cultura) : control.Text.Trim();
            if (subjacente == typeof(string))
                return texto;
            if (subjacente.IsEnum && texto.Length > 0)
                return Enum.Parse(subjacente, texto);
            if (texto.Length == 0)
                return subjacente.IsValueType && tipo == subjacente ? Activator.CreateInstance(subjacente) : null;
            // A value of the suite's own (such as ChaveComposta) is read by its Parse.
            var parse = typeof(IConvertible).IsAssignableFrom(subjacente) ? null : subjacente.GetMethod("Parse", new[] { typeof(string) });
            if (parse != null && parse.IsStatic)
                return parse.Invoke(null, new object[] { texto });
            try
            {
                return Convert.ChangeType(texto, subjacente, Cultura);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return Activator.CreateInstance(subjacente);
            }
        }
    }
}
