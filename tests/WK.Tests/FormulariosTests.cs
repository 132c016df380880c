/*
 * Tests the form infrastructure. `RequiredFieldValidator` decides emptiness by control type, and
 * `FormValidator` stops at the first failure while skipping disabled validators and controls.
 * `FormDataBinder` copies properties, including dotted paths, into controls and back.
 * `RegistroEditor` edits copies and raises its events in a fixed order. Messages shown to the user
 * are collected by `Ambiente.Mensagens`, which lets the tests check them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WK.Testes;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using Xunit;

namespace WK.Tests
{
    public class FormulariosTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();

        public void Dispose() => ambiente.Dispose();

        /// <summary>
        /// Plain record used for binding. `Pai` gives a nested object for dotted paths such as
        /// Pai.Nome.
        /// </summary>
        public class Item
        {
            public ushort Codigo { get; set; }
            public string Nome { get; set; }
            public decimal Valor { get; set; }
            public MesAno Competencia { get; set; }
            public Item Pai { get; set; }
        }

        [Fact]
        public void ValidadorObrigatorioPorTipoDeControle()
        {
            // Whitespace-only text counts as empty.
            var validador = new RequiredFieldValidator { ControlToValidate = new TextBox { Text = "  " } };
            Assert.False(validador.Valida());
            // For a competência field the blank mask 00/0000 and an invalid month such as 13 both
            // fail, while 12/2024 passes. A zero amount in `WKValorTextBox` also counts as empty.
            validador.ControlToValidate = new DataTextBox { Tipo = TipoDataTextBox.Competencia, Text = "00/0000" };
            Assert.False(validador.Valida());
            validador.ControlToValidate = new DataTextBox { Tipo = TipoDataTextBox.Competencia, Text = "13/2024" };
            Assert.False(validador.Valida());
            validador.ControlToValidate = new DataTextBox { Tipo = TipoDataTextBox.Competencia, Text = "12/2024" };
            Assert.True(validador.Valida());
            validador.ControlToValidate = new WKValorTextBox { Text = "0,00" };
            Assert.False(validador.Valida());
        }

        [Fact]
        public void FormValidatorParaNoPrimeiroErroEIgnoraDesabilitados()
        {
            // The validator on this disabled control and the validator with Enabled = false are
            // both skipped.
            var desabilitado = new TextBox { Enabled = false };
            var custom = new CustomValidator { ErrorMessage = "padrão" };
            // The handler's message replaces the validator's own `ErrorMessage`.
            custom.CustomValidation += (s, e) =>
            {
                e.IsValid = false;
                e.ErrorMessage = "personalizada";
            };
            var validator = new FormValidator();
            validator.Validators.AddRange(new BaseValidator[]
            {
                new RequiredFieldValidator { ControlToValidate = desabilitado, ErrorMessage = "desabilitado" },
                new RequiredFieldValidator { ControlToValidate = new TextBox(), ErrorMessage = "inativo", Enabled = false },
                custom,
                new RequiredFieldValidator { ControlToValidate = new TextBox(), ErrorMessage = "seguinte" },
            });

            Assert.False(validator.IsValid);
            // A single message proves validation stopped at the custom validator and never reached
            // "seguinte".
            Assert.Equal(new[] { "personalizada" }, ambiente.Mensagens);
        }

        [Fact]
        public void BinderMostraERecuperaPorTipo()
        {
            var binder = new FormDataBinder();
            var codigo = new TextBox();
            var valor = new WKValorTextBox();
            var competencia = new DataTextBox { Tipo = TipoDataTextBox.Competencia };
            var pai = new TextBox();
            var ignorado = new TextBox { Text = "fica" };
            binder.SetBindProperty(codigo, "Codigo");
            binder.SetBindProperty(valor, "Valor");
            binder.SetBindProperty(competencia, "Competencia");
            binder.SetBindProperty(pai, "Pai.Nome");
            // An empty property path means the binder leaves this control untouched in both
            // directions.
            binder.SetBindProperty(ignorado, "");

            binder.Mostra(new Item { Codigo = 7, Valor = 1234.5m, Competencia = new MesAno(3, 2025), Pai = new Item { Nome = "Pai" } });
            Assert.Equal("7", codigo.Text);
            // The decimal is shown with a dot for thousands and a comma for decimals, and the
            // `MesAno` as MM/yyyy.
            Assert.Equal("1.234,50", valor.Text);
            Assert.Equal("03/2025", competencia.Text);
            Assert.Equal("Pai", pai.Text);
            Assert.Equal("fica", ignorado.Text);

            // "abc" cannot be read as a number, so `Recupera` sets `Codigo` to 0 and overwrites
            // the 9.
            codigo.Text = "abc";
            valor.Text = "10,25";
            competencia.Text = "04/2026";
            pai.Text = "Outro";
            // `Pai` is set here so the Pai.Nome path has an object to write into.
            var item = new Item { Codigo = 9, Pai = new Item() };
            binder.Recupera(item);
            Assert.Equal(0, item.Codigo);
            Assert.Equal(10.25m, item.Valor);
            Assert.Equal(new MesAno(4, 2026), item.Competencia);
            Assert.Equal("Outro", item.Pai.Nome);
        }

        /// <summary>
        /// The attribute ties the editor to `Item`, and `OnInclusao` uses it to create a new
        /// `Item`.
        /// </summary>
        [RegistroType(typeof(Item))]
        private class ItemEditor : RegistroEditor
        {
        }

        [Fact]
        public void EditorGravaNaOrdemEMostraCopias()
        {
            var editor = new ItemEditor();
            var eventos = new List<string>();
            editor.MostraRegistros += (s, e) => eventos.Add("Mostra");
            editor.RecuperaRegistros += (s, e) => eventos.Add("Recupera");
            editor.GravaRegistros += (s, e) => eventos.Add("Grava");
            editor.RegistrosGravados += (s, e) => eventos.Add("Gravados");

            var original = new Item { Nome = "A", Pai = new Item { Nome = "P" } };
            // `Inicial` keeps the caller's object, while `Editado` is a copy whose nested `Pai` is
            // also separate, so editing the copy leaves the original alone.
            editor.EditaRegistros(original);
            var editado = (Item) editor.Selecionados[0].Editado;
            editado.Pai.Nome = "mudou";
            Assert.Same(original, editor.Selecionados[0].Inicial);
            Assert.Equal("P", original.Pai.Nome);
            Assert.False(editor.EmInclusao);

            // `EditaRegistros` has already raised Mostra. `Recupera` and `Grava` add the rest,
            // with Gravados raised only after Grava.
            editor.Recupera();
            Assert.True(editor.Grava());
            Assert.Equal(new[] { "Mostra", "Recupera", "Grava", "Gravados" }, eventos);

            editor.OnInclusao();
            Assert.True(editor.EmInclusao);
            Assert.IsType<Item>(editor.Selecionados[0].Editado);
            // A record that is still being included cannot be deleted, so `Exclui` returns false.
            Assert.False(editor.Exclui());
        }

        [Fact]
        public void EditorRecusadoPelaRegraNaoAvisaGravacao()
        {
            var editor = new ItemEditor();
            bool gravados = false;
            // A `WKConsistenciaException` thrown from a `GravaRegistros` handler makes `Grava`
            // return false and skips `RegistrosGravados`. Its message is shown to the user.
            editor.GravaRegistros += (s, e) => throw new WKConsistenciaException("recusado");
            editor.RegistrosGravados += (s, e) => gravados = true;
            editor.OnInclusao();

            Assert.False(editor.Grava());
            Assert.False(gravados);
            Assert.Equal(new[] { "recusado" }, ambiente.Mensagens);
        }
    }
}
