/*
 * Drives the third-party registration window through its named controls. Each test starts with the
 * main form shown and the first company open. It then fills fields, presses OK, and checks what
 * TerceiroBiz stored and what the form shows. Seleciona finds a grid row by the name in its tagged
 * record, Caracteristica switches the record type and runs the form's type-change handler, and
 * Mostra checks which tab page is shown. Messages the form raises collect in ambiente.Mensagens.
 */
using System.Linq;
using System.Windows.Forms;
using FPTerc;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPTerc.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Terceiros", Nome = "Terceiros" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // The dialog handler is registered before the menu click, so the company opens inside
            // the constructor and every test begins with the grid loaded and a suggested code in
            // the editor.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private void Texto(string nome, string texto) => Campo<Control>(nome).Text = texto;

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// A new Biz on every access, over the company the constructor opened.
        /// </summary>
        private TerceiroBiz Biz => new TerceiroBiz(RadarInstance.EmpresaAtual);

        private void Caracteristica(TipoTerceiro tipo)
        {
            Campo<BaseEnumComboBox>("caracteristicaComboBox").SelectedEnumValue = tipo;
            // After the combo value is set, the non-public OnTipoRegistroAlterado is called
            // directly with a null sender and null arguments, so the form adjusts to the new type
            // before OK.
            form.GetType().GetMethod("OnTipoRegistroAlterado", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        private void Seleciona(string nome)
        {
            // The first row whose tagged record has that name; First throws when none matches.
            var linha = Grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((TerceiroBase) r.Tag).Nome == nome);
            linha.Selected = true;
        }

        private TabControl Abas => Campo<TabControl>("tabControl");

        /// <summary>The page the tab strip marks is the only page shown, and its control is shown.</summary>
        private void Mostra(string pagina, string controle)
        {
            Assert.Same(Campo<TabPage>(pagina), Abas.SelectedTab);
            Assert.Equal(new[] { Abas.SelectedTab }, Abas.TabPages.Cast<TabPage>().Where(p => p.Visible));
            Assert.True(Campo<Control>(controle).Visible);
        }

        private void Escolhe(string nome)
        {
            // Clears the selection first, so only the named row ends up selected.
            Grid.GridControl.ClearSelection();
            Seleciona(nome);
        }

        [Fact]
        public void AbaAbertaQueSaiDaLugarAAbaMarcadaMostrada()
        {
            // OK on a new contribuinte individual with Contribuinte open: the new record has no Contribuinte.
            Texto("nomeTextBox", "Maria Autônoma");
            Caracteristica(TipoTerceiro.ContribuinteIndividual);
            Texto("fpasTextBox", "515");
            Abas.SelectedTab = Campo<TabPage>("contribuinteTabPage");
            // After OK the open Contribuinte page no longer applies, and the history page is shown
            // in its place.
            Ok();
            Assert.IsType<ContribuinteIndividual>(Biz.Busca().Single(t => t.Nome == "Maria Autônoma"));
            Mostra("historicoTabPage", "historicoAtivacaoUserControl");
            Abas.SelectedIndex = 0;
            Mostra("principalTabPage", "nomeTextBox");

            // Choosing a record with the type page open, then one without that page, falls back to
            // the history page.
            Escolhe("Dra. Helena Prado (coordenadora do PCMSO)");
            Abas.SelectedTab = Campo<TabPage>("tipoTabPage");
            Escolhe("Viação Demonstração Ltda");
            Mostra("historicoTabPage", "historicoAtivacaoUserControl");

            Escolhe("Sítio Boa Vista");
            // The same fallback holds for the value page.
            Abas.SelectedTab = Campo<TabPage>("valorTabPage");
            Escolhe("Bruno Empregado Cedido");
            Mostra("historicoTabPage", "historicoAtivacaoUserControl");

            // Where the open page stays, it stays shown.
            Escolhe("Carlos Prestador");
            Mostra("historicoTabPage", "historicoAtivacaoUserControl");
            // The address page stays open when moving between two records that both have it.
            Abas.SelectedTab = Campo<TabPage>("enderecoTabPage");
            Escolhe("Viação Demonstração Ltda");
            Mostra("enderecoTabPage", "enderecoTextBox");
            // A group has no address page, so the history page is shown.
            Escolhe("Prestadores de serviço");
            Mostra("historicoTabPage", "historicoAtivacaoUserControl");
            Abas.SelectedIndex = 0;
            Mostra("principalTabPage", "nomeTextBox");
        }

        [Fact]
        public void AbrirEmpresaListaTerceirosEGrupos()
        {
            // Groups and third parties share the grid: 11 rows, with a group in the first row and
            // cell 3 reading Grupo.
            Assert.Equal(11, Grid.RowCount);
            Assert.Equal("Grupo", Grid.GridControl.Rows[0].Cells[3].Value);
            Assert.Equal("Limpeza Demonstração Ltda", Grid.GridControl.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void BotaoIncluirDaBarraIniciaUmNovoTerceiro()
        {
            Seleciona("Limpeza Demonstração Ltda");
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);
            var barra = Campo<RadarToolBar>("radarToolBar");
            // Calls the toolbar's non-public OnButtonClick with the include button, as a click
            // would; the code then changes from the selected record's 2 to the suggested 3502.
            barra.GetType().GetMethod("OnButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(barra, new object[] { new ToolBarButtonClickEventArgs(barra.IncluirToolBarButton) });
            Assert.Equal("3502", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiGrupoEEmpresaComCodigoSugerido()
        {
            // The suggested code advances by one for each saved record: 3502 before the group,
            // 3503 after it.
            Assert.Equal("3502", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<RadioButton>("grupoRadioButton").Checked = true;
            Texto("classificacaoTextBox", "2");
            Texto("nomeTextBox", "Planos");
            Ok();
            Assert.IsType<GrupoTerceiro>(Biz.Busca().Single(t => t.Nome == "Planos"));

            Assert.Equal("3503", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<RadioButton>("terceiroRadioButton").Checked = true;
            // A typed code replaces the suggestion.
            Texto("codigoTextBox", "20");
            Texto("nomeTextBox", "Transportes Beta SA");
            Campo<TipoInscricaoComboBox>("tipoInscricaoComboBox").SelectedEnumValue = TipoInscricao.CNPJ;
            Texto("inscricaoMascaraTextBox", "11.222.333/0001-81");
            Texto("enderecoTextBox", "Av. Brasil");
            Texto("numeroTextBox", "50");
            // The city is entered by its id, 1402.
            Texto("cidadeTextBox", "1402");
            Texto("cepTextBox", "13010-000");
            Texto("foneDDDTextBox", "19");
            Texto("foneFoneTextBox", "3232-1000");
            Texto("retencaoIRTextBox", "1708");
            Ok();

            var salvo = (Terceiro) Biz.Busca().Single(t => t.Codigo == 20);
            Assert.Equal("1402", salvo.Endereco.IdCidade.ToString());
            // The phone is stored as digits only, without the hyphen.
            Assert.Equal("32321000", salvo.Telefone.Numero);
            Assert.Equal(1708, salvo.CodigoRetencaoIR);

            // Selecting the record again shows the masked values as they were typed.
            Seleciona("Transportes Beta SA");
            Assert.Equal("Av. Brasil", Campo<Control>("enderecoTextBox").Text);
            Assert.Equal("13010-000", Campo<Control>("cepTextBox").Text);
            Assert.Equal("1708", Campo<Control>("retencaoIRTextBox").Text);
            Assert.Equal("11.222.333/0001-81", Campo<Control>("inscricaoMascaraTextBox").Text);
        }

        [Fact]
        public void IncluiContribuinteComDependentesBancoESenha()
        {
            Texto("nomeTextBox", "Maria Autônoma");
            Caracteristica(TipoTerceiro.ContribuinteIndividual);
            Texto("aliquotaISSTextBox", "5,00");
            // Controls inside user controls are reached by a second lookup by name on the inner
            // control.
            var dependentes = Ambiente.Campo<DataGridView>(Campo<object>("dependentesUserControl"), "dependentesGrid");
            dependentes.Rows.Add("Ana", "Filha", "01/02/2015", "");
            Ambiente.Campo<Control>(Campo<object>("dadosBancariosUserControl"), "bancoTextBox").Text = "341";
            Texto("senhaTextBox", "abc");
            Texto("confirmacaoSenhaTextBox", "abc");
            Texto("fpasTextBox", "515");
            Ok();

            var ci = (ContribuinteIndividual) Biz.Busca().Single(t => t.Nome == "Maria Autônoma");
            Assert.Equal("Ana", ci.Dependentes.Single().Nome);
            Assert.Equal(341, ci.DadosBancarios.Banco);
            Assert.Equal(5m, ci.AliquotaISS);
            Assert.True(ci.ValidatePassword("abc"));

            // Shown again, the password is the placeholder; saving keeps the stored one.
            Seleciona("Maria Autônoma");
            Assert.Equal("********", Campo<Control>("senhaTextBox").Text);
            Ok();
            Assert.True(((Terceiro) Biz.Busca().Single(t => t.Nome == "Maria Autônoma")).ValidatePassword("abc"));
        }

        [Fact]
        public void CaixaDaSenhaVaziaNaoDaSenhaAoTerceiro()
        {
            Seleciona("Carlos Prestador");
            Assert.Equal("", Campo<Control>("senhaTextBox").Text);
            Texto("enderecoTextBox", "Rua Nova");
            Ok();
            var carlos = (Terceiro) Biz.Busca().Single(t => t.Nome == "Carlos Prestador");
            Assert.Equal("Rua Nova", carlos.Endereco.Logradouro);
            // The portal signs in through ValidatePassword.
            Assert.False(carlos.TemPassword || carlos.ValidatePassword(""));

            Seleciona("Carlos Prestador");
            Assert.Equal("", Campo<Control>("senhaTextBox").Text);
        }

        [Fact]
        public void IncluiPlanoDeSaudeComValores()
        {
            Texto("nomeTextBox", "Saúde Total");
            Caracteristica(TipoTerceiro.PlanoSaude);
            Campo<RadioButton>("odontologicoRadioButton").Checked = true;
            var valores = Ambiente.Campo<DataGridView>(Campo<object>("valorBeneficioUserControl"), "valoresGrid");
            // The third cell, 80,00, is read back as ValorDependente.
            valores.Rows.Add("01/01/2025", "150,00", "80,00");
            Ok();

            var plano = (PlanoSaude) Biz.Busca().Single(t => t.Nome == "Saúde Total");
            Assert.Equal(TipoPlanoSaude.eTipoPlanoOdontologico, plano.TipoPlanoSaude);
            Assert.Equal(80m, plano.ValoresBeneficio.Single().ValorDependente);
            // Saving with these values is expected to set the future-benefit value type.
            Assert.Equal(WK.TipoValor.eTipoValorBeneficioFuturo, plano.TipoValor);
        }

        [Fact]
        public void ProfissionalDeSaudeGuardaConselhoEClinicaOResponsavel()
        {
            Texto("nomeTextBox", "Dr. Paulo");
            Caracteristica(TipoTerceiro.SaudeSegurancaTrabalhador);
            Campo<RadioButton>("profissionaisRadioButton").Checked = true;
            Campo<TabControl>("tabControl").SelectedTab = Campo<TabPage>("tipoTabPage");
            Ok();
            // A professional without council data is refused with this message; only one record of
            // that name exists after the later save.
            Assert.Contains("Informe o conselho profissional.", ambiente.Mensagens);

            Texto("emissorConselhoTextBox", "3");
            Texto("numeroConselhoTextBox", "CRM 1234");
            // A lower-case state is stored in upper case.
            Texto("ufConselhoTextBox", "sp");
            Texto("respTecnicoTextBox", "2");
            Ok();
            var prof = (SaudeSegurancaTrabalhador) Biz.Busca().Single(t => t.Nome == "Dr. Paulo");
            Assert.Equal("SP", prof.UFConselho);
            // For a professional the responsible-technician entry is dropped, leaving 0.
            Assert.Equal(0, prof.IdResponsavelTecnico);

            Texto("nomeTextBox", "Clínica Vida");
            Caracteristica(TipoTerceiro.SaudeSegurancaTrabalhador);
            Campo<RadioButton>("clinicasRadioButton").Checked = true;
            Texto("emissorConselhoTextBox", "3");
            Texto("respTecnicoTextBox", "2");
            Ok();
            var clinica = (SaudeSegurancaTrabalhador) Biz.Busca().Single(t => t.Nome == "Clínica Vida");
            // For a clinic the typed code 2 is stored as id 1402, the record whose code is 2,
            // while the council entry is dropped, leaving IdConselho 0.
            Assert.Equal(1402, clinica.IdResponsavelTecnico);
            Assert.Equal(0, clinica.IdConselho);
        }

        [Fact]
        public void EditaComNovoCodigoEInativa()
        {
            Seleciona("Limpeza Demonstração Ltda");
            // Code 77 replaces the code of record 1402, and the history dates are expected to
            // leave it inactive with no message.
            Texto("novoCodigoTextBox", "77");
            var historico = Campo<HistoricoAtivacaoUserControl>("historicoAtivacaoUserControl");
            Ambiente.Campo<DataTextBox>(historico, "ativacaoDataTextBox").Text = "01/01/2020";
            Ambiente.Campo<DataTextBox>(historico, "inativacaoDataTextBox").Text = "31/12/2024";
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var salvo = Biz.Le(1402);
            Assert.Equal(77UL, salvo.Codigo);
            Assert.False(salvo.Ativo);
        }

        [Fact]
        public void MostraTerceirosSemEnderecoESalvaNumero()
        {
            // Each record without an address must load into the editor; the last one selected,
            // 3301, then has its number changed.
            foreach (var nome in new[] { "Cooperativa de Transportes Demonstração", "Sítio Boa Vista", "Ana Empregada Cedida", "Carlos Prestador" })
            {
                Grid.GridControl.ClearSelection();
                Seleciona(nome);
                Assert.Equal(nome, Campo<Control>("nomeTextBox").Text);
            }
            Texto("numeroTextBox", "45");
            Ok();
            Assert.Equal(45, ((Terceiro) Biz.Le(3301)).Endereco.Numero);
        }

        [Fact]
        public void MudarCaracteristicaSoERecusadaComPagamento()
        {
            // A record with payments keeps its type and the change is refused with a message; the
            // next record, without them, takes the new type.
            Seleciona("João Autônomo");
            Caracteristica(TipoTerceiro.Facultativo);
            Ok();
            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("Não é possível alterar a característica do terceiro 'João Autônomo'"));
            Assert.IsType<ContribuinteIndividual>(Biz.Le(1403));

            Seleciona("Limpeza Demonstração Ltda");
            Caracteristica(TipoTerceiro.ObraConstrucaoCivil);
            Ok();
            Assert.IsType<ObraConstrucaoCivil>(Biz.Le(1402));
        }
    }
}
