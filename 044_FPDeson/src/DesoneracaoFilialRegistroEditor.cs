/*
 * Loads, saves and deletes the per-branch desoneração records behind a registro editor, through a
 * DesoneracaoBiz created on first use. On save, each edited record is compared with its initial
 * copy: entries that disappeared are deleted, new or flagged entries are written, and every change
 * is logged. The event's records are then replaced with initial/edited pairs. The saved and
 * deleted handlers patch the in-memory list instead of reloading it. Handlers are attached only
 * outside design mode and detached in Dispose.
 */
namespace FPDeson
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    [RegistroType(typeof(DesoneracaoFilial))]
    public sealed class DesoneracaoFilialRegistroEditor : DesoneracaoRegistroEditor
    {
        /// <summary>
        /// Stays null until DesoneracaoBiz is first read, which is why Dispose and
        /// OnInicializouEmpresa check it before use.
        /// </summary>
        private DesoneracaoBiz desoneracaoBiz;

        internal DesoneracaoBiz DesoneracaoBiz
        {
            // Binds to the company current at first access; later company switches are pushed into
            // the existing instance by OnInicializouEmpresa rather than creating a new one.
            get { return this.desoneracaoBiz ?? (this.desoneracaoBiz = new DesoneracaoBiz(RadarInstance.EmpresaAtual)); }
        }

        public DesoneracaoFilialRegistroEditor()
        {
            // Skipped in the designer so a design-time instance never subscribes to RadarInstance
            // or its own save/delete events.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;

                this.GravaRegistros += this.OnGravaRegistros;
                this.ExcluiRegistros += this.OnExcluiRegistros;

                this.RegistrosGravados += this.OnRegistrosGravados;
                this.RegistrosExcluidos += this.OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the company handler stops a disposed editor from reacting to later
                // company initialisation.
                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;

                this.GravaRegistros -= this.OnGravaRegistros;
                this.ExcluiRegistros -= this.OnExcluiRegistros;

                this.RegistrosGravados -= this.OnRegistrosGravados;
                this.RegistrosExcluidos -= this.OnRegistrosExcluidos;

                this.desoneracaoBiz?.Dispose();
            }

            base.Dispose(disposing);
        }

        public override ICollection GetDesoneracoes()
        {
            // Queries storage on every call and copies the result into a new list.
            return new List<DesoneracaoFilial>(this.DesoneracaoBiz.BuscaFilial());
        }

        public override T GetDesoneracao<T>(ushort idFilial)
        {
            // Searches only the records already loaded into this.list; returns null when the id is
            // absent or the record is not a T.
            return this.list.OfType<DesoneracaoFilial>().FirstOrDefault(x => x.Id == idFilial) as T;
        }

        public DesoneracaoFilial GetDesoneracao(ushort idFilial)
        {
            return this.list.OfType<DesoneracaoFilial>().FirstOrDefault(x => x.Id == idFilial);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Only an already created Biz needs its company updated; otherwise the getter will
            // pick up RadarInstance.EmpresaAtual when first read. The list is reloaded in both
            // cases.
            if (this.desoneracaoBiz != null)
            {
                this.desoneracaoBiz.Empresa = e.Empresa;
            }

            this.AtualizaRegistros();
        }

        /// <summary>
        /// Ids present in the initial record but missing from the edited one, e.g. initial {1,2,3}
        /// and edited {2,3,0} yield {1}. New entries are not returned.
        /// </summary>
        private static IEnumerable<uint> GetExcluidos(DesoneracaoFilial inicial, DesoneracaoFilial editado)
        {
            var idsIniciais = inicial.GetDesoneracoes().Select(x => x.Id).ToArray();
            var idsEditados = editado.GetDesoneracoes().Select(x => x.Id).ToArray();

            return idsIniciais.Where(idInicial => !idsEditados.Contains(idInicial)).ToArray();
        }

        /// <summary>
        /// Assumes GetEditados and GetIniciais return arrays aligned by index, so iniciais[i] is
        /// the original of editados[i].
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();

            for (var i = 0; i < editados.Length; i++)
            {
                var ini = (DesoneracaoFilial)iniciais[i];
                var edit = (DesoneracaoFilial)editados[i];

                // Deletions are done before the writes, and each one is logged against the entry
                // as it was initially.
                foreach (var id in GetExcluidos(ini, edit))
                {
                    this.DesoneracaoBiz.Exclui(edit.Id, id);
                    this.GeraLogExclusao(ini.GetDesoneracoes().FirstOrDefault(x => x.Id == id), edit.Id);
                }

                var desoneracoes = edit.GetDesoneracoes();

                for (var j = 0; j < desoneracoes.Length; j++)
                {
                    // Entries with Id 0 are new, and the others are written only when flagged as
                    // edited; unchanged ones are skipped.
                    if (desoneracoes[j].Id == 0 || desoneracoes[j].Editada)
                    {
                        // Passed by ref so the array holds what Grava sets, and the lookup below
                        // uses that element's Id after the write.
                        this.DesoneracaoBiz.Grava(edit.Id, ref desoneracoes[j]);

                        // When no initial entry has that Id, as with a new entry, a blank
                        // Desoneracao stands in so the log compares against empty values.
                        var inicial = ini.GetDesoneracoes().FirstOrDefault(x => x.Id == desoneracoes[j].Id) ?? new Desoneracao();
                        this.GeraLog(desoneracoes[j], inicial, inicial.Id, edit.Id);
                    }
                }

                // Stores the written array back so the edited record carries the post-save
                // entries.
                edit.SetDesoneracao(desoneracoes);

                registros.Add(new Registro(iniciais[i], edit));
            }

            // The collection is replaced so later consumers of the event see the new pairs, whose
            // edited side holds the saved data.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                // An initial Id of 0 marks a branch record that was new, so it is appended;
                // otherwise it replaces its initial version in place, and nothing happens if that
                // version is not found.
                if (((DesoneracaoFilial)registro.Inicial).Id == 0)
                {
                    list.Add(registro.Editado);
                }
                else
                {
                    var i = list.IndexOf(registro.Inicial);

                    if (i != -1)
                    {
                        list[i] = registro.Editado;
                    }
                }
            }
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                var inicial = (DesoneracaoFilial)registro.Inicial;

                // A record not present in the list is ignored.
                var indiceExcluido = list.IndexOf(inicial);

                if (indiceExcluido != -1)
                {
                    list.RemoveAt(indiceExcluido);
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record of the event is processed; each of its entries is deleted in
            // storage and logged.
            var desonFilial = (DesoneracaoFilial)e.Registros[0].Editado;

            foreach (var des in desonFilial.GetDesoneracoes())
            {
                this.DesoneracaoBiz.Exclui(desonFilial.Id, des.Id);
                this.GeraLogExclusao(des, desonFilial.Id);
            }
        }

        public override bool Exclui()
        {
            // Acts on the first selected record only.
            var desonFilial = (DesoneracaoFilial)this.Selecionados[0].Editado;

            // Returns false without prompting when there are no entries, and returns false when
            // the user answers No.
            if (desonFilial.TemDesoneracoes() && MessageBox.Show("Tem certeza que deseja excluir os lançamentos de desoneração efetuados para a filial?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio = this.DesoneracaoBiz.LePeriodoMovimentacaoBloqueio();
                // Refuses when the earliest competence is on or before the blocking date, e.g.
                // entries for 03 and 07 with a block up to 05 are refused because 03 <= 05.
                if (desonFilial.GetDesoneracoes().Min(x => x.MesAno) <= periodoMovimentacaoBloqueio.BloquearAte)
                {
                    MessageBox.Show(string.Format("Não é permitido excluir desonerações com competência igual ou menor ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte), "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                return base.Exclui();
            }

            return false;
        }
    }
}
