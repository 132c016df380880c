namespace WK.Windows.Forms
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;

    /// <summary>
    /// Drives the editing of records: showing one (a new one in inclusion, or copies of existing ones),
    /// reading the form back into it, saving and deleting, each through events that the form and the
    /// editor's subclass handle. Saving raises GravaRegistros and then RegistrosGravados; deleting
    /// raises ExcluiRegistros and then RegistrosExcluidos.
    /// </summary>
    public class RegistroEditor : Component
    {
        public event RegistroEventHandler MostraRegistros;
        public event RegistroEventHandler RecuperaRegistros;
        public event RegistroEventHandler GravaRegistros;
        public event RegistroEventHandler RegistrosGravados;
        public event RegistroEventHandler ExcluiRegistros;
        public event RegistroEventHandler RegistrosExcluidos;

        public RegistroEditor()
        {
            var atributo = GetType().GetCustomAttribute<RegistroTypeAttribute>();
            RegistroType = atributo?.Tipo;
        }

        public Type RegistroType { get; set; }

        public virtual object DataSource => null;

        /// <summary>Shows only these of the records; an editor without a filtered list ignores it.</summary>
        public virtual void SetDataSourceFiltrado(ArrayList lista)
        {
        }

        /// <summary>The grid that lists the records; set by the grid itself.</summary>
        public WKGrid Grid { get; set; }

        /// <summary>The records now shown in the form.</summary>
        public RegistroCollection Selecionados { get; private set; } = new RegistroCollection();

        public bool EmInclusao { get; private set; } = true;

        public bool EstaMostrandoRegistro { get; private set; }

        public Registro RegistroAtual => Selecionados.Count > 0 ? Selecionados[0] : null;

        /// <summary>Shows a new, empty record; not while GravacaoRecusada.</summary>
        public virtual void OnInclusao()
        {
            if (RegistroType == null || GravacaoRecusada)
                return;
            object novo = Activator.CreateInstance(RegistroType);
            EmInclusao = true;
            Mostra(new RegistroCollection { new Registro(novo, Copia(novo)) { IsNew = true } });
        }

        public void EditaRegistros(params object[] registros)
        {
            EditaRegistros(registros, false);
        }

        /// <summary>Shows copies of the records for editing; with selecionaGrid the grid selects them too.</summary>
        public virtual void EditaRegistros(object[] registros, bool selecionaGrid)
        {
            if (registros == null || registros.Length == 0)
                return;
            EmInclusao = false;
            var colecao = new RegistroCollection();
            colecao.AddRange(registros.Select(r => new Registro(r, Copia(r))));
            if (selecionaGrid && Grid != null)
                Grid.Seleciona(registros);
            Mostra(colecao);
        }

        /// <summary>Shows copies of the records; with inclusao they are shown as new records, to be included.</summary>
        public virtual void EditaRegistros(object[] registros, bool selecionaGrid, bool inclusao)
        {
            if (!inclusao || registros == null || registros.Length == 0)
            {
                EditaRegistros(registros, selecionaGrid);
                return;
            }
            EmInclusao = true;
            var colecao = new RegistroCollection();
            colecao.AddRange(registros.Select(r => new Registro(r, Copia(r))));
            Mostra(colecao);
        }

        private void Mostra(RegistroCollection registros)
        {
            Selecionados = registros;
            EstaMostrandoRegistro = true;
            try
            {
                MostraRegistros?.Invoke(this, new RegistroEventArgs(registros));
            }
            finally
            {
                EstaMostrandoRegistro = false;
            }
        }

        /// <summary>Reads the form back into the edited copies.</summary>
        public virtual void Recupera()
        {
            RecuperaRegistros?.Invoke(this, new RegistroEventArgs(Selecionados));
        }

        /// <summary>Saves the edited records; a rule that refuses them shows its message, nothing is saved and the records stay shown as typed.</summary>
        public virtual bool Grava() => Grava(null);

        /// <summary>As Grava, handing tag to the handlers (RegistroEventArgs.Tag).</summary>
        public virtual bool Grava(object tag)
        {
            GravacaoAbortada = GravacaoRecusada = false;
            var e = new RegistroEventArgs(Selecionados) { Tag = tag };
            try
            {
                GravaRegistros?.Invoke(this, e);
            }
            catch (WKConsistenciaException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, WK.Windows.WinApp.Current?.Titulo ?? string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                GravacaoRecusada = true;
                System.Windows.Forms.Application.Idle += FimRecusa;
                return false;
            }
            // A save run on another thread tells its listeners on the thread of the editor's grid.
            if (Grid != null && Grid.InvokeRequired)
                Grid.Invoke((Action) (() => RegistrosGravados?.Invoke(this, e)));
            else
                RegistrosGravados?.Invoke(this, e);
            return true;
        }

        /// <summary>
        /// Set by a save that a rule refused, until the program is idle again or the next save: the OnInclusao or
        /// LimpaCampos that an OK handler calls after Grava, without looking at its result, leaves the records as typed.
        /// </summary>
        public bool GravacaoRecusada { get; private set; }

        private void FimRecusa(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Idle -= FimRecusa;
            GravacaoRecusada = false;
        }

        /// <summary>Tells the listeners that these records were saved.</summary>
        public void InvokeRegistrosGravados(RegistroEventArgs e) => RegistrosGravados?.Invoke(this, e);
        /// <summary>InvokeRegistrosGravados, as an editor that saves by its own way calls it.</summary>
        protected void DisparaRegistrosGravados(RegistroEventArgs e) => InvokeRegistrosGravados(e);

        /// <summary>Set by AbortaGravacao while a save (run on another thread) goes on; the next save clears it.</summary>
        public bool GravacaoAbortada { get; private set; }

        /// <summary>Asks the save under way to stop.</summary>
        public void AbortaGravacao() => GravacaoAbortada = true;

        /// <summary>Deletes the records shown, then shows a new record unless a handler showed another or kept them; nothing happens in inclusion.</summary>
        public virtual bool Exclui()
        {
            if (EmInclusao || Selecionados.Count == 0)
                return false;
            var e = new RegistroEventArgs(Selecionados);
            var mostrados = e.Registros.ToArray();
            try
            {
                ExcluiRegistros?.Invoke(this, e);
            }
            catch (WKConsistenciaException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, WK.Windows.WinApp.Current?.Titulo ?? string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            RegistrosExcluidos?.Invoke(this, e);
            // A record the handlers kept (its Registro the one shown, not cleared, and still listed as it was or as edited: the
            // user said No, or 009 undid a posting) stays shown and is not told as deleted; one they cleared, handed back anew
            // (as 024 hands back a CAT marked Excluido) or took off the list was deleted.
            var lista = DataSource as IList;
            var mantidos = e.Registros.Count(r => mostrados.Contains(r) && r.Editado != null && lista != null && (lista.Contains(r.Inicial) || lista.Contains(r.Editado)));
            MostraExclusao(e.Registros.Count - mantidos);
            if (Selecionados == e.Registros && mantidos == 0)
                OnInclusao();
            return true;
        }

        /// <summary>Tells of the records Exclui deleted; an editor without a status bar says nothing.</summary>
        protected virtual void MostraExclusao(int excluidos)
        {
        }

        /// <summary>A deep copy, so that the form's edits leave the shown record as it was.</summary>
        protected internal static object Copia(object registro)
        {
            if (registro == null)
                return null;
            var clonavel = registro as ICloneable;
            if (clonavel != null)
                return clonavel.Clone();
            return JsonConvert.DeserializeObject(JsonConvert.SerializeObject(registro), registro.GetType());
        }
    }
}
