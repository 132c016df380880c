// Test helper: each test gets its own temporary database (schema and seed on first use), no open
// company, and an answerer for the modal dialogs it opens.
// In the tests, Ambiente is this helper, not the work environment of WK.Radar.Objetos.
global using Ambiente = WK.Testes.Ambiente;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Dados;
using WK.Radar;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WK.Testes
{
    public class Ambiente : IDisposable
    {
        private readonly string arquivo = Path.Combine(Path.GetTempPath(), "wk-teste-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly Timer timer = new Timer { Interval = 20 };
        private readonly List<KeyValuePair<Type, Action<Form>>> respostas = new List<KeyValuePair<Type, Action<Form>>>();

        /// <summary>The texts of the message boxes shown so far.</summary>
        public List<string> Mensagens { get; } = new List<string>();

        /// <summary>What a Yes/No message box is answered.</summary>
        public DialogResult Resposta { get; set; } = DialogResult.Yes;

        public Ambiente()
        {
            Repositorio.Arquivo = arquivo;
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", null);
            RadarInstance.FechaEmpresa();
            timer.Tick += (s, e) => Responde();
            timer.Start();
        }

        /// <summary>The next dialog of type T shown is handed to the action.</summary>
        public void Ao<T>(Action<T> acao) where T : Form
        {
            respostas.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => acao((T) f)));
        }

        private void Responde()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Mensagens.Add((string) Campo(form, "msgbox_text"));
                    var botoes = (MessageBoxButtons) Campo(form, "msgbox_buttons");
                    form.DialogResult = botoes == MessageBoxButtons.OK ? DialogResult.OK : Resposta;
                    continue;
                }
                int i = respostas.FindIndex(r => r.Key.IsInstanceOfType(form));
                if (i < 0 || !form.Modal)
                    continue;
                var acao = respostas[i].Value;
                respostas.RemoveAt(i);
                // Run after this tick, so that the timer can answer the dialogs the action opens.
                form.BeginInvoke(acao, form);
            }
        }

        /// <summary>A private field of the object, such as a form's control.</summary>
        public static object Campo(object objeto, string nome)
        {
            for (var tipo = objeto.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                var campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                    return campo.GetValue(objeto);
            }
            throw new MissingFieldException(objeto.GetType().Name, nome);
        }

        public static T Campo<T>(object objeto, string nome) => (T) Campo(objeto, nome);

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            RadarInstance.FechaEmpresa();
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", null);
            Repositorio.Arquivo = null;
            try
            {
                File.Delete(arquivo);
            }
            catch (IOException)
            {
            }
        }
    }
}
