/*
 * Drives the clock-sync main form through its UI to check which options each selection of clocks
 * allows, and the text logged when employees change. Abre can rewrite one clock's integration type
 * in the repository, then opens the form and the company. Marca clicks grid rows by clock id
 * through the form's private row-click handler. Habilitado reads a named control's Enabled flag.
 * Texto calls the editor's MontaTextoLogEmpregados by reflection. Each test gets a fresh Ambiente,
 * which Dispose releases together with the form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Dados;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Radar.Windows;
using WK.Testes;
using Xunit;

namespace PNRepSinc.Tests
{
    /// <summary>The rules the jobs rest on: which options each selection of clocks allows, and the employee log text.</summary>
    public class RegrasTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private MainForm form;

        public void Dispose()
        {
            // The null check covers a test that fails before Abre assigns the form.
            form?.Dispose();
            ambiente.Dispose();
        }

        private void Abre(ushort idRep = 0, TipoIntegracaoRep tipo = TipoIntegracaoRep.Rep670)
        {
            // An id of 0 skips the rewrite, so every clock keeps the type already stored in the
            // repository.
            if (idRep != 0)
            {
                var rep = Repositorio.Le<Rep>(1, idRep);
                rep.TipoIntegracao = tipo;
                // Written before the form opens so that the form's list reads the changed type.
                Repositorio.Grava(1, idRep, rep);
            }
            RadarInstance.Modulo = Modulo.REP;
            form = (MainForm) new RadarWinApp().CriaMainForm(typeof(MainForm));
            form.Show();
            RadarInstance.AbreEmpresa(Repositorio.Le<Empresa>(0, 1));
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private void Marca(params ushort[] ids)
        {
            // The grid's data source is read back as the list of clocks so that an id can be
            // turned into a row.
            var lista = ((System.Collections.IList) form.Editor.DataSource).Cast<Rep>().ToList();
            // Rows passed to the handler are one-based: the clock at list index 0 is clicked as
            // row 1, and an id not in the list gives FindIndex -1 and so row 0.
            foreach (var id in ids)
                typeof(MainForm).GetMethod("OnMostraRegistros", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, new GridCellClickEventArgs(lista.FindIndex(r => r.Id == id) + 1, 1) });
        }

        private bool Habilitado(string nome) => Campo<Control>(nome).Enabled;

        [Fact]
        public void BiometriasEnviarEReceberSeExcluemEPedemTodosOsRepsCompativeis()
        {
            Abre();
            Marca(701);
            Assert.True(Habilitado("enviarBioCartoesCheckBox") && Habilitado("receberBioCartoesCheckBox"));
            Campo<CheckBox>("enviarBioCartoesCheckBox").Checked = true;
            // Once sending biometrics is checked, receiving them and sending employees are both
            // switched off.
            Assert.False(Habilitado("receberBioCartoesCheckBox") || Habilitado("enviarFuncionariosCheckBox"));
            Campo<CheckBox>("enviarBioCartoesCheckBox").Checked = false;
            Marca(4601);
            Assert.False(Habilitado("enviarBioCartoesCheckBox") || Habilitado("receberBioCartoesCheckBox"));
        }

        [Fact]
        public void ImportarDoRepSoComUmRepQueNaoSejaClock()
        {
            Abre(702, TipoIntegracaoRep.Clock);
            Marca(701);
            Assert.True(Habilitado("receberFuncsButton"));
            Marca(702);
            Assert.False(Habilitado("receberFuncsButton"));
            Marca(701);
            Assert.False(Habilitado("receberFuncsButton"));
        }

        [Fact]
        public void StatusDesligadoParaControlId()
        {
            Abre(702, TipoIntegracaoRep.Control_ID);
            Marca(702);
            Assert.False(Habilitado("statusButton"));
            Marca(702, 701);
            Assert.True(Habilitado("statusButton"));
        }

        private string Texto(Rep inicial, Rep editado) => (string) form.Editor.GetType().GetMethod("MontaTextoLogEmpregados").Invoke(form.Editor, new object[] { inicial, editado });

        [Fact]
        public void TextoDoLogDeEmpregadosIncluidosERemovidos()
        {
            Abre();
            var inicial = new Rep { Codigo = 1, IdsFuncionarios = new uint[] { 701, 702 } };
            // From {701, 702} to {702, 3, 1}, ids 3 and 1 are new and appear in ascending order as
            // 1, 3, while 701 is gone and listed as removed.
            Assert.Equal("Rep: 1 - Empregados Incluídos: 1, 3. Empregados Removidos: 701",
                Texto(inicial, new Rep { Codigo = 1, IdsFuncionarios = new uint[] { 702, 3, 1 } }));
            Assert.Equal("Rep: 1 - Empregados Removidos: 702", Texto(inicial, new Rep { Codigo = 1, IdsFuncionarios = new uint[] { 701 } }));
        }
    }
}
