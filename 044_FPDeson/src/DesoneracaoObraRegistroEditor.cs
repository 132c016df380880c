/*
 * Works like the branch editor, but for construction-site (obra) desoneração records, through a
 * lazily created DesoneracaoObraBiz. Saving compares each edited record with its initial copy,
 * deletes removed entries, writes new or flagged ones with logging, and hands back initial/edited
 * pairs. An edited record left with no entries receives a placeholder entry before writing. The
 * delete check uses the earliest InicioVigencia instead of a month/year. Subscriptions exist only
 * at runtime and are removed in Dispose.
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

    [RegistroType(typeof(DesoneracaoFilialObra))]
    internal sealed class DesoneracaoObraRegistroEditor : DesoneracaoRegistroEditor
    {
        /// <summary>
        /// Null until DesoneracaoObraBiz is first read; Dispose and the company handler test for
        /// that.
        /// </summary>
        private DesoneracaoObraBiz desoneracaoObraBiz;

        internal DesoneracaoObraBiz DesoneracaoObraBiz
        {
            // Captures the current company once; OnInicializouEmpresa updates it afterwards.
            get { return this.desoneracaoObraBiz ?? (this.desoneracaoObraBiz = new DesoneracaoObraBiz(RadarInstance.EmpresaAtual)); }
        }

        public DesoneracaoObraRegistroEditor()
        {
            // Outside design mode only, so the designer never hooks RadarInstance or the
            // save/delete events.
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
                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;

                this.GravaRegistros -= this.OnGravaRegistros;
                this.ExcluiRegistros -= this.OnExcluiRegistros;

                this.RegistrosGravados -= this.OnRegistrosGravados;
                this.RegistrosExcluidos -= this.OnRegistrosExcluidos;

                // Disposed only if it was ever created.
                this.desoneracaoObraBiz?.Dispose();
            }

            base.Dispose(disposing);
        }

        public override ICollection GetDesoneracoes()
        {
            // Fresh query to storage on each call, copied into a new list.
            return new List<DesoneracaoFilialObra>(this.DesoneracaoObraBiz.BuscaFilial());
        }

        public override T GetDesoneracao<T>(ushort idFilial)
        {
            // Looks only in the loaded list; null when the id is missing or the type does not
            // match T.
            return this.list.OfType<DesoneracaoFilialObra>().FirstOrDefault(x => x.Id == idFilial) as T;
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // If no Biz exists yet, the getter will read the current company on first use; the
            // list is reloaded either way.
            if (this.desoneracaoObraBiz != null)
            {
                this.desoneracaoObraBiz.Empresa = e.Empresa;
            }

            this.AtualizaRegistros();
        }

        /// <summary>
        /// Returns the ids found initially but no longer present after editing, e.g. initial {4,5}
        /// and edited {5} gives {4}.
        /// </summary>
        private static IEnumerable<uint> GetExcluidos(DesoneracaoFilialObra inicial, DesoneracaoFilialObra editado)
        {
            var idsIniciais = inicial.GetDesoneracoes().Select(x => x.Id).ToArray();
            var idsEditados = editado.GetDesoneracoes().Select(x => x.Id).ToArray();

            return idsIniciais.Where(idInicial => !idsEditados.Contains(idInicial)).ToArray();
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();

            // Relies on the editados and iniciais arrays matching position by position.
            for (var i = 0; i < editados.Length; i++)
            {
                var ini = (DesoneracaoFilialObra)iniciais[i];
                var edit = (DesoneracaoFilialObra)editados[i];

                foreach (var id in GetExcluidos(ini, edit))
                {
                    this.DesoneracaoObraBiz.Exclui(edit.Id, id);
                    this.GeraLogExclusao(ini.GetDesoneracoes().FirstOrDefault(x => x.Id == id), edit.Id);
                }

                // After the deletions, an empty record gets a single entry with Reducao 0 and Tipo
                // Tempo. Its Id is 0, so the loop below writes it as new. For example, removing
                // both entries of initial {4,5} deletes and logs 4 and 5, then saves this
                // placeholder.
                if(!edit.GetDesoneracoes().Any())
                {
                    edit.SetDesoneracao(new DesoneracaoObra[] {new DesoneracaoObra { Reducao = 0, Tipo = TipoDesoneracao.Tempo}});
                }

                var desoneracoes = edit.GetDesoneracoes();

                for (var j = 0; j < desoneracoes.Length; j++)
                {
                    // New entries (Id 0) and entries flagged as edited are written; the rest are
                    // left untouched.
                    if (desoneracoes[j].Id == 0 || desoneracoes[j].Editada)
                    {
                        // The ref argument lets Grava update the array element, and the lookup
                        // below then uses the element's Id after the write.
                        this.DesoneracaoObraBiz.Grava(edit.Id, ref desoneracoes[j]);

                        // With no matching initial entry, a blank DesoneracaoObra is used so the
                        // log shows every value as changed from empty.
                        var inicial = ini.GetDesoneracoes().FirstOrDefault(x => x.Id == desoneracoes[j].Id) ?? new DesoneracaoObra();
                        this.GeraLog(desoneracoes[j], inicial, inicial.Id, edit.Id);
                    }
                }

                // Puts the written entries back into the edited record before it is paired with
                // its original.
                edit.SetDesoneracao(desoneracoes);

                registros.Add(new Registro(iniciais[i], edit));
            }

            // The event now carries the rebuilt pairs in place of what it held before.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                // A new record (initial Id 0) is appended; an existing one replaces its initial
                // instance, or is dropped if that instance is not in the list.
                if (((DesoneracaoFilialObra)registro.Inicial).Id == 0)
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
                var inicial = (DesoneracaoFilialObra)registro.Inicial;

                // Records absent from the list are skipped.
                var indiceExcluido = list.IndexOf(inicial);

                if (indiceExcluido != -1)
                {
                    list.RemoveAt(indiceExcluido);
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Handles only the first record of the event, deleting and logging every one of its
            // entries.
            var desonFilialObra = (DesoneracaoFilialObra)e.Registros[0].Editado;

            foreach (var des in desonFilialObra.GetDesoneracoes())
            {
                this.DesoneracaoObraBiz.Exclui(desonFilialObra.Id, des.Id);
                this.GeraLogExclusao(des, desonFilialObra.Id);
            }
        }

        public override bool Exclui()
        {
            // Only the first selected record is checked.
            var desonFilial = (DesoneracaoFilialObra)this.Selecionados[0].Editado;

            // No entries or a No answer both return false without deleting.
            if (desonFilial.TemDesoneracoes() && MessageBox.Show("Tem certeza que deseja excluir os lançamentos de desoneração efetuados para a filial?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio = this.DesoneracaoObraBiz.LePeriodoMovimentacaoBloqueio();
                // Compares the earliest InicioVigencia with the blocking date; if it is on or
                // before that date, the whole deletion is refused.
                if (desonFilial.GetDesoneracoes().Min(x => x.InicioVigencia) <= periodoMovimentacaoBloqueio.BloquearAte)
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
