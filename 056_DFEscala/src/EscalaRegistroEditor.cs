using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFEscala
{
    /// <summary>
    /// Editor de Registros de Escalas
    /// </summary>
    [RegistroTypeAttribute(typeof(Escala))]
    public class EscalaRegistroEditor : RadarRegistroEditor
    {
        #region EscalaBiz
        /// <summary>
        /// Inicializa objeto EscalaBiz
        /// </summary>
        private EscalaBiz escalaBiz;
        /// <summary>
        /// Retorna objeto de regras de negócio de Escala
        /// </summary>
        public EscalaBiz EscalaBiz
        {
            // Created on first use against the company current at that moment; later company
            // changes are applied by OnInicializouEmpresa.
            get { return escalaBiz ?? (escalaBiz = new EscalaBiz(RadarInstance.EmpresaAtual)); }
        }
        #endregion

        #region HorarioBiz
        /// <summary>
        /// Inicializa objeto HorarioBiz
        /// </summary>
        private HorarioBiz horarioBiz;
        /// <summary>
        /// Retorna objeto de regras de negócio de Horario
        /// </summary>
        public HorarioBiz HorarioBiz
        {
            get { return horarioBiz ?? (horarioBiz = new HorarioBiz(RadarInstance.EmpresaAtual)); }
        }
        #endregion

        /// <summary>
        /// Inicializa Array de Escalas
        /// </summary>
        private ArrayList list = new ArrayList();

        /// <summary>
        /// Construtor da classe EscalaRegistroEditor
        /// </summary>
        public EscalaRegistroEditor()
        {
            // This static event is detached in Dispose; otherwise it would keep this editor alive
            // and keep firing for it.
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
            GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
            RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
            ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
            RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
        }

        /// <summary>
        /// Libera o objeto da memória
        /// </summary>
        /// <param name="disposing">Indica se deve Liberar recursos não utilizados</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
                GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
                RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
                ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
                RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);

                if (this.escalaBiz != null)
                    this.escalaBiz.Dispose();

                if (this.horarioBiz != null)
                    this.horarioBiz.Dispose();
                            
                this.list = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Método que Inicializa a Empresa
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento</param>
        /// <param name="e">Evento da Empresa</param>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Only instances already created are retargeted; ones not yet created will read the
            // new company on first access.
            if (this.escalaBiz != null)
                escalaBiz.Empresa = e.Empresa;

            if (this.horarioBiz != null)
                horarioBiz.Empresa = e.Empresa;

            // All list access goes through the synchronized wrapper, since the grid and the event
            // handlers may use it together.
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();

            // Reloads all rotations for the new company and replaces the previous contents.
            lista.AddRange(this.EscalaBiz.Busca());
        }

        /// <summary>
        /// Carrega dados da coleção de Registros
        /// </summary>
        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(this.list); }
        }

        /// <summary>
        /// Carrega dados do label filtrado
        /// </summary>
        /// <param name="lista">Coleção com registros já filtrados</param>
        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            ArrayList grade = CollectionHelper.GetSynchronizedList(this.list);
            grade.Clear();

            // Replaces the grid contents with the filtered set; the full list is only rebuilt on
            // the next company load.
            grade.AddRange(lista.ToArray());
        }

        /// <summary>
        /// Método para Gravar Dados da Escala modificados
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento</param>
        /// <param name="e">Evento dos Registros</param>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection novos = new RegistroCollection();

            // Edited and initial arrays are paired by position, so both must have the same length
            // and order.
            Object[] editados = e.Registros.GetEditados();
            Object[] iniciais = e.Registros.GetIniciais();
            for (int i = 0; i < editados.Length; i++)
            {
                Escala escala = (Escala)editados[i];
                // Uses the lazy property, so EscalaBiz is created on first save if needed.
                // Grava may replace the object by ref, for example to assign a new Id.
                this.EscalaBiz.Grava(ref escala);
                novos.Add(new Registro(iniciais[i], escala));
             }

            // Replaces the event's records with the saved versions so RegistrosGravados sees the
            // values written by Grava.
            e.Registros.Clear();
            e.Registros.AddRange(novos);
        }

        /// <summary>
        /// Método para Excluir Registros de Escala
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento</param>
        /// <param name="e">Evento dos Registros</param>
        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            foreach (Escala escala in e.Registros.GetIniciais())
            {
                this.EscalaBiz.Exclui(escala.Id);
                LogExclusao(escala.GetHashCode(), TipoProcessoLog.ESCALA_CONSULTA_ESCALA, LogDFBiz.CriaMensagem(escala, String.Format("({0}) ", escala.Id), Modulo.WinMix));
            }
        }

        /// <summary>
        /// Método para Retirar Registros já Excluidos
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento</param>
        /// <param name="e">Evento dos Registros</param>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro item in e.Registros)
            {
                Escala registro = (Escala)item.Inicial;
                int idx = lista.IndexOf(registro);

                if (idx != -1)
                {
                    lista.RemoveAt(idx);
                }
            }
        }

        /// <summary>
        /// Método para Gravar as Alterações nos Regitros
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento</param>
        /// <param name="e">Evento dos Registros</param>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro item in e.Registros)
            {
                Escala escalaInicial = (Escala)item.Inicial;
                Escala escalaEditado = (Escala)item.Editado;
                // An initial Id of zero marks a record that did not exist before this save.
                if (escalaInicial.Id == 0)
                {
                    //Registros novos
                    lista.Add(item.Editado);

                    // Uses the Id assigned during saving, which is why this runs after
                    // OnGravaRegistros.
                    string mensagem = LogDFBiz.CriaMensagem(escalaEditado, String.Format("({0}) ", escalaEditado.Id), Modulo.WinMix);

                    LogInclusao(escalaEditado.GetHashCode(), TipoProcessoLog.ESCALA_CONSULTA_ESCALA,
                                        mensagem);
                }
                else
                {
                    // Looks up the pre-edit object; if it is no longer in the list, neither the
                    // list nor the audit log is updated.
                    int idx = lista.IndexOf(item.Inicial);

                    if (idx != -1)
                    {
                        lista[idx] = item.Editado;

                        //Informação para Log...
                        MessageDePara msg = LogDFBiz.CriaMensagemDePara(escalaInicial, escalaEditado, 
                                                               String.Format("({0}) ", escalaEditado.Id), Modulo.WinMix);

                        // An audit entry is written only when the before and after texts actually
                        // differ.
                        if (msg.RegistroFoiAlterado())
                        {                           
                            this.AlteracaoDePara(escalaInicial, msg.De, escalaEditado, msg.Para);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Método para Salvar Alteração de Para nos Registros de Escalas
        /// </summary>
        /// <param name="escalaInicial">Objeto Escala Inicial</param>
        /// <param name="textoDe">Descrição Registro Inicial</param>
        /// <param name="escalaEditado">Objeto Escala Editado</param>
        /// <param name="textoPara">Descrição Registro Editado</param>
        private void AlteracaoDePara(Escala escalaInicial, string textoDe, Escala escalaEditado, string textoPara)
        {
            // Before and after entries are keyed by each object's hash code, so the two entries of
            // one change can carry different keys.
            base.AlteracaoDe(escalaInicial.GetHashCode(), TipoProcessoLog.ESCALA_CONSULTA_ESCALA, textoDe);
            base.AlteracaoPara(escalaEditado.GetHashCode(), TipoProcessoLog.ESCALA_CONSULTA_ESCALA, textoPara);
        }
    }
}
