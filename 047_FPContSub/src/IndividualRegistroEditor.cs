/*
 * Editor for single substituted contributions, built on the base editor's save and delete events.
 * When a stored record's start period changes, saving deletes the stored record and saves the edit
 * as a new one. Any record that belonged to a group is taken out of that group first. After a save
 * or delete succeeds, the shared list and the filter helper are updated to match. BuscaTodos and
 * the Mostra methods refill the list from searches.
 */
namespace FPContSub
{
    using System;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Folha.Configurations;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows;
    using WK.Windows.Filtro;
    using WK.Windows.Forms;

    [RegistroType(typeof(ContribuicaoSubstituida))]
    public class IndividualRegistroEditor : ContribuicaoRegistroEditor
    {
        #region propriedades

        /// <summary>
        /// This must be set before any save or delete finishes, because both completion handlers
        /// call it without a null check.
        /// </summary>
        public FiltroHelper<ContribuicaoSubstituida> FiltroHelper { get; set; }

        #endregion

        public IndividualRegistroEditor()
        {
            // Together with the base class's AbriuEmpresa subscription, this routes both events to
            // the same handler, so it may run for either one.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            GravaRegistros += OnGravaRegistros;
            RegistrosGravados += OnRegistrosGravados;
            ExcluiRegistros += OnExcluiRegistros;
            RegistrosExcluidos += OnRegistrosExcluidos;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes the edited employee out of the group named by the stored record's IdColetivo. The
        /// group is saved if other employees remain and deleted if it is left empty. The edit's
        /// IdColetivo is cleared even when the group cannot be read.
        /// </summary>
        private void RemoveEmpregadoColetivo(ContribuicaoSubstituida inicial, ContribuicaoSubstituida editado)
        {
            if (inicial.IdColetivo != 0)
            {
                var coletivo = ContribuicaoSubstituidaBiz.LeColetivo(new ChaveCompostaFuncionario(inicial.InicioPeriodo, 0, inicial.IdColetivo));
                if (coletivo != null)
                {
                    coletivo.RemoveFuncionario(editado.ChaveFuncionario);
                    if (coletivo.TemFuncionarios())
                        ContribuicaoSubstituidaBiz.Grava(ref coletivo);
                    else
                        ContribuicaoSubstituidaBiz.Exclui(ref coletivo);
                }
                editado.IdColetivo = 0;
            }
        }

        /// <summary>
        /// Saves each pair itself, matching iniciais[i] with editados[i]. It then rebuilds the
        /// pairs in e from the edits as Grava returns them, so RegistrosGravados compares the
        /// stored values.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();

            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; ++i)
            {
                ContribuicaoSubstituida inicial = (ContribuicaoSubstituida)iniciais[i];
                ContribuicaoSubstituida editado = (ContribuicaoSubstituida)editados[i];

                // A stored record (Id not zero) that moves to another start period is deleted, and
                // its edit is saved as a new record. The edit goes to Grava with Posicao zero, not
                // the old period's position.
                if (inicial.Id != 0 && editado.InicioPeriodo != inicial.InicioPeriodo)
                {
                    ContribuicaoSubstituidaBiz.Exclui(inicial);
                    editado.Codigo.Posicao = 0;
                }

                // Every save of a grouped record leaves it outside any group, even when nothing
                // about the group was edited.
                RemoveEmpregadoColetivo(inicial, editado);

                try
                {
                    ContribuicaoSubstituidaBiz.Grava(ref editado);
                }
                catch (WKConsistenciaException) when (inicial.Id != 0 && editado.Id == 0)
                {
                    // A new start that a rule refuses stores the deleted record back as it was, and the
                    // form's copy keeps its position, so the next OK sees the record as stored.
                    ContribuicaoSubstituidaBiz.Grava(ref inicial);
                    editado.Codigo.Posicao = inicial.Codigo.Posicao;
                    // Rethrowing stops the loop: records earlier in the loop stay saved, later
                    // ones are not saved, and e keeps its original pairs.
                    throw;
                }
                // The stored copy stays untouched, so RegistrosGravados can spot a changed Codigo
                // by comparing it with the saved edit.
                registros.Add(new Registro(iniciais[i], editado));
            }

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        public void BuscaTodos()
        {
            // The search uses a filter left at its defaults, with no sorting and without the
            // visualization limits that the period method applies.
            ContribuicaoSubstituida[] contribuicoes = ContribuicaoSubstituidaBiz.Busca(new ContribuicaoSubstituidaFiltro());
            var dataSource = CollectionHelper.GetSynchronizedList(list);
            dataSource.Clear();
            dataSource.AddRange(contribuicoes);
        }

        public override bool Exclui()
        {
            // Only the first selected record is checked. With the setting on, a start period at or
            // before BloquearAte blocks deletion before the user is asked.
            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos && ((ContribuicaoSubstituida)Selecionados[0].Editado).InicioPeriodo <= BloquearAte)
            {
                MessageBox.Show($"Não é permitido excluir contribuições com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({BloquearAte}).",
                    "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // Because && short-circuits, base.Exclui runs only after the user answers Yes.
            return MessageBox.Show("Tem certeza que deseja excluir a contribuição selecionada?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes && base.Exclui();
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first pair is handled, and its edit is passed as both arguments, so its own
            // IdColetivo picks the group.
            var contribuicao = (ContribuicaoSubstituida)e.Registros[0].Editado;
            RemoveEmpregadoColetivo(contribuicao, contribuicao);
            ContribuicaoSubstituidaBiz.Exclui(contribuicao);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var collection = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                ContribuicaoSubstituida contribuicao = (ContribuicaoSubstituida)registro.Inicial;

                // A row not found in the list is also left alone in the filter helper.
                int index = collection.IndexOf(contribuicao);
                if (index != -1)
                {
                    collection.RemoveAt(index);
                    FiltroHelper.ExcluiRegistro(x => x.Codigo, contribuicao);
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var collection = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                var inicial = (ContribuicaoSubstituida)registro.Inicial;
                var editado = (ContribuicaoSubstituida)registro.Editado;

                // A changed Codigo, as after a move to another start period, means the filter
                // helper still holds the old key, so that entry is dropped first.
                if (inicial.Codigo != editado.Codigo)
                    FiltroHelper.ExcluiRegistro(x => x.Codigo, inicial);

                // A MinValue Codigo marks a record that was new before saving, so it is appended.
                // Otherwise the old row is replaced in place, and a row missing from the list is
                // not added.
                if (inicial.Codigo == ChaveCompostaFuncionario.MinValue)
                    collection.Add(editado);
                else
                {
                    int index = collection.IndexOf(inicial);
                    if (index != -1)
                        collection[index] = editado;
                }

                FiltroHelper.AtualizaRegistros(x => x.Codigo, editado);
            }
        }

        /// <summary>
        /// A single month is searched as the range from that month to itself.
        /// </summary>
        public override void MostraContribuicoesPeriodo(MesAno mesAno) => MostraContribuicoesPeriodo(mesAno, mesAno);
        public override void MostraContribuicoesPeriodo(MesAno inicial, MesAno final)
        {
            // The requested range is narrowed to the visualization limits, taking the later of the
            // two starts and the earlier of the two ends; a request wider than the limits on both
            // sides searches exactly the limits.
            var filtro = new ContribuicaoSubstituidaFiltro
            {
                InicioPeriodo = MesAno.Max(inicial, InicioVisualizacao),
                FinalPeriodo = MesAno.Min(final, TerminoVisualizacao)
            };
            var contribuicoes = ContribuicaoSubstituidaBiz.Busca(filtro);
            // Sorting uses the contributions' own comparison, so the grid shows that order, not
            // the search order.
            Array.Sort(contribuicoes);
            var dataSource = CollectionHelper.GetSynchronizedList(list);
            dataSource.Clear();
            dataSource.AddRange(contribuicoes);
        }

        public override void MostraContribuicoesFuncionario(uint idFuncionario)
        {
            var contribuicoesFuncionarioFilter = new ContribuicaoSubstituidaFiltro();
            // Only the employee is filtered, with no period limits, so contributions outside the
            // visualization range also appear.
            contribuicoesFuncionarioFilter.AdicionaFuncionario(idFuncionario);

            ContribuicaoSubstituida[] contribuicoesFuncionario = ContribuicaoSubstituidaBiz.Busca(contribuicoesFuncionarioFilter);
            Array.Sort(contribuicoesFuncionario);

            var dataSource = CollectionHelper.GetSynchronizedList(list);
            dataSource.Clear();
            dataSource.AddRange(contribuicoesFuncionario);
        }
    }
}
