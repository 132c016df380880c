/*
 * Persists collective substituted contributions and the per-employee entries they group, then
 * mirrors the results into the editor's list and filter. The save and delete handlers write
 * through ContribuicaoSubstituidaBiz and replace e.Registros with rebuilt initial/edited pairs.
 * The RegistrosGravados and RegistrosExcluidos handlers apply those pairs to the synchronized list
 * and to FiltroHelper, where a null or emptied record means the row is removed. Busca and the
 * MostraContribuicoes overloads reload the list from BuscaColetivas, sorted. Handlers are attached
 * in the constructor and detached in Dispose.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Ocorrencias;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Configurations;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using System;

namespace FPContSub
{
    [RegistroType(typeof(ContribuicaoSubstituidaColetiva))]
    public class ColetivoRegistroEditor : ContribuicaoRegistroEditor
    {
        /// <summary>
        /// The list-update handlers dereference this without a null check, so it must be assigned
        /// before any save or delete reaches them.
        /// </summary>
        public FiltroHelper<ContribuicaoSubstituidaColetiva> FiltroHelper { get; set; }

        public ColetivoRegistroEditor()
        {
            // Outside design mode only, the editor hooks the company-initialization event and its
            // own four save/delete events.
            if (!DesignMode)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        /// <summary>
        /// RadarInstance keeps a reference to this editor through its event until the handler is
        /// removed here, so each subscription made in the constructor is undone before base
        /// disposal.
        /// </summary>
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
        /// Edited and initial arrays are parallel: index i pairs each edited collective with its
        /// state before editing, and both are cast to the collective type.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();
            var ocorrencias = new OcorrenciaCollection();

            for (var i = 0; i < editados.Length; i++)
            {
                #region Passa ChaveComposta

                var editado = (ContribuicaoSubstituidaColetiva)editados[i];
                var inicial = (ContribuicaoSubstituidaColetiva)iniciais[i];

                // An Id of 0 marks a collective never saved, so it has no stored employees to
                // reconcile.
                if (inicial.Id != 0)
                {
                    // A changed period deletes the whole stored collective, and the edited one is
                    // then saved as a new collective with Posicao reset.
                    if (editado.InicioPeriodo != inicial.InicioPeriodo)
                    {
                        ContribuicaoSubstituidaBiz.Exclui(inicial);
                        editado.Codigo.Posicao = 0;
                        // Exclui has already emptied the old group, so no employee is dropped here;
                        // each gets Id 0 so it is saved as a new entry under the new period.
                        editado.Funcionarios.RemoveAll(x => inicial.TemFuncionario(x));
                        foreach (var func in editado.Funcionarios)
                        {
                            func.Id = 0;
                        }
                    }
                    else
                    {
                        // Example: stored employees {1,2,3}, edited {1,3}, so removidos is [2] and
                        // only employee 2's entry is deleted.
                        var removidos = inicial.GetFuncionarios().Where(x => !editado.TemFuncionario(x)).ToArray();
                        if (removidos.Length > 0)
                        {
                            ContribuicaoSubstituidaBiz.Exclui(ref inicial, removidos);
                            // Exclui updates inicial by ref, and the union merges what it still
                            // holds back into the edited employee set.
                            editado.SetFuncionarios(editado.Funcionarios.Union(inicial.Funcionarios).ToArray());
                        }
                    }
                }

                #endregion

                // Taken before the loop, which removes and re-adds keys on editado while it runs.
                var novos = editado.GetFuncionarios();

                if (editado.TemFuncionarios())
                {
                    // The composite key's month follows the start of the period, so a changed
                    // period also changes Codigo.
                    editado.Codigo.MesAno = editado.InicioPeriodo;
                    if (editado.Id == 0)
                    {
                        // A new collective is saved first, so its Id exists for IdColetivo on each
                        // employee entry below.
                        ContribuicaoSubstituidaBiz.Grava(ref editado);
                    }

                    foreach (var func in novos)
                    {
                        // Employees that Le cannot find keep their key unchanged and get no entry
                        // saved.
                        var funcionario = FuncionarioBiz.Le(func.IdFuncionario);
                        if (funcionario != null)
                        {
                            // The old key is removed and replaced only after a successful save,
                            // with the key the saved entry returns; if the save fails, the
                            // employee stays removed from editado.
                            editado.RemoveFuncionario(func);
                            var chave = new ChaveCompostaFuncionario(editado.InicioPeriodo, func.IdFuncionario, func.Id);
                            var cont = new ContribuicaoSubstituida(editado) { Codigo = chave, IdColetivo = editado.Id };
                            try
                            {
                                ContribuicaoSubstituidaBiz.Grava(ref cont);
                                editado.AdicionaFuncionario(cont.ChaveFuncionario);
                            }
                            catch (WKConsistenciaException ex)
                            {
                                // Consistency failures are collected rather than rethrown, so one
                                // bad employee does not stop the others from being saved.
                                ocorrencias.Add(new OcorrenciaCalculoException(RadarInstance.EmpresaAtual.Empresa, funcionario, "Não foi possível a gravação da contribuição ao " + Funcionario.DescricaoTela + ".", ex.Message));
                            }

                        }

                    }
                    // The second save stores the employee keys now carrying the saved entries'
                    // Ids.
                    ContribuicaoSubstituidaBiz.Grava(ref editado);
                }
                else
                {
                    // With no employees left nothing is saved, and the pre-edit object takes the
                    // place of the edited one.
                    editado = inicial;
                }

                // A null edited side tells OnRegistrosGravados to drop the row.
                registros.Add(new Registro(iniciais[i], editado.TemFuncionarios() ? editado : null));
            }

            // All failures from every pair are shown together, once, after the loop.
            MostraOcorrencias(ocorrencias);

            // The event's records are replaced so the post-save handler sees the saved objects,
            // not the ones the user edited.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        /// <summary>
        /// Returns without showing anything when there are no occurrences; otherwise it opens a
        /// grid with the Funcionario and Message columns, owned by the main form.
        /// </summary>
        private static void MostraOcorrencias(WK.OcorrenciaCollection ocorrencias)
        {
            if (ocorrencias.Count <= 0)
            {
                return;
            }

            var colunasOcorrencias = new WKGridColumnCollection(new[] {
                    new WKGridColumn(WK.StringHelper.FirstCharToUpper(Funcionario.DescricaoTela), 200, "Funcionario"),
                    new WKGridColumn("Descrição", 350, "Message")});

            OcorrenciaForm.MostraOcorrencias(ocorrencias, colunasOcorrencias, RadarWinApp.Current.MainForm, "");
        }

        /// <summary>
        /// Only pairs whose edited side has employees are kept in e.Registros; the others are
        /// dropped.
        /// </summary>
        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            Recupera();

            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();

            for (var i = 0; i < editados.Length; i++)
            {
                var inicial = (ContribuicaoSubstituidaColetiva)iniciais[i];
                var editado = (ContribuicaoSubstituidaColetiva)editados[i];
                if (editado.TemFuncionarios())
                {
                    var lFuncsInicial = new List<ChaveFuncionario>(inicial.GetFuncionarios());
                    var lFuncsEditado = new List<ChaveFuncionario>(editado.GetFuncionarios());
                    // Leaves the stored employees that are not in the edited set, which decides
                    // between deleting the whole collective and deleting part of it.
                    lFuncsInicial.RemoveAll(lFuncsEditado.Contains);
                    if (lFuncsInicial.Count == 0)
                    {
                        // The edited set covers every stored employee, so the whole collective is
                        // deleted, and inicial is emptied so OnRegistrosExcluidos removes its row.
                        ContribuicaoSubstituidaBiz.Exclui(ref editado, null);
                        inicial.LimpaFuncionarios();
                    }
                    else
                    {
                        // Example: stored {1,2,3}, edited {1,2}, so employees 1 and 2 are deleted
                        // and inicial, updated by ref, keeps employee 3.
                        ContribuicaoSubstituidaBiz.Exclui(ref inicial, lFuncsEditado.ToArray());
                    }
                    registros.Add(new Registro(inicial, editado));
                }
            }

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        /// <summary>
        /// The lock check reads only the first selected record. base.Exclui runs only after the
        /// user answers Yes, because &amp;&amp; short-circuits.
        /// </summary>
        public override bool Exclui()
        {
            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos &&
                ((ContribuicaoSubstituidaColetiva)Selecionados[0].Editado).InicioPeriodo <= this.BloquearAte)
            {
                MessageBox.Show(string.Format("Não é permitido excluir contribuições com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", BloquearAte.ToString()),
                      "Radar Folha",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning,
                      MessageBoxDefaultButton.Button1);
                return false;
            }
            return MessageBox.Show("Tem certeza que deseja excluir esta contribuição para os empregados selecionados?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes
                          && base.Exclui();
        }

        /// <summary>
        /// A collective that still has employees after a partial delete is refreshed in place; one
        /// with no employees left is removed from both the list and the filter.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var lista = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro reg in e.Registros)
            {
                var inicial = (ContribuicaoSubstituidaColetiva)reg.Inicial;

                var i = lista.IndexOf(inicial);

                if (i != -1)
                {
                    if (inicial.TemFuncionarios())
                    {
                        lista[i] = inicial;

                        FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { inicial });
                    }
                    else
                    {
                        lista.RemoveAt(i);

                        FiltroHelper.ExcluiRegistro(x => x.Codigo, new[] { inicial });
                    }
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var lista = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro reg in e.Registros)
            {
                var inicial = (ContribuicaoSubstituidaColetiva)reg.Inicial;
                var editado = (ContribuicaoSubstituidaColetiva)reg.Editado;

                var i = lista.IndexOf(inicial);

                // A collective that was new or whose key changed is handled as an addition: its
                // old row is refreshed or removed, and the saved one is appended.
                if (inicial.Id == 0 || (editado != null && inicial.Codigo != editado.Codigo))
                {
                    if (i != -1)
                    {
                        if (inicial.TemFuncionarios())
                        {
                            lista[i] = inicial;

                            FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { inicial });
                        }
                        else
                        {
                            lista.RemoveAt(i);

                            FiltroHelper.ExcluiRegistro(x => x.Codigo, new[] { inicial });
                        }
                    }

                    if (editado != null)
                    {
                        lista.Add(editado);

                        FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { editado });
                    }
                }
                else if (i != -1)
                {
                    if (editado != null)
                    {
                        lista[i] = editado;

                        FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { editado });
                    }
                    else
                    {
                        lista.RemoveAt(i);

                        FiltroHelper.ExcluiRegistro(x => x.Codigo, new[] { inicial });
                    }
                }
            }
        }

        public void Busca()
        {
            Busca(new ContribuicaoSubstituidaFiltro());
        }

        /// <summary>
        /// The list is cleared and refilled in the collective's own sort order.
        /// </summary>
        public void Busca(ContribuicaoSubstituidaFiltro filtro)
        {
            var lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();
            var cont = ContribuicaoSubstituidaBiz.BuscaColetivas(filtro).ToArray();
            Array.Sort(cont);
            lista.AddRange(cont);
        }

        public override void MostraContribuicoesPeriodo(MesAno mesAno)
        {
            // A single month is shown as a range that starts and ends on that month.
            MostraContribuicoesPeriodo(mesAno, mesAno);
        }

        public override void MostraContribuicoesPeriodo(MesAno inicial, MesAno final)
        {
            // The requested range is clamped to the visualization window. Example: a request for
            // Jan–Dec with a window of Mar–Jun searches Mar–Jun.
            var filtro = new ContribuicaoSubstituidaFiltro
            {
                InicioPeriodo = MesAno.Max(inicial, this.InicioVisualizacao),
                FinalPeriodo = MesAno.Min(final, this.TerminoVisualizacao)
            };
            var arrCont = ContribuicaoSubstituidaBiz.BuscaColetivas(filtro);
            Array.Sort(arrCont);
            var lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();
            lista.AddRange(arrCont);
        }

        public override void MostraContribuicoesFuncionario(uint idFuncionario)
        {
            // The search filters only by this employee, with no period limit.
            var filtro = new ContribuicaoSubstituidaFiltro();
            filtro.AdicionaFuncionario(new[] { idFuncionario });
            var cont = ContribuicaoSubstituidaBiz.BuscaColetivas(filtro);
            Array.Sort(cont);

            var lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();
            lista.AddRange(cont);
        }
    }
}
