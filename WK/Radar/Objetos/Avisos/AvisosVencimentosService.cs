/*
 * Sends the deadline notices of one module across every company that matches it. The processor and
 * notifier factories are found once by reflection and shared by all companies. For each company,
 * the module's settings and the employees active today are read, every enabled processor turns
 * those employees into occurrences, and the notifier receives all of them. A failure in one
 * company is logged and the next company still runs, and each company's session is ended whether
 * its work succeeded or not.
 */
namespace WK.Radar.Objetos.Avisos
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using WK.Dados;
    using WK.Helpers;
    using WK.Radar.Biz;
    using WK.Radar.Objetos.Avisos.Factories;

    /// <summary>
    /// The deadline notices of a module, for every company: its settings, the program's processors
    /// (its ProcessadorFactoryBase subclass) over the active employees, and the program's
    /// AvisadorFactoryBase subclass to send and keep what they find.
    /// </summary>
    public class AvisosVencimentosService
    {
        private readonly Modulo modulo;

        public AvisosVencimentosService(Modulo modulo)
        {
            this.modulo = modulo;
        }

        public void DispararAvisos()
        {
            // Both look-ups run before any company is opened, so a missing subclass stops the
            // whole run with an exception rather than a logged error.
            var processadorFactory = Cria<ProcessadorFactoryBase>();
            var avisadorFactory = Cria<AvisadorFactoryBase>();
            foreach (string nomeEmpresa in RadarRemoteHelper.BuscaEmpresas(new FiltroEmpresas(modulo) { FiltrarVersaoDaBase = true }))
            {
                try
                {
                    Dispara(nomeEmpresa, processadorFactory, avisadorFactory);
                }
                catch (Exception ex)
                {
                    LOGHelper.WriteEventLog(string.Format("Empresa: {0}\n{1}", nomeEmpresa, ex), "Comunicação de Vencimentos", EventLogEntryType.Error);
                }
            }
        }

        private void Dispara(string nomeEmpresa, ProcessadorFactoryBase processadorFactory, AvisadorFactoryBase avisadorFactory)
        {
            AbreEmpresaResult empresa = new EmpresaBiz().Criar(nomeEmpresa, modulo);
            // A company that cannot be opened is skipped without a log entry.
            if (empresa == null)
                return;
            try
            {
                var comunicacoes = Repositorio.Lista<ComunicacaoVencimento>(empresa.Id).Where(c => c.Modulo == modulo).ToList();
                var funcionarios = new FuncionarioBiz(empresa).Busca().Where(f => f.EstaAtivo(DateTimeHelper.Today)).ToList();
                // ToList runs every processor before the notifier is called, so the notifier sees
                // all occurrences at once.
                var ocorrencias = processadorFactory.CriarProcessadoresDisponiveis(empresa, comunicacoes)
                    .Where(p => p.ProcessamentoAtivado())
                    .SelectMany(p => p.Processar(funcionarios))
                    .ToList();
                avisadorFactory.Avisar(empresa, comunicacoes, ocorrencias);
            }
            finally
            {
                RadarInterop.FinalizaSessao(empresa);
            }
        }

        /// <summary>The one concrete subclass of T among the program's loaded assemblies.</summary>
        private static T Cria<T>()
        {
            // If more than one concrete subclass exists, the first in assembly load order is
            // taken, and it needs a public parameterless constructor; assemblies that fail to load
            // some types still offer the types that did load.
            var tipo = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .First(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
            return (T) Activator.CreateInstance(tipo);
        }
    }
}
