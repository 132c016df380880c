/*
 * Exercises the value-composition form: each row of the editor's list is an employee with pay
 * items, filtered by department. The constructor builds the form, shows it and opens company 0, so
 * every test starts with a company open. Tests change the employee, department and item text
 * boxes, add or remove items and click OK. They then compare the editor's in-memory list
 * (`Listados`) with what `ComposicaoValoresMediasBiz` reads back (`Gravados`). One test calls a
 * private static helper through reflection, and one reads private editor fields through
 * `Ambiente.Campo`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPComVal.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Composição de Valores", Nome = "Composição de Valores" };
            RadarInstance.Modulo = Modulo.ComposicaoVal;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Opened here instead of in each test, because every test needs the first company.
            AbreEmpresa(0);
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// The index selects which entry of the open-company dialog's list is accepted, so 1
        /// switches to the second company.
        /// </summary>
        private void AbreEmpresa(int indice)
        {
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[indice];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Employee ids of the rows currently bound to the editor, sorted, so the assertions do not
        /// depend on display order.
        /// </summary>
        private uint[] Listados => ((IEnumerable) form.Editor.DataSource).Cast<ComposicaoValMediasRegistro>().Select(r => r.Id).OrderBy(i => i).ToArray();

        /// <summary>
        /// Reads the saved compositions back, keeps those of the given employee and flattens their
        /// item ids; an employee with no saved items gives an empty array.
        /// </summary>
        private ushort[] Gravados(uint funcionario) =>
            new ComposicaoValoresMediasBiz(RadarInstance.EmpresaAtual).Busca().Where(c => c.IdFuncionario == funcionario).SelectMany(c => c.ComposicaoValMedias).Select(c => c.Id).ToArray();

        private void Remove(ushort idEvento)
        {
            var grid = Campo<WKGrid>("eventosGrid");
            // Finds the grid row whose tagged item has the id; `First` throws if the employee has
            // no such item.
            grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((ComposicaoValMedia) r.Tag).Id == idEvento).Selected = true;
            Campo<WKButton>("removerButton").PerformClick();
        }

        [Fact]
        public void AbrirEmpresaListaOsEmpregadosComRubricas()
        {
            // Only employees 2301 to 2304 have items in company 0, and each gets one grid row.
            Assert.Equal(new uint[] { 2301, 2302, 2303, 2304 }, Listados);
            Assert.Equal(4, Campo<WKGrid>("wkGrid").RowCount);
        }

        [Fact]
        public void DepartamentoFiltraPorClassificacaoESubdepartamentos()
        {
            var departamento = Campo<DepartamentoTextBox>("departamentoTextBox");
            // Department 2302 also lists 2303, which falls under it; 2303 lists only itself;
            // clearing the box brings back the full list.
            departamento.Text = "2302";
            Assert.Equal(new uint[] { 2302, 2303 }, Listados);
            departamento.Text = "2303";
            Assert.Equal(new uint[] { 2303 }, Listados);
            departamento.Text = string.Empty;
            Assert.Equal(new uint[] { 2301, 2302, 2303, 2304 }, Listados);
        }

        [Fact]
        public void IncluiRubricasDeUmEmpregadoNovoNaLista()
        {
            // Employee 2305 has no items yet; adding codes 1 and 2 saves item ids 4201 and 4202
            // and adds the employee to the list.
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "2305";
            foreach (var codigo in new[] { "1", "2" })
            {
                Campo<EventoTextBox>("eventoTextBox").Text = codigo;
                Campo<WKButton>("adicionarButton").PerformClick();
            }
            Campo<WKButton>("okButton").PerformClick();

            Assert.Equal(new ushort[] { 4201, 4202 }, Gravados(2305));
            Assert.Equal(new uint[] { 2301, 2302, 2303, 2304, 2305 }, Listados);
        }

        [Fact]
        public void RemoverRubricasExcluiAsLinhasETodasTiraOEmpregadoDaLista()
        {
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "2303";
            // Employee 2303 keeps 4203 after losing 4201; employee 2301 loses its only item.
            Remove(4201);
            Campo<WKButton>("okButton").PerformClick();
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "2301";
            Remove(4201);
            Campo<WKButton>("okButton").PerformClick();

            Assert.Equal(new ushort[] { 4203 }, Gravados(2303));
            // The row held in memory is updated as well, not only the stored data.
            Assert.Equal(new ushort[] { 4203 }, ((IEnumerable) form.Editor.DataSource).Cast<ComposicaoValMediasRegistro>().Single(r => r.Id == 2303).ComposicaoValMedias.Select(c => c.Id));
            Assert.Empty(Gravados(2301));
            // An employee with no items left drops out of the list.
            Assert.Equal(new uint[] { 2302, 2303, 2304 }, Listados);
        }

        [Fact]
        public void GravarNumDepartamentoEVoltarAEleMostraOGravado()
        {
            var departamento = Campo<DepartamentoTextBox>("departamentoTextBox");
            // The filter is on department 2303 while saving, then switches away and back.
            departamento.Text = "2303";
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "2303";
            Remove(4201);
            Campo<WKButton>("okButton").PerformClick();
            departamento.Text = "2302";
            departamento.Text = "2303";

            // Coming back shows the saved items (only 4203), not the list held from before the
            // save.
            Assert.Equal(new ushort[] { 4203 }, ((IEnumerable) form.Editor.DataSource).Cast<ComposicaoValMediasRegistro>().Single(r => r.Id == 2303).ComposicaoValMedias.Select(c => c.Id));
        }

        [Fact]
        public void GetExcluidosDaAsRubricasDoInicialQueFaltamNoEditado()
        {
            // Builds a record whose items have the given ids, giving the inputs for the private
            // helper.
            Func<ushort[], ComposicaoValMediasRegistro> registro = ids => new ComposicaoValMediasRegistro { ComposicaoValMedias = ids.Select(i => new ComposicaoValMedia { Id = i }).ToList() };
            var metodo = typeof(ComposicaoValMediasRegistroEditor).GetMethod("GetExcluidos", BindingFlags.Static | BindingFlags.NonPublic);

            // Static, so there is no target; the arguments are the initial record and then the
            // edited one.
            var excluidos = (IEnumerable<ushort>) metodo.Invoke(null, new object[] { registro(new ushort[] { 1, 2, 3 }), registro(new ushort[] { 2, 4 }) });

            // {1, 2, 3} against {2, 4}: 1 and 3 are missing from the edited record; 4 is new, so
            // it is not listed.
            Assert.Equal(new ushort[] { 1, 3 }, excluidos);
        }

        [Fact]
        public void AbrirOutraEmpresaLimpaOCacheDeDepartamentosEOsCadastros()
        {
            Campo<DepartamentoTextBox>("departamentoTextBox").Text = "2302";
            // The department filter is applied first, so the switch to company 1 has a cache to
            // clear.
            AbreEmpresa(1);

            var editor = (ComposicaoValMediasRegistroEditor) form.Editor;
            Assert.Empty(Listados);
            // The per-department cache is emptied, and the department data is reset to null so it
            // is read again for the new company.
            Assert.Empty(Ambiente.Campo<IDictionary>(editor, "composicoesPorDepartamento"));
            Assert.Null(Ambiente.Campo<object>(editor, "departamentos"));
        }
    }
}
