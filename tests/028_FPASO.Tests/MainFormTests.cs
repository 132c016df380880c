using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FPASO;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPASO.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly Form form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Atestados/Exames - ASO" };
            RadarInstance.Modulo = Modulo.ASO;
            form = app.CriaMainForm(typeof(EntryPoint).Assembly.GetType("FPASO.MainForm"));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private ASOBiz Biz => new ASOBiz(RadarInstance.EmpresaAtual);

        [Fact]
        public void IncluiAtestadoComExamesSugeridosParaCargoEIdade()
        {
            var controle = form.Controls.OfType<Control>().SelectMany(Todos).OfType<ASOIndividualUserControl>().First();
            Ambiente.Campo<FuncionarioTextBox>(controle, "funcionarioTextBox").IdFuncionario = 2801;
            Ambiente.Campo<DataTextBox>(controle, "dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Ambiente.Campo<TipoAtestadoComboBox>(controle, "tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;

            var exames = Ambiente.Campo<ExamesUserControl>(controle, "examesUserControl");
            // The role's admission exam, mandatory from 18, is suggested (aged 45 on the date).
            Assert.Equal(new[] { 3901 }, exames.GetExames().Select(x => x.Id).ToArray());

            Ambiente.Campo<DataTextBox>(controle, "validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            ((Button) Ambiente.Campo<Button>(controle, "okButton")).PerformClick();
            Assert.Contains("Procedimento", string.Join("|", ambiente.Mensagens));
            Assert.DoesNotContain(Biz.Busca(), x => x.IdFuncionario == 2801);
        }

        [Fact]
        public void ColetivoGravaUmAtestadoPorEmpregado()
        {
            var coletivo = new ASO { Data = new DateTime(2025, 5, 10), Tipo = TipoAtestadoExame.ExamePeriodico };
            coletivo.Exames.Add(new ExameEmpregado { Id = 3901, IdProcedimento = 1, Funcionarios = new List<uint> { 2801, 2802 } });
            Biz.Grava(ref coletivo);

            Assert.Equal(new uint[] { 2801, 2802 }, Biz.Busca().Where(x => x.IdColetivo == coletivo.Id).Select(x => x.IdFuncionario).OrderBy(x => x).ToArray());
        }

        private static IEnumerable<Control> Todos(Control c) => new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(Todos));
    }
}
