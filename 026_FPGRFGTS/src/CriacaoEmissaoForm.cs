#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.eSocial.Helpers;
using WK.Radar.eSocial;
using WK.Windows.Forms.Validators;
using WK.Radar.eSocial.Biz;
using WK.Helpers;
using WK.Collections;

#endregion

namespace FPGRFGTS
{
    public partial class CriacaoEmissaoForm : DataForm
    {
        #region Campos

        private GRFGTSBiz grfgtsBiz;
        private List<GRFGTS> guiasEnvio;
        private FuncionarioBiz funcionarioBiz;
        private Dictionary<uint, FuncionarioSimplificado> funcionarios;
        private DescricaoRegistroeSocialHelper descricaoRegistroeSocialHelper;

        #endregion

        #region Construtores

        public CriacaoEmissaoForm()
        {
            InitializeComponent();

            // Zero here means no head office is chosen, and that same value is passed as IdMatriz
            // in the search filter.
            matrizTextBox.IdFilial = 0;                        
            tipoGRFGTSComboBox.TipoSelecionado = TipoGRFGTS.Nenhum;
            tipoGRFGTSDocumentoComboBox.ItensSelecionados = TipoEmissaoGuiaFGTS.Nenhum;
            tipoGRFGTSFormatoComboBox.ItensSelecionados = TipoFormatoGuiaFGTS.Nenhum;
            tipoGRFGTSOrdenacaoComboBox.ItensSelecionados = TipoOrdenacaoFGTS.Nenhum;

            List<string> descricoes = new List<string>();

            foreach (TipoGRFGTS tipo in Enum.GetValues(typeof(TipoGRFGTS)))
            {
                // The type filter skips Nenhum and the types in GRFGTS.TiposEmissao, because the
                // search only needs to offer source guide types. This replaces the filter array
                // set in the designer.
                if (tipo != TipoGRFGTS.Nenhum && !GRFGTS.TiposEmissao.Contains(tipo))
                {
                    descricoes.Add(tipo.ToString());
                }
            }

            tipoGRFGTSComboBox.Filtro = descricoes.ToArray();
            // A null selection means no employee restriction is placed on the filter passed to
            // SetFuncionarios.
            funcionariosTextBox.Selecionados = null;
        }

        #endregion

        #region Destrutores

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (grfgtsBiz != null)
                {
                    grfgtsBiz.Dispose();
                }

                if (funcionarioBiz != null)
                {
                    funcionarioBiz.Dispose();
                }

                if (descricaoRegistroeSocialHelper != null)
                {
                    descricaoRegistroeSocialHelper.Dispose();
                }

                guiasEnvio = null;
                funcionarios = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Métodos

        public void SetUsuarioPainel(UsuarioGRFGTS usuario)
        {
            tipoGRFGTSDocumentoComboBox.ItensSelecionados = usuario.TipoEmissao;
            tipoGRFGTSFormatoComboBox.ItensSelecionados = usuario.TipoFormato;
            tipoGRFGTSOrdenacaoComboBox.ItensSelecionados = usuario.TipoOrdenacao;

            // This sets the environment on the shared business object before any search or save
            // that goes through it.
            GRFGTSBiz.SetAmbienteeSocial(usuario.Ambiente);
        }
        
        #endregion

        #region Propriedades

        public GRFGTSBiz GRFGTSBiz
        {
            // The business objects and the helper are created lazily on first use. Dispose
            // releases only those that were actually created.
            get { return grfgtsBiz ?? (grfgtsBiz = new GRFGTSBiz()); }
        }

        public FuncionarioBiz FuncionarioBiz
        {
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz()); }
        }

        private Dictionary<uint, FuncionarioSimplificado> Funcionarios
        {
            get { return funcionarios ?? (funcionarios = new Dictionary<uint, FuncionarioSimplificado>()); }
        }

        private DescricaoRegistroeSocialHelper DescricaoRegistroeSocialHelper
        {
            get { return descricaoRegistroeSocialHelper ?? (descricaoRegistroeSocialHelper = new DescricaoRegistroeSocialHelper(RadarInstance.EmpresaAtual)); }
        }

        public List<GRFGTS> GuiasEnvio
        {
            get { return guiasEnvio ?? (guiasEnvio = new List<GRFGTS>()); }
        }

        #endregion

        #region Eventos.

        private void buscarEventosButton_Click(object sender, EventArgs e)
        {
            var filtro = new GRFGTSFiltro
            {
                Tipo = TipoGuiaFGTS.Digitaveis,
                MesAnoInicial = periodoInicialTextBox.MesAno,
                MesAnoFinal = periodoFinalTextBox.MesAno,
                IdMatriz = matrizTextBox.IdFilial,
                IdResponsavel = responsavelTextBox.IdResponsavel,
                SomenteProcessados = true,
            };

            filtro.SetFuncionarios(funcionariosTextBox.Selecionados);
            filtro.SetFiliais(filiaisTextBox.GetIdsSelecionados<ushort>().ToArray());

            // The guide type is passed to the filter only when one is chosen. Nenhum leaves every
            // type eligible.
            if (tipoGRFGTSComboBox.TipoSelecionado != TipoGRFGTS.Nenhum)
            {
                filtro.SetTiposGuia(new[] { tipoGRFGTSComboBox.TipoSelecionado });
            }

            // Each search replaces the list rather than adding to it, so guides removed by hand
            // come back after a new search.
            GuiasEnvio.Clear();
            GuiasEnvio.AddRange(GRFGTSBiz.Busca(filtro));

            // An empty result still reloads the grid, so rows from the earlier search are cleared.
            if (!GuiasEnvio.Any())
            {
                MessageBox("Não foram encontradas guias disponíveis para envio.");
            }

            ReloadGrid();
        }

        private void ReloadGrid()
        {
            eventosGrid.DataSource = GuiasEnvio.ToArray();
            eventosGrid.Reload();
        }

        private void criarEmissaoButton_Click(object sender, EventArgs e)
        {
            if (!formValidator.IsValid)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            var waitForm = new WaitForm(FindForm(), 1);

            try
            {
                waitForm.Description = "Criando Solicitações...";

                var guias = eventosGrid.GetSelectedItems<GRFGTS>().ToList();

                // With no rows selected, every guide found by the last search is used. With a
                // selection, the user must confirm with Yes; No and Cancel both leave without
                // creating anything.
                if (!guias.Any())
                {
                    guias = GuiasEnvio;
                }
                else
                {
                    // The wait form drops out of top-most before the question, so it cannot cover
                    // the message box. It is raised again afterwards.
                    HideWaitForm(waitForm);

                    if (MessageBox("Deseja criar solicitações somente para as guias selecionados?", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    {
                        // The finally block still runs on this return, which restores the cursor
                        // and closes the wait form.
                        return;
                    }

                    ShowWaitForm(waitForm);
                }

                OcorrenciaCollection ocorrencias = new OcorrenciaCollection();

                // Each guide gets one request per document, format and ordering checked. For
                // example, 3 guides with 2 documents, 1 format and 2 orderings give 3 × 2 × 1 × 2
                // = 12 requests.
                for (int i = 0; i < guias.Count; i++)
                {
                    foreach (TipoEmissaoGuiaFGTS tipoEmissao in tipoGRFGTSDocumentoComboBox.Selecionados)
                    {
                        foreach (TipoFormatoGuiaFGTS tipoFormato in tipoGRFGTSFormatoComboBox.Selecionados)
                        {
                            foreach (TipoOrdenacaoFGTS tipoOrdenacao in tipoGRFGTSOrdenacaoComboBox.Selecionados)
                            {
                                // A new emission object is built for every combination. Setting
                                // the three types on a shared instance would overwrite the values
                                // already saved or reported for an earlier combination.
                                var guiaEnvio = GRFGTS.GeraEmissao(guias[i]);

                                guiaEnvio.TipoEmissao = tipoEmissao;
                                guiaEnvio.TipoFormato = tipoFormato;
                                guiaEnvio.TipoOrdenacao = tipoOrdenacao;
                                
                                waitForm.Description = string.Format("Gravando Solicitação: {0} de {1}...", i + 1, guias.Count);

                                // A combination that already exists is not written again. It is
                                // added to the occurrence list with the code of the existing
                                // request, and the loop carries on with the other combinations.
                                var guiaExistente = GRFGTSBiz.Existe(guiaEnvio);

                                if (guiaExistente == null)
                                {
                                    var envio = (GRFGTS)guiaEnvio;
                                    GRFGTSBiz.Grava(ref envio);
                                }
                                else
                                {
                                    var tipo      = EnumHelper.GetDescricao(((GRFGTS)guiaEnvio).TipoGuia);
                                    var emissao   = EnumHelper.GetDescricao(tipoEmissao);
                                    var formato   = EnumHelper.GetDescricao(tipoFormato);
                                    var ordenacao = EnumHelper.GetDescricao(tipoOrdenacao);

                                    var dadosEmissao = string.Format("{0} - {1} ({2}, {3}, {4})", guiaEnvio.Solicitacao, tipo, emissao, formato, ordenacao);
                                    var mensagem     = string.Format("Já existe uma solicitação ({0}) com os parâmetros informados.", guiaExistente.Codigo);

                                    ocorrencias.Add(new OcorrenciaException(dadosEmissao, mensagem));
                                }
                            }
                        }
                    }
                }

                var colunasOcorrencia = new WKGridColumnCollection(new WKGridColumn[]
                {
                    new WKGridColumn("Descrição", 500, "Message"),
                    new WKGridColumn("Detalhe", 380, "DetalheMessage"),
                });

                // The occurrences are shown before the owner is refreshed and the dialog closes
                // with OK. So the user always sees which combinations were skipped, even when
                // nothing new was recorded.
                OcorrenciaForm.MostraOcorrencias(ocorrencias, colunasOcorrencia, this, string.Empty);

                ((MainForm)Owner).AtualizaUserControl(); 
                DialogResult = DialogResult.OK;
            }
            finally
            {
                Cursor = Cursors.Default;
                waitForm.Close();
            }
        }

        private static void ShowWaitForm(WaitForm waitForm)
        {
            waitForm.Form.TopMost = true;
        }

        private static void HideWaitForm(WaitForm waitForm)
        {
            waitForm.Form.TopMost = false;
            waitForm.Form.SendToBack();
        }

        /// <summary>
        /// The checks run in order, and the first failure decides the message and the control that
        /// gets focus. If no guides have been loaded, the designer's default message and the search
        /// button stay as the target.
        /// </summary>
        private void guiasCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = GuiasEnvio.Any();

            if (e.IsValid)
            {
                // A checkable combo reports zero when nothing is checked. Zero would make the
                // nested loops in criarEmissaoButton_Click create no requests.
                e.IsValid = tipoGRFGTSDocumentoComboBox.ItensSelecionados != 0;
                e.ErrorMessage = "Campo 'Tipo' deve ser informado.";
                guiasCustomValidator.ControlToValidate = tipoGRFGTSDocumentoComboBox;
            }

            if (e.IsValid)
            {
                e.IsValid = tipoGRFGTSFormatoComboBox.ItensSelecionados != 0;
                e.ErrorMessage = "Campo 'Formato' deve ser informado.";
                guiasCustomValidator.ControlToValidate = tipoGRFGTSFormatoComboBox;
            }

            if (e.IsValid)
            {
                e.IsValid = tipoGRFGTSOrdenacaoComboBox.ItensSelecionados != 0;
                e.ErrorMessage = "Campo 'Ordenação' deve ser informado.";
                guiasCustomValidator.ControlToValidate = tipoGRFGTSOrdenacaoComboBox;
            }
        }

        private void eventosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var guia = e.DataSource as GRFGTS;

            // This check is separate from the chain below, so the head office cell is filled apart
            // from the other columns.
            if (e.Column == matrizGridColumn)
            {
                var matriz = DescricaoRegistroeSocialHelper.GetFilial(guia.IdMatriz);

                if (matriz != null)
                {
                    e.Style.Text = string.Format("{0} - {1}", matriz.Codigo, matriz.Identificacao);
                }
            }

            if (e.Column == tipoGridColumn)
            {
                e.Style.Text = EnumHelper.GetDescricao(guia.TipoGuia);
            }
            else if (e.Column == filialGridColumn)
            {
                // An id of zero means the guide is not tied to one branch. It shows "Diversas"
                // when it covers several branches, otherwise "-".
                if (guia.IdFilial != 0)
                {
                    var filial = DescricaoRegistroeSocialHelper.GetFilial(guia.IdFilial);

                    if (filial != null)
                    {
                        e.Style.Text = string.Format("{0} - {1}", filial.Codigo, filial.Identificacao);
                    }
                }
                else
                {
                    e.Style.Text = guia.TemFiliais() ? "Diversas" : "-";
                }
            }
            else if (e.Column == funcionarioGridColumn)
            {
                // Employee names are read through the Funcionarios dictionary used as a cache, so
                // repainting a row does not read the same employee again.
                if (guia.IdFuncionario != 0)
                {
                    var funcionario = RepositoryHelper.ReadFromCache(guia.IdFuncionario, FuncionarioBiz.LeSimplificado, Funcionarios);

                    if (funcionario != null)
                    {
                        e.Style.Text = string.Format("{0} - {1}", funcionario.Codigo, funcionario.Nome);
                    }
                }
                else
                {
                    e.Style.Text = guia.TemFuncionarios() ? "Diversos" : "-";
                }
            }
            else if (e.Column == dataGridColumn)
            {
                e.Style.Text = StringHelper.FormatDateTimeWithHourToString(guia.DataGeracao);
            }
        }

        /// <summary>
        /// Only the in-memory list changes here. Nothing is deleted from storage, so a later search
        /// can return the removed guides again.
        /// </summary>
        private void removerEventoButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var evento in eventosGrid.GetSelectedItems<GRFGTS>())
                {
                    GuiasEnvio.Remove(evento);
                }

                ReloadGrid();

                // Reloading drops the selection, so the button is disabled to match.
                removerEventoButton.Enabled = false;
            }
            catch (WKConsistenciaException ce)
            {
                ((BaseForm)FindForm()).MessageBox(ce.Message, "Não foi possível remover a guia selecionada", MessageBoxIcon.Hand, MessageBoxButtons.OK);
            }
        }

        private void eventosGrid_RowSelectionChanged(object sender, RowSelectionChangedEventArgs e)
        {
            removerEventoButton.Enabled = eventosGrid.GetSelectedRows().Any();
        }

        private void limparSelecaoButton_Click(object sender, EventArgs e)
        {
            eventosGrid.ClearSelection();
            removerEventoButton.Enabled = false;
        }

        #endregion
    }
}
