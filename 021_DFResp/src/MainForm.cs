/*
 * Provides the Windows Forms editing screen for Responsavel records. Editor events move data
 * between the records and the controls: OnMostraRegistros fills the controls through
 * formDataBinder, and OnRecuperaRegistros copies them back. The OK button validates the form,
 * checks the e-mail, processes the principal choices, recovers, saves and returns to inclusion
 * mode. Each document type has a principal and a general checkbox for both envio and informação,
 * stored as TipoDocumento flags on the record. Checking a principal box that another record
 * already holds for that document type asks the user whether to replace that record. While the
 * principal boxes are filled from code, their handlers are detached so no prompt appears.
 */
namespace DFResp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using WK.Radar;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;
    using WK;

    public partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Returns false only when the e-mail is blank and the user answers No. A blank e-mail with
        /// a Yes answer, or any non-blank e-mail, lets the save go on.
        /// </summary>
        private bool VerificaEmail()
        {
            // Trim makes an e-mail of only spaces count as blank. Because of &&, the question is
            // shown only when the field is blank.
            if (emailTextBox.Text.Trim() == string.Empty && MessageBox("Não foi informado o e-mail do responsável, campo obrigatório para a geração de documentos legais.\n\nDeseja continuar a gravação?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.No)
                return false;
            
            return true;
        }
 
        void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Runs when the editor pulls the screen back into the record. The binder copies the bound
        /// controls first, and the unbound values are then set on the first record only.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Recupera(e.Registros);

            // The 'as' cast gives null if the edited object is not a Responsavel, and the next
            // line assumes it is one.
            var responsavelRec = e.Registros[0].Editado as Responsavel;
            // Takes the inscription number from the masked box's Text, in whatever form that box
            // keeps it.
            responsavelRec.NumeroInscricao = inscricaoMascaraTextBox.Text;
            this.PopularResponsaveisEnvio(responsavelRec);
            this.PopularResponsaveisInformacao(responsavelRec);
        }

        /// <summary>
        /// Fills the screen from the records, using only the first record for the unbound parts:
        /// the inscription number, the two groups of document checkboxes and the declaration
        /// checkbox state.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Mostra(e.Registros);

            var responsavel = e.Registros[0].Editado as Responsavel;
            this.inscricaoMascaraTextBox.FormataTexto(responsavel.NumeroInscricao, '0');
            this.MostrarResponsaveisEnvio(responsavel);
            this.MostrarResponsaveisInformacao(responsavel);
            HabilitaCheckDeclaracao();

            // In inclusion mode the grid selection is cleared and a fresh code is proposed, so the
            // form does not look as if it edits a grid row.
            if (Editor.EmInclusao)
            {
                wkGrid.Selections.Clear();
                codigoTextBox.Text = ProximoCodigo().ToString();
                SetFocusInPrimeiroControle();
            }

            // Runs after every display, so the contents of these two collections reflect only
            // choices made while the current record is on screen.
            PrincipaisEnvio.Clear();
            PrincipaisInformacao.Clear();
        }

        /// <summary>
        /// After a save the fields are cleared, which also proposes the next free code for a new
        /// record.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            LimpaCampos();
        }

        /// <summary>
        /// Does nothing when the validator reports errors. When VerificaEmail refuses, focus goes
        /// to the e-mail box so the user can fill it in.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (formValidator.IsValid)
            {
                if (this.VerificaEmail())
                {
                    // The wait cursor is put back to the arrow in the finally block on every path,
                    // including the early return and the rethrow.
                    this.Cursor = Cursors.WaitCursor;

                    try
                    {
                        // The principal lists are processed before Editor.Recupera, and Recupera
                        // runs before Grava, so the save uses values taken from the screen.
                        this.ProcessaPrincipaisEnvio();
                        this.ProcessaPrincipaisInformacao();
                        Editor.Recupera();

                        Editor.Grava();
                        // After a successful save the editor goes back to inclusion mode, ready
                        // for a new record.
                        Editor.OnInclusao();
                    }
                    catch (WK.OcorrenciaException)
                    {
                        // An OcorrenciaException stops the save without a message from this
                        // method, and the form stays as it was.
                        return;
                    }
                    catch (WKBizException)
                    {
                        // A WKBizException goes on to the caller after the finally block has
                        // restored the cursor.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                    emailTextBox.Focus();
            }
        }

        /// <summary>
        /// Returns the lowest code from 1 upward that no record in Editor.DataSource uses. With
        /// codes 1, 2 and 4 in use, i=1 and i=2 are found and i=3 is not, so 3 is returned. Each
        /// candidate scans the whole list.
        /// </summary>
        private ushort ProximoCodigo()
        {
            // Because of i < MaxValue, the candidates go up to 65534 only. If all of 1..65534 are
            // taken, the method returns 0.
            for (ushort i = 1; i < ushort.MaxValue; i++)
            {
                bool encontrou = false;
                foreach (Responsavel item in Editor.DataSource as System.Collections.IList)
                {
                    if (item.Codigo == i)
                    {
                        encontrou = true;
                        break;
                    }
                }
                if (!encontrou)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// When a company is initialised, the editor enters inclusion mode and the fields are
        /// cleared. The grid is then bound again to the editor's data source and reloaded.
        /// </summary>
        private void OnEmpresaInicializada(object sender, EmpresaEventArgs e)
        {
            Editor.OnInclusao();
            LimpaCampos();
            wkGrid.DataSource = Editor.DataSource;
            wkGrid.Reload();
        }

        /// <summary>
        /// Starts a new record: inclusion mode plus cleared fields, with the next free code shown.
        /// </summary>
        private void OnLimpar(object sender, EventArgs e)
        {
            Editor.OnInclusao();
            LimpaCampos();
        }

        /// <summary>
        /// Puts every input back to its default for a new record. The inscription type goes back to
        /// CNPJ, and the code gets the next free value from ProximoCodigo.
        /// </summary>
        public override void LimpaCampos()
        {
            cepTextBox.Text = string.Empty;
            inscricaoMascaraTextBox.Text = string.Empty;
            faxFoneTextBox.Text = string.Empty;
            faxDDDTextBox.Text = string.Empty;
            foneDDDTextBox.Text = string.Empty;
            bairroTextBox.Text = string.Empty;
            complementoTextBox.Text = string.Empty;
            enderecoTextBox.Text = string.Empty;
            numeroTextBox.Text = string.Empty;
            tipoInscricaoComboBox.TipoInscricaoSelecionada = TipoInscricao.CNPJ;
            cidadeTextBox.Text = string.Empty;
            contatoTextBox.Text = string.Empty;
            emailTextBox.Text = string.Empty;
            nomeTextBox.Text = string.Empty;
            foneFoneTextBox.Text = string.Empty;
            ramalTextBox.Text = string.Empty;
            codigoTextBox.Text = ProximoCodigo().ToString();
            // DateTime.MinValue is used as the date control's value for no birth date.
            dataNascimentoTextBox.Data = DateTime.MinValue;
            // This placeholder text is the value inscricaoMascaraTextBox_Leave treats as empty,
            // together with an empty string.
            inscricaoContatoTextBox.Text = "000.000.000/00";
            foneContatoDDDTextBox.Text = string.Empty;
            foneContatoFoneTextBox.Text = string.Empty;
            celularContatoDDDTextBox.Text = string.Empty;
            celularContatoFoneTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Builds the submenu again each time it is selected: old items are removed, the grid adds
        /// its configuration items, and the command list is given the new item collection.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        { 
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Changes the inscription box's mask and error message to match the chosen inscription
        /// type, then updates the declaration checkbox state.
        /// </summary>
        private void tipoInscricaoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tipoInscricaoComboBox.TipoInscricaoSelecionada)
            {
                case TipoInscricao.CNPJ:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.CNPJ;
                    inscricaoMascaraTextBox.MensagemErro = "CNPJ inválido.";
                    break;
                case TipoInscricao.CEI:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    // Sets a literal mask, with MascaraPadrao set to Nenhuma first. CNO below uses
                    // 12 # positions and CAEPF uses 14.
                    inscricaoMascaraTextBox.Mascara = "##.###.###.###-#";
                    inscricaoMascaraTextBox.MensagemErro = "CEI inválido.";
                    break;
                case TipoInscricao.CPF:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.CPF;
                    inscricaoMascaraTextBox.MensagemErro = "CPF inválido.";
                    break;
                case TipoInscricao.CNO:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "############";
                    inscricaoMascaraTextBox.MensagemErro = "CNO inválido";
                    break;
                case TipoInscricao.CAEPF:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "##############";
                    inscricaoMascaraTextBox.MensagemErro = "CAEPF inválido";
                    break;
                // Any other type gets no standard mask, an empty mask and an unchanged error
                // message.
                default:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "";
                    break;
            }

            HabilitaCheckDeclaracao();
        }

        /// <summary>
        /// When the inscription box loses focus, its text is copied to the contact inscription.
        /// This happens only when the contact field is empty or still holds the placeholder, and
        /// only when the combo's SelectedIndex is 3.
        /// </summary>
        private void inscricaoMascaraTextBox_Leave(object sender, EventArgs e)
        {
            if (inscricaoContatoTextBox.Text == "000.000.000/00" || inscricaoContatoTextBox.Text == string.Empty)
            {
                if (tipoInscricaoComboBox.SelectedIndex == 3)
                    inscricaoContatoTextBox.Text = inscricaoMascaraTextBox.Text;
            }
        }

        /// <summary>
        /// Reads the document type from the checkbox's Tag through Convert.ToInt32. Each principal
        /// checkbox's Tag must hold the integer value of its TipoDocumento flag.
        /// </summary>
        private TipoDocumento ObterTipoDocumentoPelaTag(object sender)
        {
            return (TipoDocumento)Convert.ToInt32(((CheckBox)sender).Tag);
        }

        /// <summary>
        /// VerificaResponsavelEnvio may uncheck the box, so the partner box's Enabled is set from
        /// Checked as read after that check. A declined replacement therefore leaves the partner
        /// box enabled.
        /// </summary>
        private void respPEnvioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var tipoDocumento = this.ObterTipoDocumentoPelaTag(sender);
            var checkBox = (CheckBox)sender;
            this.VerificaResponsavelEnvio(checkBox, tipoDocumento);
            this.AtualizarCheckBoxResponsavelEnvio(tipoDocumento, checkBox.Checked);
        }

        private void respPInfoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var tipoDocumento = this.ObterTipoDocumentoPelaTag(sender);
            var checkBox = (CheckBox)sender;
            this.VerificaResponsavelInformacao(checkBox, tipoDocumento);
            this.AtualizarCheckBoxResponsavelInformacao(tipoDocumento, checkBox.Checked);
        }

        /// <summary>
        /// Does nothing when the box is being unchecked. Otherwise it finds the first record in the
        /// data source that is already principal for envio of this document type.
        /// </summary>
        private void VerificaResponsavelEnvio(CheckBox checkBox, TipoDocumento tipoDocumento)
        {
            if (!checkBox.Checked)
                return;

            var responsavelExistente = ((System.Collections.IList)Editor.DataSource).Cast<Responsavel>().FirstOrDefault(res => res.PrincipalResponsavelEnvio.HasFlag(tipoDocumento));
            // A conflict exists only when that record is not the one being edited, the first
            // selected record as compared by Equals. Checking your own principal again gives no
            // prompt.
            if (responsavelExistente != null && !Editor.Selecionados[0].Editado.Equals(responsavelExistente))
            {
                // Yes keeps the box checked and passes the document type and the current holder to
                // AdicionaPrincipalEnvioParaSubstituicao. No unchecks the box and calls
                // RemoverPrincipalEnvioDaSubstituicao for that type.
                if (MessageBox(string.Format("O Responsável '{0}' já é o principal de envio para o documento '{1}'. Deseja substituí-lo?", responsavelExistente.Nome, tipoDocumento.GetDescricao()), MessageBoxIcon.Asterisk, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    AdicionaPrincipalEnvioParaSubstituicao(tipoDocumento, responsavelExistente);
                else
                {
                    // Setting Checked to false fires CheckedChanged again. That nested call
                    // returns early from this method and enables the partner box.
                    checkBox.Checked = false;
                    RemoverPrincipalEnvioDaSubstituicao(tipoDocumento);
                }
            }
        }

        /// <summary>
        /// Does the same as VerificaResponsavelEnvio, but looks at PrincipalResponsavelInformacao
        /// and uses the informação substitution calls.
        /// </summary>
        private void VerificaResponsavelInformacao(CheckBox checkBox, TipoDocumento tipoDocumento)
        {
            if (!checkBox.Checked)
                return;

            var responsavelExistente = ((System.Collections.IList)Editor.DataSource).Cast<Responsavel>().FirstOrDefault(res => res.PrincipalResponsavelInformacao.HasFlag(tipoDocumento));
            if (responsavelExistente != null && !Editor.Selecionados[0].Editado.Equals(responsavelExistente))
            {
                if (MessageBox(string.Format("O Responsável '{0}' já é o principal de informação para o documento '{1}'. Deseja substituí-lo?", responsavelExistente.Nome, tipoDocumento.GetDescricao()), MessageBoxIcon.Asterisk, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    AdicionaPrincipalInformacaoParaSubstituicao(tipoDocumento, responsavelExistente);
                else
                {
                    checkBox.Checked = false;
                    RemoverPrincipalInformacaoDaSubstituicao(tipoDocumento);
                }
            }
        }

        /// <summary>
        /// While a principal box is checked, the box that checkBoxesEnvio maps to this document
        /// type is disabled, and it is enabled again when the principal box is unchecked.
        /// </summary>
        private void AtualizarCheckBoxResponsavelEnvio(TipoDocumento tipoDocumento, bool @checked)
        {
            checkBoxesEnvio[tipoDocumento].Enabled = !@checked;
        }

        private void AtualizarCheckBoxResponsavelInformacao(TipoDocumento tipoDocumento, bool @checked)
        {
            checkBoxesInformacao[tipoDocumento].Enabled = !@checked;
        }
        
        /// <summary>
        /// Builds both informação flag sets from the checkboxes, overwriting the values on the
        /// record.
        /// </summary>
        private void PopularResponsaveisInformacao(Responsavel editado)
        {
            // Starts from Nenhum, so a document whose principal box is unchecked loses its flag
            // even if the record had it before.
            editado.PrincipalResponsavelInformacao = TipoDocumento.Nenhum;

            if (this.respPInfoCAGEDCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.CAGED;

            if (this.respPInfoDIRFCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.DIRF;

            if (this.respPInfoGFIPCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.GFIP;

            if (this.respPInfoGRRFCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.GRRF;

            if (this.respPInfoRAISCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.RAIS;

            if (this.respPInfoCRCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.CR;

            if (this.respPInfoESocialCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.eSocial;

            if (this.respPInfoNISCheckBox.Checked)
                editado.PrincipalResponsavelInformacao |= TipoDocumento.NIS;


            // The general set starts from the principal set, so every principal document is also
            // general. For example, principal GFIP plus a checked general RAIS box gives
            // GFIP|RAIS.
            editado.ResponsavelInformacao = editado.PrincipalResponsavelInformacao;

            if (this.respInfoCAGEDCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.CAGED;

            if (this.respInfoDIRFCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.DIRF;

            if (this.respInfoGFIPCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.GFIP;

            if (this.respInfoGRRFCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.GRRF;

            if (this.respInfoRAISCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.RAIS;

            if (this.respInfoCRCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.CR;

            if (this.respInfoESocialCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.eSocial;

            if (this.respInfoNISCheckBox.Checked)
                editado.ResponsavelInformacao |= TipoDocumento.NIS;
        }

        /// <summary>
        /// Does the same as PopularResponsaveisInformacao, for the envio flags and the
        /// respPEnvio/respEnvio checkboxes.
        /// </summary>
        private void PopularResponsaveisEnvio(Responsavel editado)
        {
            editado.PrincipalResponsavelEnvio = TipoDocumento.Nenhum;

            if (this.respPEnvioCAGEDCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.CAGED;

            if (this.respPEnvioDIRFCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.DIRF;

            if (this.respPEnvioGFIPCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.GFIP;

            if (this.respPEnvioGRRFCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.GRRF;

            if (this.respPEnvioRAISCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.RAIS;

            if (this.respPEnvioCRCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.CR;

            if (this.respPEnvioESocialCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.eSocial;

            if (this.respPEnvioNISCheckBox.Checked)
                editado.PrincipalResponsavelEnvio |= TipoDocumento.NIS;


            // As with informação, the principal envio documents are always part of
            // ResponsavelEnvio, whatever their general boxes show.
            editado.ResponsavelEnvio = editado.PrincipalResponsavelEnvio;

            if (this.respEnvioCAGEDCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.CAGED;

            if (this.respEnvioDIRFCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.DIRF;

            if (this.respEnvioGFIPCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.GFIP;

            if (this.respEnvioGRRFCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.GRRF;

            if (this.respEnvioRAISCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.RAIS;

            if (this.respEnvioCRCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.CR;

            if (this.respEnvioESocialCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.eSocial;

            if (this.respEnvioNISCheckBox.Checked)
                editado.ResponsavelEnvio |= TipoDocumento.NIS;
        }

        /// <summary>
        /// Shows the informação flags. The general boxes are set first, then Enabled is changed for
        /// some of them, and then the principal boxes are set with their handlers detached.
        /// </summary>
        private void MostrarResponsaveisInformacao(Responsavel editado)
        {
            this.respInfoCAGEDCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.CAGED);
            this.respInfoDIRFCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.DIRF);
            this.respInfoGFIPCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.GFIP);
            this.respInfoGRRFCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.GRRF);
            this.respInfoRAISCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.RAIS);
            this.respInfoCRCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.CR);
            this.respInfoESocialCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.eSocial);
            this.respInfoNISCheckBox.Checked = editado.ResponsavelInformacao.HasFlag(TipoDocumento.NIS);

            // Enabled is changed only for the document types that belong to the inscription type.
            // For CPF these are eSocial, DIRF, CR and NIS. For CNPJ or CEI they are CAGED, GFIP,
            // GRRF and RAIS. The other boxes, and every box for other inscription types, keep
            // their current Enabled state.
            if (editado.TipoInscricao.Equals(TipoInscricao.CPF))
            {
                this.respInfoESocialCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.eSocial);
                this.respInfoDIRFCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.DIRF);
                this.respInfoCRCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.CR);
                this.respInfoNISCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.NIS);
            }
            else if (editado.TipoInscricao.Equals(TipoInscricao.CNPJ) || editado.TipoInscricao.Equals(TipoInscricao.CEI))
            {
                this.respInfoCAGEDCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.CAGED);
                this.respInfoGFIPCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.GFIP);
                this.respInfoGRRFCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.GRRF);
                this.respInfoRAISCheckBox.Enabled = !editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.RAIS);
            }

            // The handler is detached before the principal boxes are set from code. Otherwise each
            // change would run VerificaResponsavelInformacao and could show the replacement
            // question while a record is being displayed.
            this.UnsubscribePrincipaisInformacao();
                        
            this.respPInfoCAGEDCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.CAGED);
            this.respPInfoDIRFCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.DIRF);
            this.respPInfoGFIPCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.GFIP);
            this.respPInfoGRRFCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.GRRF);
            this.respPInfoRAISCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.RAIS);
            this.respPInfoCRCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.CR);
            this.respPInfoESocialCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.eSocial);
            this.respPInfoNISCheckBox.Checked = editado.PrincipalResponsavelInformacao.HasFlag(TipoDocumento.NIS);

            // The handler is attached again once the boxes reflect the record, so only changes
            // made by the user are checked.
            this.SubscribePrincipaisInformacao();
        }

        /// <summary>
        /// Attaches respPInfoCheckBox_CheckedChanged to all eight informação principal boxes. It is
        /// called after UnsubscribePrincipaisInformacao so each box keeps the same number of
        /// subscriptions.
        /// </summary>
        private void SubscribePrincipaisInformacao()
        {
            this.respPInfoCAGEDCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoDIRFCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoGFIPCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoGRRFCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoRAISCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoCRCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoESocialCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoNISCheckBox.CheckedChanged += this.respPInfoCheckBox_CheckedChanged;
        }

        /// <summary>
        /// Detaches the handler from the same eight boxes. Removing a handler that is not attached
        /// has no effect.
        /// </summary>
        private void UnsubscribePrincipaisInformacao()
        {
            this.respPInfoCAGEDCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoDIRFCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoGFIPCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoGRRFCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoRAISCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoCRCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoESocialCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
            this.respPInfoNISCheckBox.CheckedChanged -= this.respPInfoCheckBox_CheckedChanged;
        }

        /// <summary>
        /// Does the same as MostrarResponsaveisInformacao, for the envio flags and checkboxes.
        /// </summary>
        private void MostrarResponsaveisEnvio(Responsavel editado)
        {
            this.respEnvioCAGEDCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.CAGED);
            this.respEnvioDIRFCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.DIRF);
            this.respEnvioGFIPCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.GFIP);
            this.respEnvioGRRFCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.GRRF);
            this.respEnvioRAISCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.RAIS);
            this.respEnvioCRCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.CR);
            this.respEnvioESocialCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.eSocial);
            this.respEnvioNISCheckBox.Checked = editado.ResponsavelEnvio.HasFlag(TipoDocumento.NIS);

            // As with informação, only the four document types of the record's inscription type
            // have their Enabled state changed.
            if (editado.TipoInscricao.Equals(TipoInscricao.CPF))
            {
                this.respEnvioESocialCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.eSocial);
                this.respEnvioCRCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CR);
                this.respEnvioDIRFCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.DIRF);
                this.respEnvioNISCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.NIS);
            }
            else if (editado.TipoInscricao.Equals(TipoInscricao.CNPJ) || editado.TipoInscricao.Equals(TipoInscricao.CEI))
            {
                this.respEnvioCAGEDCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CAGED);
                this.respEnvioGFIPCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.GFIP);
                this.respEnvioGRRFCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.GRRF);
                this.respEnvioRAISCheckBox.Enabled = !editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.RAIS);
            }

            // The envio principal handler is detached for the same reason as the informação one:
            // values set from code must not start the replacement check.
            this.UnsubscribePrincipaisEnvio();

            this.respPEnvioCAGEDCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CAGED);
            this.respPEnvioDIRFCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.DIRF);
            this.respPEnvioGFIPCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.GFIP);
            this.respPEnvioGRRFCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.GRRF);
            this.respPEnvioRAISCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.RAIS);
            this.respPEnvioCRCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CR);
            this.respPEnvioESocialCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.eSocial);
            this.respPEnvioNISCheckBox.Checked = editado.PrincipalResponsavelEnvio.HasFlag(TipoDocumento.NIS);

            // The envio principal handlers are attached again once the boxes match the record.
            this.SubscribePrincipaisEnvio();
        }
    }
}
