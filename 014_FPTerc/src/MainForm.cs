/*
 * Connects the form's controls to the record being edited. When the grid shows a record,
 * OnMostraRegistros clears the fields and binds the record. It then either starts an inclusion
 * with a suggested code, or swaps in the matching instance from the editor's list. When records
 * are collected for saving, OnRecuperaRegistros copies the edited record into a new instance and
 * takes the code from whichever code box is enabled. The copy becomes the editor's current record.
 * The enabled state of the two code boxes, set while showing, therefore decides where the saved
 * code comes from.
 */
namespace FPTerc
{
  using System;
  using System.Collections;

  using System.Windows.Forms;

  using WK;
  using WK.Radar.Windows;
  using WK.Radar.Objetos;
  using WK.Radar.Folha.Objetos;
  using WK.Radar.Folha.Windows;
  using WK.Radar.Folha.Windows.FuncionarioUserControl;
  using WK.Windows.Forms;
  using WK.Windows.Forms.Validators;

  public partial class MainForm : TerceiroMainForm
  {
    private void OnSair(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void CopiaTerceiroBase(TerceiroBase origem, ref TerceiroBase destino)
    {
      destino.Classificacao = origem.Classificacao;
      destino.Codigo = origem.Codigo;
      destino.Id = origem.Id;
      destino.Nome = origem.Nome;
      // ConvertAll builds a new list of new HistoricoAtivacao objects, so the copy's history
      // entries are separate objects from those of origem.
      destino.Historicos = origem.Historicos.ConvertAll(h => new HistoricoAtivacao { Ativacao = h.Ativacao, Inativacao = h.Inativacao });
    }

    // preparar para gravacao, atualiza propriedades dependentes na coleção
    private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
    {
      // manda as caixas de edicao atualizar o registro atualmente sendo editado
      this.formDataBinder.Recupera(e.Registros);

      // faz uma copia do registro editado
      Type type = this.Editor.RegistroType;
      // Only the first entry of e.Registros is read and saved.
      object editado = e.Registros[0].Editado;
      // If RegistroType is not a TerceiroBase, novo is null and the copy below throws.
      TerceiroBase novo = Activator.CreateInstance(type) as TerceiroBase;

      this.CopiaTerceiroBase((TerceiroBase)editado, ref novo);
      Terceiro terceiro = editado as Terceiro;
      if (terceiro != null)
      {
        Terceiro novoTerceiro = novo as Terceiro;
        if (novoTerceiro != null)
        {
          // CopiaTerceiroBase does not copy the hashes, so they are carried over here, and only
          // when both objects are Terceiro.
          novoTerceiro.HashPassword = terceiro.HashPassword;
          novoTerceiro.HashRestrictPassword = terceiro.HashRestrictPassword;
        }
      }

      // codigoTextBox is enabled only during inclusion when UtilizaCodigoProprio is true.
      // Otherwise novoCodigoTextBox is read. With UtilizaCodigoProprio false and a suggested code
      // of 15, both boxes hold "15" and this branch yields 15.
      if (this.codigoTextBox.Enabled)
      {
        novo.Codigo = Conversao.ParaUlong(this.codigoTextBox.Text);
      }
      else
      {
        novo.Codigo = Conversao.ParaUlong(this.novoCodigoTextBox.Text);
      }

      try
      {
        // A WKConsistenciaException is shown to the user and not rethrown, so processing continues
        // to UpdateData with the date state left as it is.
        novo.SetEstado(this.historicoAtivacaoUserControl.GetDataAtivacao(),
                       this.historicoAtivacaoUserControl.GetDataInativacao());
      }
      catch (WKConsistenciaException ex)
      {
        base.MessageBox(ex.Message);
      }

      this.UpdateData(true, ref novo);
      this.Editor.RegistroAtual = novo;
      if (!this.Editor.EmInclusao)
      {
        // When editing, this may throw WKConsistenciaException, which leaves this handler.
        this.ValidaCaracteristica(e);
      }
    }

    private void ValidaCaracteristica(RegistroEventArgs e)
    {
      TerceiroBase inicial = e.Registros[0].Inicial as TerceiroBase;
      TerceiroBase atual = this.Editor.RegistroAtual as TerceiroBase;
      // Compares the type of the record as first loaded with the rebuilt current record. Only a
      // change triggers the payment lookup by Id.
      if (inicial.GetTipoTerceiro() != atual.GetTipoTerceiro())
      {
        var filtro = new PagtoTerceiroFiltro
        {
          IdTerceiro = atual.Id
        };

        if (this.Editor.PagamentoBiz.Existe(filtro))
        {
          throw new WKConsistenciaException("Não é possível alterar a característica do terceiro '" + inicial.Nome + "', \npois já existem pagamentos efetuados ao mesmo.");
        }
      }
    }

    private void SetCodigoTextBox()
    {
      this.novoCodigoTextBox.Enabled = false;
      this.codigoTextBox.Enabled = this.UtilizaCodigoProprio;
      if (this.UtilizaCodigoProprio)
      {
        this.codigoTextBox.Focus();
      }
      else
      {
        this.classificacaoTextBox.Focus();
      }
    }


    // atualizar editores com propriedades do registro, sendo selecionado na grid
    private void OnMostraRegistros(object sender, RegistroEventArgs e)
    {
      this.LimpaCampos();
      // manda as caixas de edicao ler os valores do registro
      this.formDataBinder.Mostra(e.Registros);
      this.dependentesUserControl.OnMostraRegistros(e);

      TerceiroBase terceiro = (TerceiroBase)e.Registros[0].Editado;
      this.historicoAtivacaoUserControl.SetHistoricos(terceiro);
      
      // nao tem validacao setada na edicao, apenas insercao
      this.conselhoProfissionalCustomValidator.Enabled = false;
      // se a grid nao tem selecao, inicializa edicao como inclusao
      if (this.Editor.EmInclusao)
      {
        this.wkGrid.Selections.Clear();
        this.SetCodigoTextBox();
        // Both boxes get the same suggestion, so whichever box is read on save yields it.
        this.novoCodigoTextBox.Text = this.codigoTextBox.Text = this.SugereCodigo().ToString();

        this.caracteristicaComboBox.SelectedEnumValue = TipoTerceiro.Nenhum;
        this.TrataTerceiro(this.terceiroRadioButton.Checked, terceiro);
        
        if (this.UtilizaCodigoProprio)
        {
          this.codigoTextBox.SelectAll();
          this.codigoTextBox.Focus();
        }
      }
      else
      {
        // pequena gambiarra para permitir reload do objeto selecionado, caso o objeto reload esteja na collection,
        // permitindo maior consistencia nos controles que concatenam mantidos pela binder.
        if (this.Editor.DataSource is IList)
        {
          IList dataSource = this.Editor.DataSource as IList;
          // IndexOf relies on the list's equality. When a match is found, the instance held by the
          // data source replaces the event's object for UpdateData and RegistroAtual. Otherwise
          // the event's object is kept.
          int posicao = dataSource.IndexOf(terceiro);
          if (posicao >= 0)
          {
            terceiro = dataSource[posicao] as TerceiroBase;
          }
        }

        this.UpdateData(false, ref terceiro);
        this.Editor.RegistroAtual = terceiro;
        this.codigoTextBox.Enabled = false;
        this.novoCodigoTextBox.Enabled = this.UtilizaCodigoProprio;
        this.Editor.RegistroAtual = terceiro;
      }
      // Runs in both modes, with the record's Id cast to uint.
      this.CamposExtra.LeDadosExtra((uint)terceiro.Id);
    }

    private void GetSenhaWeb(Terceiro terceiro)
    {
      // SetSenhaWeb fills the box with SENHA_NAO_ALTERADA when a password exists, so that text
      // means unchanged. Any other text, including an empty one, sets a new password and resets
      // the restricted one.
      if (this.senhaTextBox.Text == MainForm.SENHA_NAO_ALTERADA)
        return;

      terceiro.SetNewPassword(this.senhaTextBox.Text);
      terceiro.ResetRestrictPassword();
    }

    private void SetSenhaWeb(Terceiro terceiro)
    {
      string pwd = terceiro.TemPassword ? MainForm.SENHA_NAO_ALTERADA : string.Empty;
      this.senhaTextBox.Text = pwd;
      this.confirmacaoSenhaTextBox.Text = pwd;
    }
  }
}
