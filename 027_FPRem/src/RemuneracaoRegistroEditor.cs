/*
 * Edits remuneration records per third party, keeping an in-memory list as the grid's data source
 * and persisting changes through RemuneracaoBiz. On save, OnGravaRegistros deletes remunerations
 * dropped since the initial snapshot, writes new or edited ones, and rebuilds the event's record
 * pairs; OnRegistrosGravados then inserts or replaces those records in the list. OnExcluiRegistros
 * deletes every remuneration of the record, and OnRegistrosExcluidos drops it from the list. The
 * list is reloaded whenever a company is initialized, and business objects are created lazily and
 * disposed with the editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPRem
{
    [RegistroType(typeof (RemuneracaoTerceiro))]
    public sealed class RemuneracaoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Holds the RemuneracaoTerceiro records shown by the editor; DataSource and the update
        /// handlers wrap it with CollectionHelper.GetSynchronizedList.
        /// </summary>
        private readonly ArrayList list = new ArrayList();

        private RemuneracaoBiz remuneracaoBiz;
        internal RemuneracaoBiz RemuneracaoBiz
        {
            // Created on first use for the company open at that moment; OnInicializouEmpresa
            // retargets it when another company is initialized.
            get { return remuneracaoBiz ?? (remuneracaoBiz = new RemuneracaoBiz(RadarInstance.EmpresaAtual)); }
        }
        
        private TerceiroBiz terceiroBiz;
        internal TerceiroBiz TerceiroBiz
        {
            get { return terceiroBiz ?? (terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual)); }
        }

        private INSSBiz inssBiz;
        internal INSSBiz INSSBiz
        {
            get { return inssBiz ?? (inssBiz = new INSSBiz(RadarInstance.EmpresaAtual)); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public RemuneracaoRegistroEditor()
        {
            // Handlers are attached only at run time, so a designer instance never subscribes to
            // the static company event.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

                GravaRegistros += OnGravaRegistros;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosGravados += OnRegistrosGravados;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static event would otherwise keep a reference to this editor after disposal.
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                
                GravaRegistros -= OnGravaRegistros;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                RegistrosExcluidos -= OnRegistrosExcluidos; 
                
                // The null-conditional skips business objects that were never accessed and so
                // never created.
                inssBiz?.Dispose();
                remuneracaoBiz?.Dispose();
                terceiroBiz?.Dispose();

                if (list != null)
                {
                    list.Clear();
                    list.TrimToSize();
                }
            }
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // A business object not yet created will be built for the new company on first access,
            // so only an existing one needs its company replaced.
            if (remuneracaoBiz != null)
            {
                remuneracaoBiz.Empresa = e.Empresa;
            }

            AtualizaRegistros();
        }

        public void AtualizaRegistros()
        {
            // With no company open the list is left untouched rather than cleared.
            if (RadarInstance.TemEmpresaAberta)
            {
                ArrayList lista = CollectionHelper.GetSynchronizedList(list);

                lista.Clear();
                // Clearing first means records loaded earlier are dropped before the fresh query
                // results are added.
                lista.AddRange(GetRemuneracoes());
            }
        }

        public ICollection GetRemuneracoes()
        {
            return new List<RemuneracaoTerceiro>(RemuneracaoBiz.Busca());
        }

        public RemuneracaoTerceiro GetRemuneracao(ushort idTerceiro)
        {
            // Searches only the loaded list, not the database, and returns null when no record has
            // that third-party id.
            return list
                .OfType<RemuneracaoTerceiro>()
                .FirstOrDefault(x => x.IdTerceiro == idTerceiro);
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection registrosEditados = new RegistroCollection();

            // The two arrays are paired by index: editados[i] is the edited copy of iniciais[i].
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                RemuneracaoTerceiro inicial = (RemuneracaoTerceiro)iniciais[i];
                RemuneracaoTerceiro editado = (RemuneracaoTerceiro)editados[i];

                // Remunerations present initially but missing from the edited copy are deleted
                // before any writes.
                foreach (ushort idRemuneracao in GetExcluidos(inicial, editado))
                {
                    RemuneracaoBiz.Exclui(editado.IdTerceiro, idRemuneracao);
                }

                // Id 0 marks a remuneration never saved; together with those flagged Editada, only
                // these are written, so untouched ones cost no database call.
                Remuneracao[] novosEditados = editado.GetRemuneracoes()
                    .Where(x => x.Id == 0 || x.Editada)
                    .ToArray();

                for (int r = 0; r < novosEditados.Length; r++)
                {
                    RemuneracaoBiz.Grava(editado.IdTerceiro, ref novosEditados[r]);
                }

                // Each pair is rebuilt from the original initial object and the edited one.
                registrosEditados.Add(new Registro(iniciais[i], editado));
            }

            // Sincroniza os registros que estão sendo atualizados para que o foco não saia do registro depois que ele for salvo.
            e.Registros.Clear();
            e.Registros.AddRange(registrosEditados);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList arrayList = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro registro in e.Registros)
            {
                // Se tem id 0 então é novo e precisa ser adicionado na collection.
                if (((RemuneracaoTerceiro) registro.Inicial).IdTerceiro == 0)
                {
                    arrayList.Add(registro.Editado);
                }
                else
                {
                    // IndexOf finds the initial object by Equals; if it is not in the list, the
                    // list is left unchanged.
                    int index = arrayList.IndexOf(registro.Inicial);

                    if (index != -1)
                    {
                        arrayList[index] = registro.Editado;
                    }
                }
            }
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList arrayList = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro registro in e.Registros)
            {
                RemuneracaoTerceiro inicial = (RemuneracaoTerceiro) registro.Inicial;

                // Records no longer present in the list are skipped.
                int index = arrayList.IndexOf(inicial);

                if (index != -1)
                {
                    arrayList.RemoveAt(index);
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record of the event is read; its remunerations are deleted one by one
            // by third-party id and remuneration id.
            var remuneracoes = ((RemuneracaoTerceiro) e.Registros[0].Editado);

            foreach (var remuneracao in remuneracoes.GetRemuneracoes())
            {
                RemuneracaoBiz.Exclui(remuneracoes.IdTerceiro, remuneracao.Id);
            }
        }

        public override bool Exclui()
        {
            // Answering No returns true without deleting, while Yes returns the result of
            // base.Exclui; Button1, the default, is Yes.
            return !MessageBox.Show("Tem certeza que deseja excluir esta remuneração?", "Radar Folha",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).Equals(DialogResult.Yes) || base.Exclui();
        }

        /// <summary>
        /// Example: initial ids {1, 2, 3} and edited ids {1, 3, 0} yield {2}, because the new id 0
        /// is not in the initial set.
        /// </summary>
        private static IEnumerable<ushort> GetExcluidos(RemuneracaoTerceiro inicial, RemuneracaoTerceiro editado)
        {
            var idsIniciais = inicial.GetRemuneracoes()
                .Select(x => x.Id)
                .ToArray();

            var idsEditados = editado.GetRemuneracoes()
                .Select(x => x.Id)
                .ToArray();

            // Id selecionado inicialmente foi removido
            return idsIniciais
                .Where(idInicial => !idsEditados.Contains(idInicial))
                .ToArray();
        }
    }
}
