/*
 * Collects a payroll calculation period (competência, sheet type, dates, branches and, for
 * complementary sheets, a reference calculation) and saves it as a Calculo through
 * CalculoFolhaBiz. The designer-built controls hold the values. Handlers for the sheet-type combo
 * and the reference picker enable, fill or clear dependent fields. The custom validators
 * registered on formValidator run when OK is clicked, and only a fully valid form is written.
 * CalculoBiz must be assigned before the dialog is used, because the OK handler and two validators
 * call it directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Validators = WK.Windows.Forms.Validators;

namespace FPCompVal
{
  public partial class DefinirPeriodoCalculoForm
  {
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label5;
    private Label label4;
    private Label label6;
    private Label labelMotivo;
    private Label referenciaLabel;
    private Label referenciaDescricaoLabel;
    private CompetenciaTextBox competenciaTextBox;
    private TipoFolhaComboBox tipoFolhaComboBox;
    private DataTextBox inicioFolhaTextBox;
    private DataTextBox terminoFolhaTextBox;
    private DataTextBox pagamentoTextBox;
    private Button okButton;
    private Button cancelarButton;
    private Validators.FormValidator formValidator;
    /// <summary>
    /// Backing field for CalculoBiz; stays null until a caller assigns the property, and every call
    /// through it assumes it has been set.
    /// </summary>
    private CalculoFolhaBiz calculoBiz;
    private Validators.CustomValidator competenciaCustomValidator;
    private Validators.CompareValidator tipoFolhaCompareValidator;
    private Validators.RequiredFieldValidator dataInicioFolhaRequiredFieldValidator;
    private Validators.RequiredFieldValidator dataTerminoFolhaRequiredFieldValidator;
    private Validators.CustomValidator dataPagamentoCustomValidator;
    private Validators.CustomValidator complementarCustomValidator;
    private TipoMotivoComplementarComboBox tipoMotivoComplementarComboBox;
    private Validators.CustomValidator calculoJaExisteCustomValidator;
    private CalculoTextBox referenciaTextBox;
    private WKToolTipLabel pagamentoLabel;
    private FilialSelecaoTextBox filiaisTextBox;

    /// <summary>
    /// Only builds the controls; unlike the other constructor it leaves the branch selection and
    /// the reference filter untouched.
    /// </summary>
    public DefinirPeriodoCalculoForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// A null competência keeps the text box's designer default. Branches start preselected with
    /// all active branches of the current company, and the reference picker is limited to monthly
    /// payroll calculations.
    /// </summary>
    public DefinirPeriodoCalculoForm(Competencia competencia)
      : this()
    {
      if (competencia != null)
      {
        competenciaTextBox.Competencia = competencia;
      }

      filiaisTextBox.Selecionados = RadarInstance.EmpresaAtual.FiliaisAtivas;
      referenciaTextBox.Filtro = new CalculoFiltro() { TipoFolha = TipoFolha.FolhaMensal };
    }

    /// <summary>
    /// Each read copies the current selection into a new list, so the saved Calculo gets its own
    /// list rather than the control's collection.
    /// </summary>
    private List<ushort> Filiais
    {
      get
      {
        return new List<ushort>(filiaisTextBox.Selecionados);
      }
    }

    public CalculoFolhaBiz CalculoBiz
    {
      get
      {
        return calculoBiz;
      }
      set
      {
        calculoBiz = value;
      }
    }

    /// <summary>
    /// Nothing happens unless every validator on formValidator passes. For a complementary sheet,
    /// Competencia is the referenced calculation's competência while CompetenciaCalculo is the one
    /// typed in; for other types both are the typed competência.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
      if (formValidator.IsValid)
      {
        var calculoFolha = new Calculo();
        calculoFolha.TipoFolha = tipoFolhaComboBox.TipoFolhaSelecionado;
        calculoFolha.CompetenciaCalculo = competenciaTextBox.Competencia;

        if (calculoFolha.TipoFolha == TipoFolha.FolhaComplementar)
        {
          calculoFolha.Competencia = referenciaTextBox.CompetenciaSelecionada;
          calculoFolha.TipoMotivoComplementar = tipoMotivoComplementarComboBox.TipoMotivoComplementarSelecionado;
        }
        else
        {
          calculoFolha.Competencia = competenciaTextBox.Competencia;
        }

        // Keep this after both competência assignments, since the sequence lookup reads
        // CompetenciaSequencia from the object being built.
        calculoFolha.Sequencia = CalculoBiz.BuscaSequenciaCalculo(calculoFolha.CompetenciaSequencia);
        calculoFolha.InicioFolha = inicioFolhaTextBox.Data;
        calculoFolha.FinalFolha = terminoFolhaTextBox.Data;
        calculoFolha.Pagamento = pagamentoTextBox.Data;
        calculoFolha.TipoFolhaGerada = TipoFolhaGerada.FolhaPagamento;
        calculoFolha.Filiais = Filiais;
        calculoFolha.DataOcorrencia = ocorrenciaTextBox.Data;
        calculoFolha.DataEfeito = efeitoTextBox.Data;
        calculoFolha.Descricao = descricaoTextBox.Text;

        // The finally block restores the cursor even when Grava throws. Only
        // WKConsistenciaException is caught and shown, leaving the form open for correction; the
        // form closes only after a successful save, and any other exception propagates.
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        try
        {
          CalculoBiz.Grava(ref calculoFolha);
          this.Close();
        }
        catch (WKConsistenciaException ex)
        {
          System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        finally
        {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Both checks can fail. The motive check runs second, so its message and ControlToValidate
    /// overwrite the reference ones. The retargeted control stays set for later validation passes.
    /// IsValid is never set to true here, so a non-complementary sheet keeps the incoming value.
    /// </summary>
    private void complementarCustomValidator_CustomValidation(object sender, Validators.CustomValidationEventArgs e)
    {
      if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaComplementar)
      {
        if (referenciaTextBox.CompetenciaSelecionada == Competencia.MinValue)
        {
          e.IsValid = false;
          e.ErrorMessage = "A competência de referência do cálculo deve ser informada.";
          complementarCustomValidator.ControlToValidate = referenciaTextBox;
        }

        if (tipoMotivoComplementarComboBox.TipoMotivoComplementarSelecionado == TipoMotivoComplementar.Nenhum)
        {
          e.IsValid = false;
          e.ErrorMessage = "O motivo referente ao tipo de folha complementar deve ser informado.";
          complementarCustomValidator.ControlToValidate = tipoMotivoComplementarComboBox;
        }
      }
    }

    /// <summary>
    /// Checks run in order: empty, year above 2049, year below 1950, then the month rule for the
    /// sheet type. Férias needs month 12 or 13 (Mes &gt; 11). Rescisão needs month 1–11. Other
    /// types accept up to 12. For example, 13/2024 passes as Férias but fails as Rescisão.
    /// </summary>
    private void competenciaCustomValidator_CustomValidation(object sender, Validators.CustomValidationEventArgs e)
    {
      e.IsValid = true;
      if (competenciaTextBox.Competencia == Competencia.MinValue || competenciaTextBox.Text == string.Empty)
      {
        e.IsValid = false;
        e.ErrorMessage = "A competência do cálculo deve ser informada.";
      }
      else
        if (competenciaTextBox.Competencia.Ano > 2049)
        {
          e.IsValid = false;
          e.ErrorMessage = "O ano da competência não pode ser superior a 2049";
        }
        else
          if (competenciaTextBox.Competencia.Ano < 1950)
          {
            e.IsValid = false;
            e.ErrorMessage = "O ano da competência não pode ser inferior a 1950";
          }
          else
          {
            if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Ferias)
            {
              e.ErrorMessage = string.Format("O mês de competência do cálculo '{0}' deve ser '12' ou '13'", tipoFolhaComboBox.TipoFolhaSelecionado.GetDescricao());
              e.IsValid = competenciaTextBox.Competencia.Mes > 11;
            }
            else if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao)
            {
              e.ErrorMessage = string.Format("O mês de competência do cálculo '{0}' deve ser inferior a '12'", tipoFolhaComboBox.TipoFolhaSelecionado.GetDescricao());
              e.IsValid = competenciaTextBox.Competencia.Mes < 12;
            }
            else
            {
              e.ErrorMessage = string.Format("O mês de competência do cálculo '{0}' deve ser inferior a '13'", tipoFolhaComboBox.TipoFolhaSelecionado.GetDescricao());
              e.IsValid = competenciaTextBox.Competencia.Mes < 13;
            }
          }

      // The movement-period bounds are checked even when an earlier check already failed. A
      // failure here overwrites the earlier message; a pass leaves the earlier result unchanged.
      // If the competência is below the start month, the end-month check still runs and can
      // replace that message too.
      var periodoMovimentacao = CalculoBiz.LePeriodoMovimentacaoBloqueio();

      if (competenciaTextBox.Competencia < new Competencia(periodoMovimentacao.InicioMovimentacao.DataInicial))
      {
        e.ErrorMessage = string.Format("Competência deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacao.InicioMovimentacao.ToString());
        e.IsValid = false;
      }

      if (competenciaTextBox.Competencia > new Competencia(periodoMovimentacao.TerminoMovimentacao.DataFinal))
      {
        e.ErrorMessage = string.Format("Competência deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacao.TerminoMovimentacao.ToString());
        e.IsValid = false;
      }
    }

    /// <summary>
    /// Stops at the first failure. For Férias the limit is 20 December of the competência year; for
    /// example, competência 13/2024 allows payment up to 20/12/2024. Rescisão is limited to 30
    /// November.
    /// </summary>
    private void dataPagamentoCustomValidator_CustomValidation(object sender, Validators.CustomValidationEventArgs e)
    {
      e.IsValid = true;
      if (pagamentoTextBox.Data == DateTime.MinValue)
      {
        e.IsValid = false;
        e.ErrorMessage = "A data de pagamento da folha deve ser informada.";
        return;
      }

      if (pagamentoTextBox.Data.Year > 2049)
      {
        e.IsValid = false;
        e.ErrorMessage = "O ano da competência não pode ser superior a 2049";
        return;
      }

      if (pagamentoTextBox.Data.Year < 1950)
      {
        e.IsValid = false;
        e.ErrorMessage = "O ano da competência não pode ser inferior a 1950";
        return;
      }

      if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Ferias)
      {
        var maxDataFerias = new DateTime(competenciaTextBox.Competencia.Ano, 12, 20);
        e.ErrorMessage = string.Format("O data de pagamento do cálculo '{0}' não pode ser superior a '{1}'", tipoFolhaComboBox.TipoFolhaSelecionado.GetDescricao(), maxDataFerias.ToString("dd/MM/yyyy"));
        e.IsValid = pagamentoTextBox.Data <= maxDataFerias;
        return;
      }

      if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao)
      {
        var maxDataRescisao = new DateTime(competenciaTextBox.Competencia.Ano, 11, 30);
        e.ErrorMessage = string.Format("O data de pagamento do cálculo '{0}' não pode ser superior a '{1}'", tipoFolhaComboBox.TipoFolhaSelecionado.GetDescricao(), maxDataRescisao.ToString("dd/MM/yyyy"));
        e.IsValid = pagamentoTextBox.Data <= maxDataRescisao;
        return;
      }

      // Only reached by sheet types other than Férias and Rescisão, which return earlier. A
      // payment on the same day as the sheet start passes, since only a strictly earlier date
      // fails.
      if (pagamentoTextBox.Data < inicioFolhaTextBox.Data)
      {
        e.IsValid = false;
        e.ErrorMessage = "A data de pagamento deve ser posterior à data inicial do período da folha";
      }
    }

    /// <summary>
    /// Builds the same key fields the OK handler saves, including the reference competência even
    /// for non-complementary types. An empty string from VerificaCalculoExistente means no matching
    /// calculation; any other text becomes the error shown.
    /// </summary>
    private void calculoJaExisteCustomValidator_CustomValidation(object sender, Validators.CustomValidationEventArgs e)
    {
      var calculoJaExiste = new Calculo();
      calculoJaExiste.Competencia = referenciaTextBox.CompetenciaSelecionada;
      calculoJaExiste.CompetenciaCalculo = competenciaTextBox.Competencia;
      calculoJaExiste.TipoFolha = tipoFolhaComboBox.TipoFolhaSelecionado;
      calculoJaExiste.TipoMotivoComplementar = tipoMotivoComplementarComboBox.TipoMotivoComplementarSelecionado;
      calculoJaExiste.Filiais = Filiais;
      
      e.ErrorMessage = CalculoBiz.VerificaCalculoExistente(calculoJaExiste);
      e.IsValid = e.ErrorMessage == string.Empty;
    }

    /// <summary>
    /// Sets the end date to the last day of the start month, replacing whatever was in it; for
    /// example, 15/02/2024 gives 29/02/2024. A blank start (MinValue) leaves the end date alone.
    /// </summary>
    private void inicioFolhaTextBox_Leave(object sender, EventArgs e)
    {
      DateTime data = inicioFolhaTextBox.Data;
      if (data != DateTime.MinValue)
      {
        terminoFolhaTextBox.Data = new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
      }
    }

    /// <summary>
    ///   Atualiza os valores do cálculo com os valores do 13º salário (segunda parcela, primeira parcela ou integral).
    /// </summary>
    private void AtualizaInformacoes13Salario()
    {
      tipoMotivoComplementarComboBox.TipoMotivoComplementarSelecionado = TipoMotivoComplementar.Nenhum;
      pagamentoTextBox.Enabled = true;
    }

    private void tipoFolhaComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Complementary sheets take their period from the reference calculation, so the start and
      // end dates are editable only for other types.
      referenciaTextBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaComplementar;
      inicioFolhaTextBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.FolhaComplementar;
      terminoFolhaTextBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.FolhaComplementar;
      // #42384 passar o tipo de folha que esta sendo gerado para pode fazer o filtro do motivo , 
      // pois so deve exibir as descricoes de motivo para calculo complementar , caso contrario o campo 
      // da tela fica desabilitado.
      tipoMotivoComplementarComboBox.TipoFolha = tipoFolhaComboBox.TipoFolhaSelecionado;
      tipoMotivoComplementarComboBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaComplementar;
      ocorrenciaTextBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaComplementar;
      efeitoTextBox.Enabled = tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaComplementar;
      pagamentoTextBox.Enabled = true;
      // Other types clear the occurrence and effect dates, so values typed while Complementar was
      // selected are not saved by the OK handler.
      if (tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.FolhaComplementar)
      {
        ocorrenciaTextBox.Data = DateTime.MinValue;
        efeitoTextBox.Data = DateTime.MinValue;
      }
    }

    /// <summary>
    /// Copies the period of the chosen reference calculation. Removing the selection clears both
    /// dates, so the required-date validators then fail until a new reference is picked.
    /// </summary>
    private void referenciaTextBox_RegistroChanged(object sender, EventArgs e)
    {
      if (referenciaTextBox.CalculoSelecionado != null)
      {
        inicioFolhaTextBox.Data = referenciaTextBox.CalculoSelecionado.InicioFolha;
        terminoFolhaTextBox.Data = referenciaTextBox.CalculoSelecionado.FinalFolha;
      }
      else
      {
        inicioFolhaTextBox.Data = DateTime.MinValue;
        terminoFolhaTextBox.Data = DateTime.MinValue;
      }
    }
  }
}
