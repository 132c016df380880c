/*
 * Backs the editor form for rubrics (Evento records), where the record being worked on is always
 * Editor.Selecionados[0], with Inicial holding the loaded state and Editado the copy under edit.
 * Paired "available"/"selected" list boxes hold the vinculo, situação, folha, salário and
 * proporcionalização choices, and the Recupera methods turn the selected texts back into keys on
 * the Evento through the vinculos, situacoes, folhas and salarios dictionaries. Changing the rule
 * sets which of the Média or Adicional fields is shown and whether Valor can be edited. The
 * history methods ask the user how to record changes before a save. Other handlers wire toolbar
 * commands, copying, syncing with the standard table and teardown when the company is closed.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using WK.Windows.Forms;
using WK.Radar.Objetos;
using WK.Windows.Forms.Validators;
using System.Drawing;
using WK.Windows;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Windows;
using WK;

namespace DFEvento
{
    internal sealed partial class MainForm : EventoMainForm
    {
        #region Eventos e metodos
        /// <summary>
        /// Runs only when a company is open, the editor is inserting and the code box is enabled.
        /// If the typed code names a rubric that already exists in TabelaEditar, the editor
        /// switches from inserting to editing that existing record.
        /// </summary>
        private void codigoTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (RadarInstance.TemEmpresaAberta && Editor.EmInclusao && codigoTextBox.Enabled)
            {
                ushort idEvento = Conversao.ParaUshort(codigoTextBox.Text);

                // An id of zero is never looked up, so a zero code leaves the insertion as it is.
                if (idEvento > 0)
                {
                    Evento evento = Editor.EventoBiz.Existe(idEvento, TabelaEditar) as Evento;

                    if (evento != null)
                        Editor.EditaRegistros(new object[] { evento }, true);
                }
            }
        }
        /// <summary>
        /// Método que desenha os items do listbox, separando o código da descrição
        ///     para que possam ser alinhados.
        /// </summary>
        private void DesenhaItemsDoListBox(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so only the focus rectangle or the
            // background is painted.
            if (e.Index == -1)
            {
                if (((Control)sender).Focused)
                    e.DrawFocusRectangle();
                else
                    e.DrawBackground();
                return;
            }

            // The background is painted first so the text drawn below lands on top of it.
            e.DrawBackground();

            if (((Control)sender).Focused)
                e.DrawFocusRectangle();

            // The code gets a fixed column 20 pixels wide so the descriptions line up no matter
            // how wide each code is drawn.
            Rectangle rectCodigo = new Rectangle(
                e.Bounds.Location,
                new Size(
                    20, 
                    e.Bounds.Height
                )
            );

            // The description starts right after the code column and takes the rest of the width;
            // for bounds 200 pixels wide at X=0 it starts at X=20 and is 180 wide.
            Rectangle rectDescr = new Rectangle(
                new Point(rectCodigo.Location.X + rectCodigo.Width, e.Bounds.Y),
                new Size(e.Bounds.Width - rectCodigo.Width, e.Bounds.Height)
            );
			
			using (SolidBrush brush = new SolidBrush(e.ForeColor))
							{
								using (StringFormat format = new StringFormat())
								{
             // EllipsisWord shortens text that does not fit, ending at a word and adding an
             // ellipsis.
             format.Trimming = StringTrimming.EllipsisWord;
                    
				// Each item's text is expected to hold a two-character code, one separator
				// character and then the description: "01 Ativo" is drawn as "01" here and "Ativo"
				// next.
				e.Graphics.DrawString(
                ((ListBox)sender).Items[e.Index].ToString().Substring(0, 2),
                e.Font,
                brush,
                rectCodigo,
                format
            );
				// Remove(0, 3) drops the two code characters and the separator, leaving only the
				// description.
				e.Graphics.DrawString(
                ((ListBox)sender).Items[e.Index].ToString().Remove(0, 3),
                e.Font,
                brush,
                rectDescr,
                format
            );
				}
			}
        }
        #endregion

        #region Eventos do TabPage Outras Informações
        /// <summary>
        /// Compares the edited rubric with its counterpart in the standard rubric table and, if the
        /// user accepts the result, stores it as history and saves at once.
        /// </summary>
        private void diferencasButton_Click(object sender, EventArgs e)
        {
            // An IdPadrao of zero means there is no linked standard rubric to compare with, so the
            // user is told and nothing else happens.
            if (((Evento)Editor.Selecionados[0].Editado).IdPadrao == 0)
            {
                MessageBox("Esta rubrica não possui uma rubrica correspondente na tabela de rubricas padrão", FindForm().Text, MessageBoxIcon.Asterisk);
                return;
            }

            Evento rubrica = (Evento)Editor.Selecionados[0].Editado;

            // The finally block puts the cursor back even when one of the returns below leaves the
            // method early.
            try {
                Cursor = Cursors.WaitCursor;

                using (ComparacaoRubricasForm form = new ComparacaoRubricasForm(Modulos, true)) {
                    // The comparison uses the rubric's history for the month currently shown in
                    // historicoTextBox.
                    form.MostraDiferencasHistoricos(rubrica.GetHistorico(historicoTextBox.MesAno));

                    if (form.ShowDialog(FindForm()) == DialogResult.OK) {
                        Cursor = Cursors.WaitCursor;

                        // Nothing is changed unless changes are allowed starting at the month
                        // where the compared history begins.
                        if (PermiteAlteracao(form.Historico.Inicio, TipoAcaoItensEditor.Alterando)) {
                            // Cancel leaves without saving. Yes adds the compared history and
                            // applies the latest history, since GetHistorico(MesAno.MaxValue) asks
                            // for the last one. No lets the user choose a history in the list
                            // dialog.
                            switch (DesejaNovoHistorico()) {
                                case DialogResult.Cancel:
                                    return;
                                case DialogResult.Yes:
                                    rubrica.AdicionaHistorico(form.Historico);
                                    rubrica.AplicaHistorico(rubrica.GetHistorico(MesAno.MaxValue));
                                    break;
                                case DialogResult.No:
                                    using (ListaHistoricoRubricaForm frm = new ListaHistoricoRubricaForm(ModoListaHistorico.IncluirAlterar, rubrica, Limites, Modulos)) {
                                        if (frm.ShowDialog(this) == DialogResult.OK) {
                                            // The compared history takes the start month and note
                                            // of the history the user chose, and the rubric is
                                            // then set to the history at that month.
                                            form.Historico.Inicio = frm.Selecionado.Inicio;
                                            form.Historico.Observacao = frm.Selecionado.Observacao;

                                            rubrica.AdicionaHistorico(form.Historico);
                                            rubrica.AplicaHistorico(rubrica.GetHistorico(frm.Selecionado.Inicio));
                                        } else
                                            return;
                                    }
                                    break;
                            }

                            // The rubric is saved right away, not when the user next saves from
                            // the form.
                            try {
                                Editor.Grava();
                            } catch (Exception ex) {
                                // If the save fails, the error is shown and Editado is replaced by
                                // a clone of Inicial, which drops every change this handler made
                                // before the record is reopened.
                                MessageBox(ex.Message, FindForm().Text, MessageBoxIcon.Warning);

                                /* Recupera o Inicial para desfazer as alterações realizadas no Editado */
                                Editor.Selecionados[0].Editado = ((ICloneable)Editor.Selecionados[0].Inicial).Clone();

                                Editor.EditaRegistros(new object[] { Editor.Selecionados[0].Editado }, true);
                                wkGrid.Reload();
                                Editor.OnInclusao();

                                return;
                            }

                            // After a good save the record is reopened, and the grid reloaded, so
                            // the form shows the stored state.
                            Editor.EditaRegistros(new object[] { Editor.Selecionados[0].Editado }, true);
                            wkGrid.Reload();
                            Editor.OnInclusao();
                        }
                    }
                }
            } finally {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Métodos e eventos utilizado pelos campos genericos Media / Adicional
        /// <summary>
        /// Opens the shared extended-adicional dialog with the ids already chosen and the field's
        /// adicional type. The field's list changes only if the user confirms with OK.
        /// </summary>
        private void adicionalTextBox_BotaoEstendido_Click(object sender, EventArgs e)
        {
            AdicionaisBotaoEstendidoForm.IdsAdicionaisSelecionados = adicionalTextBox.IdsSelecionados;
            AdicionaisBotaoEstendidoForm.TipoAdicionalFiltro = adicionalTextBox.TipoAdicional;

            if (AdicionaisBotaoEstendidoForm.ShowDialog(FindForm()) == DialogResult.OK)
                adicionalTextBox.ObjetosSelecionados = GetListaAdicionais(AdicionaisBotaoEstendidoForm.IdsAdicionaisSelecionados);
        }

        /// <summary>
        /// Reads each id into an adicional object through AdicionalBiz, keeping the order and any
        /// repeats. A null or empty array gives null, not an empty list.
        /// </summary>
        private ArrayList GetListaAdicionais(ushort[] idsAdics)
        {
            if (idsAdics == null || idsAdics.Length == 0)
                return null;

            ArrayList adics = new ArrayList();
            foreach (ushort idAdd in idsAdics)
                adics.Add(adicionalTextBox.AdicionalBiz.Le(idAdd));

            return adics;
        }


        /// <summary>
        /// Shows either the Adicional field or the Média field for the rule's group. It also clears
        /// the value of the field that gets hidden on the edited Evento, so the new rule does not
        /// keep a choice made under the old one.
        /// </summary>
        private void ConfiguraCamposAdicionalMedia(TipoMedia tipoMediaRegra, TipoAdicional tipoAdicionalRegra, TipoGrupoRegra tipoGrupoRegra, string sDescricaoRegra = null)
        {
            // Assumes the first selected record's Editado is an Evento, since the assignments
            // below write to it without a null check.
            var eventoDescricaoSelecionada = Editor.Selecionados[0].Editado as Evento;
            if (tipoGrupoRegra == TipoGrupoRegra.Adicional)
            {
                adicionalTextBox.Visible = true;
                adicionalTextBox.Enabled = true;
                descAdicionalLabel.Visible = true;
                mediaEventoTextBox.Visible = false;
                mediaEventoTextBox.Enabled = false;
                descMediaLabel.Visible = false;

                eventoDescricaoSelecionada.IdMediaEvento = 0;
             
            }
            else
            {
                mediaEventoTextBox.Visible = true;
                // The Média field is shown for every non-Adicional group but can only be edited
                // when the group is Media.
                mediaEventoTextBox.Enabled = (tipoGrupoRegra == TipoGrupoRegra.Media);
                descMediaLabel.Visible = true;
                adicionalTextBox.Visible = false;
                adicionalTextBox.Enabled = false;
                descAdicionalLabel.Visible = false;

                eventoDescricaoSelecionada.IdsAdicionais = new ushort[0];
            }
            // The check is disabled while the adicional field is visible, that is, only for
            // the Adicional group.
            desconsiderarEventoCheckBox.Enabled = !adicionalTextBox.Visible; // para IR = Adicional, desabilito o check "Desconsiderar evento na maioria dos eSocial's de valores"

            if (tipoGrupoRegra == TipoGrupoRegra.Adicional)
                labelMediaAdicional.Text = "Adicional:";
            else
                labelMediaAdicional.Text = "Média:";

            // Percentual wins over Anos: a Percentual group, or a rule that EhRegraSaldoBancoHoras
            // accepts, labels the value "Percentual:" even if the adicional type is Anos.
            if (tipoGrupoRegra == TipoGrupoRegra.Percentual || EhRegraSaldoBancoHoras(sDescricaoRegra))
                labelValor.Text = "Percentual:";
            else if (tipoAdicionalRegra == TipoAdicional.Anos)
                labelValor.Text = "Anos:";
            else
                labelValor.Text = "Valor:";

            // When no rule is selected both fields get the Nenhum types passed in by the caller.
            mediaEventoTextBox.TipoMedia     = tipoMediaRegra;
            adicionalTextBox.TipoAdicional = tipoAdicionalRegra;
        }

        /// <summary>
        /// Copies the "disregard on pay slip" check box onto the edited Evento.
        /// </summary>
        private void RecuperaInfoSemHistorico(Evento eventoEditado)
        {
            eventoEditado.DesconsiderarRubricaReciboPagamento = desconsiderarRubricaReciboPagamentoCheckBox.Checked;
        }

        /// <summary>
        /// Rebuilds the proporcionalização set from scratch. Each selected text is matched back to
        /// its TipoSituacao by display text in the situacoes dictionary, taking the first match.
        /// </summary>
        private void RecuperaProporcionalizacoes(Evento evento)
        {
            evento.LimpaProporcionalizacoes();
            // Texts with no match in the dictionary are skipped, and the matching depends on each
            // display text being unique.
            foreach (string s in propSelecListBox.Items)
            {                
                foreach (KeyValuePair<TipoSituacao, string> item in situacoes)
                    if (item.Value == s)
                    {
                        evento.AdicionaProporcionalizacao(item.Key);
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds every filter of the Evento from the selected list boxes, each one cleared and
        /// then refilled, so whatever a list holds when this runs becomes the whole filter.
        /// </summary>
        private void RecuperaFiltros(Evento evento)
        {
            #region Vinculos

            // Each display text is looked up in the vinculos dictionary to get back its ushort
            // key.
            evento.LimpaVinculos();
            foreach (string s in vinSelecListBox.Items)
            {
                /* Percorre a lista de vinculos */
                foreach (KeyValuePair<ushort, string> item in vinculos)
                    if (item.Value == s)
                    {
                        evento.AdicionaVinculo(item.Key);
                        break;
                    }
            }

            #endregion

            #region Situacões

            evento.LimpaSituacoes();
            foreach (string s in sitSelecListBox.Items)
            {
                /* Percorre a lista de situações */
                foreach (KeyValuePair<TipoSituacao, string> item in situacoes)
                    if (item.Value == s)
                    {
                        evento.AdicionaSituacao(item.Key);
                        break;
                    }
            }

            #endregion

            #region Tipos de folha

            evento.LimpaTiposFolha();
            foreach (string s in folSelecListBox.Items)
            {
                /* Percorre a lista de Folhas */
                foreach (KeyValuePair<TipoFolha, string> item in folhas)
                    if (item.Value == s)
                    {
                        evento.AdicionaTipoFolha(item.Key);
                        break;
                    }
            }

            #endregion

            #region Tipos de salario

            evento.LimpaTiposSalario();
            foreach (string s in salSelecListBox.Items)
            {
                /* Percorre a lista de Salarios */
                foreach (KeyValuePair<TipoSalario, string> item in salarios)
                    if (item.Value == s)
                    {
                        evento.AdicionaTipoSalario(item.Key);
                        break;
                    }
            }

            #endregion

            #region CBO's

            // CBOs come from the selection field's chosen objects and are added by their Codigo,
            // with no text lookup.
            evento.LimpaCBOs();
            foreach (CBO cbo in selecaoCBOTextBox.ItensSelecionados)
            {
                evento.AdicionaCBO(cbo.Codigo);
            }

            #endregion
        }
        #endregion

        #region Eventos referentes ao tabpage vinculo

        /// <summary>
        /// SelectedItem is read again on every pass because removing the item changes the
        /// selection. The loop moves every selected item across and stops when none is left.
        /// </summary>
        private void addVinButton_Click(object sender, EventArgs e)
        {
            while (vinDispoListBox.SelectedItem != null)
            {
                vinSelecListBox.Items.Add(vinDispoListBox.SelectedItem);
                vinDispoListBox.Items.RemoveAt(vinDispoListBox.SelectedIndex);
            }

            // The vinculo check box is only enabled while at least one vinculo is selected.
            vinCheckBox.Enabled = (vinSelecListBox.Items.Count != 0);
        }

        private void addAllVinButton_Click(object sender, EventArgs e)
        {
            // Moves every available item across; if none was available the check box stays
            // disabled.
            vinSelecListBox.Items.AddRange(vinDispoListBox.Items);
            vinDispoListBox.Items.Clear();

            vinCheckBox.Enabled = (vinSelecListBox.Items.Count != 0);
        }

        private void remButton_Click(object sender, EventArgs e)
        {
            while (vinSelecListBox.SelectedItem != null)
            {
                vinDispoListBox.Items.Add(vinSelecListBox.SelectedItem);
                vinSelecListBox.Items.RemoveAt(vinSelecListBox.SelectedIndex);
            }

            // When the last item leaves the selected list the check box is also unchecked, so it
            // never stays checked with an empty filter.
            vinCheckBox.Enabled = (vinSelecListBox.Items.Count != 0);
            if (!vinCheckBox.Enabled)
                vinCheckBox.Checked = false;
        }

        /// <summary>
        /// Emptying the selected list always leaves the check box disabled and unchecked.
        /// </summary>
        private void remAllButton_Click(object sender, EventArgs e)
        {
            vinDispoListBox.Items.AddRange(vinSelecListBox.Items);
            vinSelecListBox.Items.Clear();

            vinCheckBox.Enabled = false;
            vinCheckBox.Checked = false;
        }

        #endregion

        #region Métodos referentes ao tabPage Situações

        /// <summary>
        /// Same move-selected pattern as the vinculo list, applied to situações and their check
        /// box.
        /// </summary>
        private void addSitButton_Click(object sender, EventArgs e)
        {
            while (sitDispoListBox.SelectedItem != null)
            {
                sitSelecListBox.Items.Add(sitDispoListBox.SelectedItem);
                sitDispoListBox.Items.RemoveAt(sitDispoListBox.SelectedIndex);
            }

            sitCheckBox.Enabled = (sitSelecListBox.Items.Count != 0);
        }

        private void addAllSitButton_Click(object sender, EventArgs e)
        {
            sitSelecListBox.Items.AddRange(sitDispoListBox.Items);
            sitDispoListBox.Items.Clear();

            sitCheckBox.Enabled = (sitSelecListBox.Items.Count != 0);
        }

        /// <summary>
        /// Unchecks the situação check box once no situação is left selected.
        /// </summary>
        private void remSitButton_Click(object sender, EventArgs e)
        {
            while (sitSelecListBox.SelectedItem != null)
            {
                sitDispoListBox.Items.Add(sitSelecListBox.SelectedItem);
                sitSelecListBox.Items.RemoveAt(sitSelecListBox.SelectedIndex);
            }

            sitCheckBox.Enabled = (sitSelecListBox.Items.Count != 0);
            if (!sitCheckBox.Enabled)
                sitCheckBox.Checked = false;
        }

        private void remAllSitButton_Click(object sender, EventArgs e)
        {
            sitDispoListBox.Items.AddRange(sitSelecListBox.Items);
            sitSelecListBox.Items.Clear();

            sitCheckBox.Enabled = false;
            sitCheckBox.Checked = false;
        }

        #endregion

        #region Métodos referentes ao tabPage Folha

        /// <summary>
        /// Same move-selected pattern for folha types and their check box.
        /// </summary>
        private void addFolButton_Click(object sender, EventArgs e)
        {
            while (folDispoListBox.SelectedItem != null)
            {
                folSelecListBox.Items.Add(folDispoListBox.SelectedItem);
                folDispoListBox.Items.RemoveAt(folDispoListBox.SelectedIndex);
            }

            folCheckBox.Enabled = (folSelecListBox.Items.Count != 0);
        }

        private void addAllFolButton_Click(object sender, EventArgs e)
        {
            folSelecListBox.Items.AddRange(folDispoListBox.Items);
            folDispoListBox.Items.Clear();

            folCheckBox.Enabled = (folSelecListBox.Items.Count != 0);
        }

        /// <summary>
        /// Unchecks the folha check box once no folha type is left selected.
        /// </summary>
        private void remFolButton_Click(object sender, EventArgs e)
        {
            while (folSelecListBox.SelectedItem != null)
            {
                folDispoListBox.Items.Add(folSelecListBox.SelectedItem);
                folSelecListBox.Items.RemoveAt(folSelecListBox.SelectedIndex);
            }

            folCheckBox.Enabled = (folSelecListBox.Items.Count != 0);
            if (!folCheckBox.Enabled)
                folCheckBox.Checked = false;
        }

        private void remAllFolButton_Click(object sender, EventArgs e)
        {
            folDispoListBox.Items.AddRange(folSelecListBox.Items);
            folSelecListBox.Items.Clear();

            folCheckBox.Enabled = false;
            folCheckBox.Checked = false;
        }

        #endregion

        #region Métodos referentes ao tabPage Salarios

        /// <summary>
        /// Same move-selected pattern for salário types and their check box.
        /// </summary>
        private void addSalButton_Click(object sender, EventArgs e)
        {
            while (salDispoListBox.SelectedItem != null)
            {
                salSelecListBox.Items.Add(salDispoListBox.SelectedItem);
                salDispoListBox.Items.RemoveAt(salDispoListBox.SelectedIndex);
            }

            salCheckBox.Enabled = (salSelecListBox.Items.Count != 0);
        }

        private void addAllSalButton_Click(object sender, EventArgs e)
        {
            salSelecListBox.Items.AddRange(salDispoListBox.Items);
            salDispoListBox.Items.Clear();

            salCheckBox.Enabled = (salSelecListBox.Items.Count != 0);
        }

        /// <summary>
        /// Unchecks the salário check box once no salário type is left selected.
        /// </summary>
        private void remSalButton_Click(object sender, EventArgs e)
        {
            while (salSelecListBox.SelectedItem != null)
            {
                salDispoListBox.Items.Add(salSelecListBox.SelectedItem);
                salSelecListBox.Items.RemoveAt(salSelecListBox.SelectedIndex);
            }

            salCheckBox.Enabled = (salSelecListBox.Items.Count != 0);
            if (!salCheckBox.Enabled)
                salCheckBox.Checked = false;
        }

        private void remAllSalButton_Click(object sender, EventArgs e)
        {
            salDispoListBox.Items.AddRange(salSelecListBox.Items);
            salSelecListBox.Items.Clear();

            salCheckBox.Enabled = false;
            salCheckBox.Checked = false;
        }

        #endregion

        #region Métodos referentes ao tabPage Proporcionalizacao

        /// <summary>
        /// The proporcionalização lists have no check box to keep in step; only the items move.
        /// </summary>
        private void addPropButton_Click(object sender, EventArgs e)
        {
            while (propDispoListBox.SelectedItem != null)
            {
                propSelecListBox.Items.Add(propDispoListBox.SelectedItem);
                propDispoListBox.Items.RemoveAt(propDispoListBox.SelectedIndex);
            }
        }

        private void addAllPropButton_Click(object sender, EventArgs e)
        {
            propSelecListBox.Items.AddRange(propDispoListBox.Items);
            propDispoListBox.Items.Clear();
        }

        private void remPropButton_Click(object sender, EventArgs e)
        {
            while (propSelecListBox.SelectedItem != null)
            {
                propDispoListBox.Items.Add(propSelecListBox.SelectedItem);
                propSelecListBox.Items.RemoveAt(propSelecListBox.SelectedIndex);
            }
        }

        private void remAllPropButton_Click(object sender, EventArgs e)
        {
            propDispoListBox.Items.AddRange(propSelecListBox.Items);
            propSelecListBox.Items.Clear();
        }

        #endregion

        #region Eventos para configurar componentes genericos

        /// <summary>
        /// Reacts to a new rule being chosen: sets whether Valor can be edited, zeroes Valor where
        /// the group change makes it meaningless and reconfigures the Média/Adicional fields.
        /// </summary>
        private void regraTextBox_RegistroChanged(object sender, EventArgs e)
        {
            // Skipped while a record is being shown, so loading a record does not reset its Valor
            // or clear its Média/Adicional values.
            if (mostrandoRegistro) return;			

            // The selected rule is read through reflection from the sender's RegraSelecionada
            // property.
            RegraDescricao regra = (RegraDescricao)ReflectionHelper.GetPropertyValue(sender, "RegraSelecionada");
            if (regra != null)
            {
                if (regra.HabilitarCampoValor || EhRegraSaldoBancoHoras(regra.Id.ClassName))
                {
                    // Valor is editable whenever the rule enables it or is a saldo banco horas
                    // rule. Otherwise it is editable only when the new rule is Percentual or
                    // Adicional and the original event was neither. Since && binds tighter than
                    // ||: a Percentual rule on a Nenhum event gives false||false||false, so Valor
                    // is editable; a Media rule gives true, so it is read-only.
                    valorTextBox.ReadOnly = false;
                }
                else
                {
                    // desabilita o campo Valor para as regras do tipo Percentual e Adicional (quando o evento for do tipo Percentual ou Adicional, respectivamente...)
                    valorTextBox.ReadOnly = regra.Grupo != TipoGrupoRegra.Percentual && regra.Grupo != TipoGrupoRegra.Adicional ||
                                            ((Evento)Editor.Selecionados[0].Inicial).GrupoRegra == TipoGrupoRegra.Percentual ||
                                            ((Evento)Editor.Selecionados[0].Inicial).GrupoRegra == TipoGrupoRegra.Adicional;
                }

                /* Caso a nova descrição não seja percentual e o evento original seja percentual,
                   ou o evento original seja Adicional e a nova regra não seja do tipo Anos,
                   o campo valor será automaticamente setado como 0. */
                if (regra.Grupo != TipoGrupoRegra.Percentual && ((Evento)Editor.Selecionados[0].Inicial).GrupoRegra == TipoGrupoRegra.Percentual)
                {
                    // Leaving the Percentual group zeroes Valor, because the old percentage no
                    // longer applies.
                    valorTextBox.Valor = 0;
                }
                else if (regra.TipoAdicional != TipoAdicional.Anos
                               && ((Evento)Editor.Selecionados[0].Inicial).GrupoRegra == TipoGrupoRegra.Adicional)
                {
                    // An event that was Adicional zeroes Valor when the new rule's adicional type
                    // is not Anos.
                    valorTextBox.Valor = 0;
                }
            }
            else
                valorTextBox.ReadOnly = true;

            // With no rule, the fields are reset to the Nenhum types and group, which hides the
            // Adicional field.
            if (regra != null)
                ConfiguraCamposAdicionalMedia(regra.TipoMedia, regra.TipoAdicional, regra.Grupo, regra.Id.ClassName);
            else
                ConfiguraCamposAdicionalMedia(TipoMedia.Nenhum, TipoAdicional.Nenhum, TipoGrupoRegra.Nenhum);
        }



        #endregion

        #region Sincronizacao

        /// <summary>
        /// Verifica se a tabela padrão de rubricas está atualizada.
        /// Caso não esteja, o usuario deve atualizar as rubricas.
        /// </summary>
        private bool TabelaPadraoEstaAtualizada()
        {
            // Returns true at once when the standard table is up to date. Otherwise it warns the
            // user and returns whatever the automatic update reports.
            if (Editor.TabelaEventoBiz.TabelaPadraoEstaAtualizada())
                return true;
            
            MessageBox("As alterações automáticas pendentes da tabela de rubricas do sistema devem ser efetuadas, para possibilitar a sua sincronização.");

            return AtualizacaoTabelaPadrao.AtualizaTabelaRubricas(RadarInstance.EmpresaAtual, this, Limites, 0);
        }
      
        /// <summary>
        /// Only opens the sync dialog once the standard table is current. The dialog's result is
        /// not checked, so the editor data and grid are refreshed after any close.
        /// </summary>
        private void sincronizarTabelaEventosCommand_CommandExecute(object sender, EventArgs e)
        {
            if (TabelaPadraoEstaAtualizada())
            {
                using (SelecaoAcaoEventos form = new SelecaoAcaoEventos(Modulos, Limites))
                {
                    form.ShowDialog(FindForm());
                }

                Editor.Atualiza();
                wkGrid.Reload();
            }
        }
        #endregion

        #region Copiar Eventos

        /// <summary>
        /// Configura as toolbars com os botões de copiar evento e
        /// incidencias
        /// </summary>
        private void ConfiguraToolBar()
        {
            /* Adiciona a imagem do botão copiar no ImageList da toolbar */
            ((ToolBar)radarToolBar).ImageList.Images.Add(imageList.Images[0]);

            // The separator and the copy button are put at positions 9 and 10, so the toolbar must
            // already hold at least nine buttons.
            ToolBarButton separador = new ToolBarButton
            {
                Style = ToolBarButtonStyle.Separator
            };

            /* Insere os novos botoes na toolbar. */
            ((ToolBar)radarToolBar).Buttons.Insert(9, separador);
            ((ToolBar)radarToolBar).Buttons.Insert(10, copiarEventoToolBarButton);

            ((RadarCommandList)radarCommandList).SetCommand(copiarEventoToolBarButton, copiarEventoCommand);

            /* Seta o indice da imagem no botao. Neste momento, a imagem
             * ja foi adicionada no ImageList da toolbar. */
            copiarEventoToolBarButton.ImageIndex = ((ToolBar)radarToolBar).ImageList.Images.Count - 1;

            /* Adiciona a imagem no toolbarButton de incidencias */
            ((ToolBar)radarToolBar).ImageList.Images.Add(imageList.Images[1]);
            // The incidências image is added last, so Count - 1 is its index. This holds only if
            // it is read straight after the Add.
            incidenciasToolBarButton.ImageIndex = ((ToolBar)radarToolBar).ImageList.Images.Count - 1;
        }

        /// <summary>
        /// Starts a new record that copies the event's history for the month shown, taken from
        /// Inicial so that unsaved edits are not copied.
        /// </summary>
        private void copiarEventoCommand_CommandExecute(object sender, EventArgs e)
        {
            Evento eventoSelecionado = Editor.Selecionados[0].Inicial as Evento;
            Evento novoEvento = new Evento((Evento)eventoSelecionado.GetHistorico(historicoTextBox.MesAno));

            /* Limpa campos que não devem ser preenchidos para um novo evento */
            novoEvento.LimpaEventoParaCopia(Modulos);

            // The copy is opened in the editor as a new record.
            Editor.EditaRegistros(new object[] { novoEvento }, false, true);
			

            // Valor follows the current rule. It is read-only with no rule, editable when the rule
            // enables it, and otherwise editable only for Percentual or Adicional rules. Unlike
            // the rule-change handler, the original event's group is not consulted.
            if (descricaoAtual == null)
                valorTextBox.ReadOnly = true;
            else if (descricaoAtual.HabilitarCampoValor)
            {
                valorTextBox.ReadOnly = false;
            }
            else
            {
                valorTextBox.ReadOnly = descricaoAtual.Grupo != TipoGrupoRegra.Percentual
                                    && descricaoAtual.Grupo != TipoGrupoRegra.Adicional;
            }

            // eventoCopia keeps a reference to the source event.
            eventoCopia = eventoSelecionado;
        }

        /// <summary>
        /// Copying is offered only with a company open and while the editor is not already
        /// inserting.
        /// </summary>
        private void copiarEventoCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta
                     && !Editor.EmInclusao;
        }

        #endregion

        #region Incidências

        /// <summary>
        /// Launches FPEvento.exe for the Incidencias module.
        /// </summary>
        private void incidenciasCommand_CommandExecute(object sender, EventArgs e)
        {
            RadarWinApp.ExecutaProgramaRadar(Modulo.Incidencias, "FPEvento.exe");
        }

        private void incidenciasCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

       

        /// <summary>
        /// Loads the payroll Windows and Biz assemblies from the GAC by partial name and fails with
        /// a reinstall message if either is missing. Then it creates a GrupoEventosBiz through
        /// reflection.
        /// </summary>
        private void CarregaAssembliesFolha()
        {
            assemblyFolhaWindows = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Windows", "FP");
            assemblyFolhaBiz = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP");

            if (AssemblyFolhaWindows == null)
            {
                throw new WKBizException(@"Não foi possível localizar o assembly 'WK.Radar.Folha.Windows.dll'. É necessário reinstalar o produto");
            }

            if (AssemblyFolhaBiz == null)
            {
                throw new WKBizException(@"Não foi possível localizar o assembly 'WK.Radar.Folha.Biz.dll'. É necessário reinstalar o produto");
            }
            // Passing true makes GetType throw if the type is missing, instead of handing back
            // null to CreateInstance.
            Type type = AssemblyFolhaBiz.GetType("WK.Radar.Folha.Biz.GrupoEventosBiz", true);
            this.grupoEventosBiz = Activator.CreateInstance(type);
        }


        /// <summary>
        /// Método que desalocua toda a memória reservada para os componentes dinâmicos
        /// e deixa a tela pronta para uma nova carga de empresa
        /// </summary>
        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Does nothing if the form is already disposed, since it can no longer be updated.
            if (!this.IsDisposed)
            {
                Cursor = Cursors.WaitCursor;

                /* Atualua apenas a parte destinada a esta tela (baseedit) */
                Win32.LockWindowUpdate(this);

                /* Percorre todos os controles dinâmicos e retira-os da memória */
                if (componentesDinamicos != null)
                {
                    /* Percorre todos os componentes da tela */
                    foreach (Component item in componentesDinamicos.Components)
                    {
                        Control control = item as Control;
                        if (control != null)
                        {
                            // Each dynamic control is removed from the validator and the data
                            // binder before its container is disposed, so neither keeps working
                            // with disposed controls.
                            formValidator.Validators.RemoveControl(control);

                            formDataBinder.RemoveControl(control);

                            formDataBinder.RemoveControl(control);
                        }
                    }

                    // The container is disposed and set to null so the next company load starts
                    // with no dynamic components.
                    componentesDinamicos.Dispose();
                    componentesDinamicos = null;
                }

                // Repainting is turned back on only after all the dynamic controls are gone.
                Win32.UnlockWindowUpdate();

                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Métodos para verificar a modificação do historico

        /// <summary>
        /// Verifica se existe uma alteração no histórico de uma rubrica.
        /// </summary>
        /// <returns>Verdadeiro caso exista ou falso caso não exista</returns>
        private bool VerificaHistoricosRubrica()
        {
            // Returns whether the save may go ahead, asking the user about a new history when the
            // latest history was changed.
            Evento eventoOriginal = (Evento)Editor.Selecionados[0].Inicial;
            Evento eventoEditado = (Evento)Editor.Selecionados[0].Editado;

            /* Se a rubrica selecionada não tiver nenhum historico,
               ele não tem nada a ser modificado. */
            if (eventoEditado.Historicos.Count == 0)
                return PermiteAlteracao(historicoTextBox.MesAno, TipoAcaoItensEditor.Incluindo);

            /* Se estiver selecionado "último historico" na ComboBox e 
             * o histórico foi alterado, mostra a msg para o usuário
             * questionar se deseja adicionar um novo histórico. */
            
            if (eventoOriginal.UltimoHistorico == historicoTextBox.MesAno && HistoricoRubricaModificado(eventoEditado))
            {
                // This asks only when the latest history is shown and was modified. Yes matches no
                // case and falls through to the permission check below.
                switch (DesejaNovoHistorico())
                {
                    case DialogResult.Cancel:
                        /* Retorna falso e não permite salvar, pois o usuario não 
                         * informou se deseja adicionar um novo histórico ou não. */
                        return false;
                    case DialogResult.No:
                        using (ListaHistoricoRubricaForm frm = new ListaHistoricoRubricaForm(ModoListaHistorico.IncluirAlterar, eventoEditado, Limites, Modulos))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                // After No, the chosen history becomes the one being edited, and
                                // the current form values, read by RecuperaRegistro, are added as
                                // that history.
                                historicoTextBox.MesAno = frm.Selecionado.Inicio;

                                HistoricoEdicao = frm.Selecionado;
                                eventoEditado.AdicionaHistorico(RecuperaRegistro());
                            } else
                                return false;
                        }
                        break;
                }
            }

            // A modified history also needs change permission starting at the month shown; an
            // unmodified one can always be saved.
            if (HistoricoRubricaModificado(eventoEditado))
                return PermiteAlteracao(historicoTextBox.MesAno, TipoAcaoItensEditor.Alterando);

            return true;
        }

        /// <summary>
        /// Questiona o usuário se deseja gravar as alterações sem gravar um novo histórico.
        /// </summary>
        /// <returns>A resposta do usuário: Sim, Não ou Cancelar</returns>
        private DialogResult DesejaNovoHistorico()
        {
            // Returns the button the user pressed (Yes, No or Cancel); every caller treats Cancel
            // as abort.
            return MessageBox("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?",
                                        FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
        }
        #endregion

        #region Custom Validators

        /// <summary>
        /// Fails validation when the hours type is "does not apply" but the edited event has at
        /// least one base situação; in every other case it passes.
        /// </summary>
        private void tipoHorasCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if ((TipoHoras)tipoHorasComboBox.TipoHorasSelecionado == TipoHoras.NaoSeAplica)
                if (((Evento)Editor.Selecionados[0].Editado).GetSituacoesBase().Length > 0)
                    e.IsValid = false;
        }

        #endregion
    }
}
