using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFEvento.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private MainForm form;

        private void Inicia(params string[] argumentos)
        {
            // As EntryPoint starts the program.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Titulo = "Rubricas", Nome = "Rubricas" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form?.Dispose();
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private EventoBiz Biz => new EventoBiz(RadarInstance.EmpresaAtual);

        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        private object Regra => Campo<Control>("regraTextBox");

        private void EscolheRegra(string regra) => Regra.GetType().GetProperty("Regra").SetValue(Regra, regra, null);

        private static List<string> Log()
        {
            var lista = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'PastasRubricas' ORDER BY rowid", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    lista.Add(leitor.GetString(0));
            return lista;
        }

        [Fact]
        public void ListaIncluiEAlteraRubricasComLogPorPasta()
        {
            Inicia();
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);

            Campo<WKTextBox>("descricaoTextBox").Text = "Gratificação";
            Campo<DataTextBox>("historicoTextBox").Text = "06/2024";
            EscolheRegra("RegraValorInformado");
            Campo<WKValorTextBox>("valorTextBox").Text = "150,00";
            Ok();

            var incluida = (Evento) Biz.Existe(4);
            Assert.Equal(150m, incluida.Valor);
            Assert.Equal(new MesAno(6, 2024), incluida.InicioHistorico);
            Assert.Contains(Log(), l => l.StartsWith("Inclusão: (") && l.Contains("Principal: 4 - Gratificação - Tipo: Provento - Regra: Valor informado - "));
            Assert.Contains(Log(), l => l.Contains("Filtro: 4 - Gratificação - Vínculos: (Nenhum)"));
        }

        [Fact]
        public void AlterarUltimoHistoricoPerguntaEGravaSemNovoHistorico()
        {
            Inicia();
            Seleciona(1);
            Campo<WKTextBox>("descricaoTextBox").Text = "Horas extras 60%";
            ambiente.Resposta = DialogResult.Yes;
            Ok();

            Assert.Contains("sem a gravação de um novo histórico", ambiente.Mensagens.Last());
            var evento = Biz.Le(4202);
            Assert.Equal("Horas extras 60%", evento.Descricao);
            Assert.Single(evento.ListaHistoricos);
            Assert.Contains(Log(), l => l.StartsWith("Alteração (para): (4202) ") && l.Contains("Principal: 2 - Horas extras 60%"));
        }

        [Fact]
        public void MesDentroDosLimitesDeCalculoEhRecusado()
        {
            var limites = new LimitesCalculos { Inicio = new MesAno(12, 2023), Fim = new MesAno(1, 2024) };
            var historicos = new List<HistoricoRubrica> { new HistoricoRubrica { Inicio = new MesAno(2, 2024) } };

            Assert.Contains("dentro dos limites de cálculos (12/2023 a 01/2024)", SelecaoAcaoEventos.GetConsistenciaHistorico(limites, new MesAno(1, 2024), TipoAcaoItensEditor.Alterando, historicos, 0));
            Assert.Equal("Já existe um histórico em 02/2024.", SelecaoAcaoEventos.GetConsistenciaHistorico(limites, new MesAno(2, 2024), TipoAcaoItensEditor.Incluindo, historicos, -1));
            Assert.Equal(string.Empty, SelecaoAcaoEventos.GetConsistenciaHistorico(limites, new MesAno(2, 2024), TipoAcaoItensEditor.Alterando, historicos, 0));
            Assert.Equal("Informe o mês/ano do histórico.", SelecaoAcaoEventos.GetConsistenciaHistorico(limites, MesAno.MinValue, TipoAcaoItensEditor.Incluindo, historicos, -1));
        }

        [Fact]
        public void GrupoAdicionalLimpaMediaEOutrosLimpamAdicionais()
        {
            Inicia();
            Seleciona(2);
            var editado = (Evento) form.Editor.Selecionados[0].Editado;
            editado.IdMediaEvento = 4201;
            EscolheRegra("RegraAdicionalTempoServico");
            Assert.Equal(0, editado.IdMediaEvento);
            Assert.Equal("Anos:", Campo<Label>("labelValor").Text);
            Assert.False(Campo<CheckBox>("desconsiderarEventoCheckBox").Enabled);

            editado.IdsAdicionais = new ushort[] { 4201 };
            EscolheRegra("RegraMediaHoras");
            Assert.Empty(editado.IdsAdicionais);
            Assert.True(Campo<MediaEventoTextBox>("mediaEventoTextBox").Enabled);
            Assert.Equal("Média:", Campo<Label>("labelMediaAdicional").Text);
            Assert.True(Campo<CheckBox>("desconsiderarEventoCheckBox").Enabled);
        }

        [Fact]
        public void ListaDeHistoricosIncluiEEscolheEGeraPendenciaeSocial()
        {
            Inicia();
            Seleciona(0);
            ambiente.Ao<ListaHistoricoRubricaForm>(f =>
            {
                Ambiente.Campo<DataTextBox>(f, "inicioTextBox").Text = "06/2024";
                Ambiente.Campo<WKButton>(f, "incluirButton").PerformClick();
                Ambiente.Campo<WKButton>(f, "gerarPendenciaButton").PerformClick();
                f.DialogResult = DialogResult.OK;
            });
            Campo<WKButton>("historicoButton").PerformClick();
            Assert.Equal("06/2024", Campo<DataTextBox>("historicoTextBox").Text);
            Ok();

            Assert.Equal(2, Biz.Le(4201).ListaHistoricos.Count);
            var registro = Repositorio.Lista<WK.Radar.eSocial.RegistroeSocial>(1).Single(r => r.CodigoeSocial == EventoSistema.GetCodigoeSocial(4201, default(TipoFolha)).Single());
            Assert.Equal("S1010-1-06/2024", registro.Eventos.Single().IDEvento);

            // Eventos eSocial lists the item's stored event.
            Seleciona(0);
            string[] linhas = null;
            ambiente.Ao<EventoseSocialForm>(f => { linhas = f.Grid.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[0].Value} {r.Cells[1].Value} {r.Cells[2].Value}").ToArray(); f.Close(); });
            Campo<MenuItem>("exibirEventoseSocialMenuItem").PerformClick();
            Assert.Equal(new[] { "S-1010 - Tabela de Rubricas Inclusao 06/2024" }, linhas);
        }

        [Fact]
        public void SincronizarDaCodigoSemUsoQuandoOsMaioresEstaoInativos()
        {
            var insalubridade = Repositorio.Le<Evento>(1, 4203);
            insalubridade.Inativo = true;
            Repositorio.Grava(1, 4203, insalubridade);
            insalubridade.Id = 4205;
            insalubridade.Codigo = 4;
            Repositorio.Grava(1, 4205, insalubridade);
            Inicia();

            // The standard item 4 the company lacks takes the code after the highest, inactive ones counted.
            ambiente.Ao<SelecaoAcaoEventos>(f => f.Controls.OfType<WKButton>().First(b => b.Text == "Cancelar").PerformClick());
            Campo<MenuItem>("arquivoSincronizarMenuItem").PerformClick();
            Assert.Equal(5, Biz.Busca(false).Single(e => e.IdPadrao == 4204).Codigo);
        }

        [Fact]
        public void FiltroAposSincronizarListaOsItensAdicionados()
        {
            Inicia();
            ambiente.Ao<SelecaoAcaoEventos>(f => f.Controls.OfType<WKButton>().First(b => b.Text == "Cancelar").PerformClick());
            Campo<MenuItem>("arquivoSincronizarMenuItem").PerformClick();
            ambiente.Ao<WK.Windows.Filtro.FiltroForm>(f =>
            {
                f.Controls["ev_des"].Text = "adicional";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("filtroMenuItem").PerformClick();
            Assert.Contains("Adicional noturno", Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((Evento) r.Tag).Descricao));
        }

        [Fact]
        public void SincronizaComparaEInativaComATabelaPadrao()
        {
            Inicia();
            // Synchronizing first applies the table's pending change (the standard item 4 the company lacks).
            ambiente.Ao<SelecaoAcaoEventos>(f =>
            {
                Ambiente.Campo<DataTextBox>(f, "mesAnoTextBox").Text = "05/2024";
                f.Controls.OfType<WKButton>().First(b => b.Text == "OK").PerformClick();
            });
            Campo<MenuItem>("arquivoSincronizarMenuItem").PerformClick();
            Assert.Contains(Biz.Busca(false), e => e.IdPadrao == 4204 && e.Descricao == "Adicional noturno");
            Assert.Equal(50m, Biz.Le(4202).Valor);
            Assert.Equal(new MesAno(5, 2024), Biz.Le(4202).UltimoHistorico);

            ambiente.Ao<InativaRubricasForm>(f =>
            {
                var lista = f.Controls.OfType<CheckedListBox>().Single();
                lista.SetItemChecked(0, true);
                f.Controls.OfType<WKButton>().First(b => b.Text == "OK").PerformClick();
            });
            Campo<MenuItem>("arquivoInativarMenuItem").PerformClick();
            Assert.True(Biz.Le(4201).Inativo);
        }

        [Fact]
        public void CopiaRubricaGravaECopiaGruposEIncidencias()
        {
            Inicia();
            Seleciona(1);
            Campo<MenuItem>("editarCopiarMenuItem").PerformClick();
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<WKTextBox>("descricaoTextBox").Text = "Horas extras 70%";
            ambiente.Ao<CopiaGrupoIncidenciaForm>(f => f.Controls.OfType<WKButton>().First(b => b.Text == "OK").PerformClick());
            Ok();

            var copia = (Evento) Biz.Existe(4);
            Assert.Equal("Horas extras 70%", copia.Descricao);
            var grupos = new WK.Radar.Folha.Biz.GrupoEventosBiz().GetTiposGrupoRubrica(copia.Id).ToArray();
            Assert.Equal(new[] { TipoGrupoEventos.Proventos, TipoGrupoEventos.HorasExtras }, grupos);
            Assert.Equal(TipoIncidenciaINSS.BaseMensal, new RubricaIncidenciaBiz(RadarInstance.EmpresaAtual).Le(4201, copia.Id).IncidenciaMensalINSS);
        }

        [Fact]
        public void ComSIncluiEAlteraNaTabelaDoSistema()
        {
            Inicia("/S");
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<WKTextBox>("descricaoTextBox").Text = "Gratificação";
            Campo<DataTextBox>("historicoTextBox").Text = "06/2024";
            EscolheRegra("RegraValorInformado");
            Ok();
            Seleciona(2);
            Campo<WKTextBox>("descricaoTextBox").Text = "Adicional noturno 25%";
            ambiente.Resposta = DialogResult.Yes;
            Ok();

            Assert.Equal(new[] { "Salário", "Horas extras 50%", "Adicional noturno 25%", "Gratificação" }, Repositorio.Lista<Evento>(0).OrderBy(e => e.Codigo).Select(e => e.Descricao));
            Assert.Equal(3, Repositorio.Lista<Evento>(1).Count);
        }

        [Fact]
        public void IncidenciasPedeFPEventoETabelaDoSistemaComS()
        {
            Inicia("/S");
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("Adicional noturno", Grid.GridControl.Rows[2].Cells[1].Value);

            Campo<MenuItem>("exibirIncidenciasMenuItem").PerformClick();
            Assert.Contains("FPEvento.exe", ambiente.Mensagens.Last());
        }
    }
}
