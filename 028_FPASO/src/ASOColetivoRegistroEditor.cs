/*
 * Lists collective health-certificate (ASO) records and saves or deletes them together with the
 * per-employee certificates each one holds. Records come from ASOBiz, either all of them when a
 * company is initialised or the collective ones for a period clipped to the visible range. Save
 * and delete work in two stages: the Grava/Exclui handlers write to storage and replace the
 * event's records with the persisted pairs, and the Gravados/Excluidos handlers then update the
 * shared inherited list and FiltroHelper. Every access to that list except MostraASOsFuncionario
 * goes through CollectionHelper.GetSynchronizedList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.Folha.Configurations;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Windows.Filtro;
using WK.Windows.Forms;

namespace FPASO
{
    [RegistroType(typeof(ASO))]
    sealed internal class ASOColetivoRegistroEditor : ASORegistroEditor
    {
        #region propriedades
        /// <summary>
        /// Must be assigned before records are saved or deleted, because the after-save and
        /// after-delete handlers call it without a null check.
        /// </summary>
        public FiltroHelper<ASO> FiltroHelper { get; set; }
        #endregion

        #region construtores
        public ASOColetivoRegistroEditor()
        {
            // The handlers are attached only outside design mode, and Dispose detaches the same
            // four.
            if (!DesignMode)
            {
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }
        #endregion

        #region métodos sobrescritos
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;
            }

            base.Dispose(disposing);
        }

        protected override void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            base.OnInicializouEmpresa(sender, e);

            // The list is cleared first so records from a previously opened company do not remain;
            // with no open company it stays empty.
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();

            if (RadarInstance.TemEmpresaAberta)
                lista.AddRange(ASOBiz.Busca());
        }

        public override void MostraASOsPeriodo(MesAno mesAno)
        {
            MostraASOsPeriodo(mesAno, mesAno);
        }

        public override void MostraASOsPeriodo(MesAno mesAnoInicial, MesAno mesAnoFinal)
        {
            ASOFiltro filtro = new ASOFiltro();
            // The requested range is intersected with the visible range, so a request wider than
            // the visualization window on both ends yields exactly InicioVisualizacao to
            // TerminoVisualizacao.
            filtro.MesAnoInicial = MesAno.Max(mesAnoInicial, InicioVisualizacao);
            filtro.MesAnoFinal = MesAno.Min(mesAnoFinal, TerminoVisualizacao);

            ASO[] aConsultados = ASOBiz.BuscaColetivos(filtro);
            // Sorted with ASO's own comparison before the list contents are replaced.
            Array.Sort(aConsultados);

            ArrayList toReturn = CollectionHelper.GetSynchronizedList(list);
            toReturn.Clear();
            toReturn.AddRange(aConsultados);
        }

        /// <summary>
        /// No per-employee view exists for collective records, so the list is simply emptied.
        /// </summary>
        public override void MostraASOsFuncionario(uint idFuncionario)
        {
            list.Clear();
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection rc = new RegistroCollection();

            object[] eds = e.Registros.GetEditados();
            object[] inis = e.Registros.GetIniciais();

            // Edited and initial arrays are paired by index, so both must come from the same
            // collection in the same order.
            for (int iReg = 0; iReg < eds.Length; iReg++)
            {
                ASO aEditado = (ASO)eds[iReg];
                ASO aInicial = (ASO)inis[iReg];

                // Only exams from the initial version are walked: an exam removed entirely loses
                // all its certificates, while a kept exam loses just the certificates no longer in
                // the edited list, matched with Contains.
                foreach (ExameEmpregado exame in aInicial.Exames)
                {
                    if (aEditado.TemExame((uint)exame.Id) == false)
                    {
                        foreach (ASOEmpregado atestado in aInicial.GetAtestados((uint)exame.Id))
                            ASOBiz.Exclui(atestado);

                        continue;
                    }

                    List<ASOEmpregado> iAtestados = aInicial.GetAtestados((uint)exame.Id);
                    List<ASOEmpregado> fAtestados = aEditado.GetAtestados((uint)exame.Id);

                    foreach (ASOEmpregado atestado in iAtestados)
                    {
                        if (fAtestados.Contains(atestado)) continue;

                        ASOBiz.Exclui(atestado);
                    }
                }

                // Grava takes the ASO by ref and may replace it, so the saved instance, not the
                // pre-save one, is paired with the initial in the new Registro.
                ASOBiz.Grava(ref aEditado);
                rc.Add(new Registro(aInicial, aEditado));
            }

            // Replacing the event's records passes the saved pairs to OnRegistrosGravados.
            e.Registros.Clear();
            e.Registros.AddRange(rc);
        }

        public override bool Exclui()
        {
            // Only the first selected record is checked and confirmed, so at least one record must
            // be selected.
            ASO aso = (ASO)Selecionados[0].Editado;
            string mensagemConfirmacao = "Tem certeza que deseja excluir este atestado para os empregados selecionados?";

            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos)
            {
                // valida bloqueio de lançamento
                PeriodoMovimentacaoBloqueio bloqueio = ASOBiz.LePeriodoMovimentacaoBloqueio();

                // The comparison is inclusive, so an ASO whose competence equals the lock month is
                // refused.
                if (aso.MesAno <= bloqueio.BloquearAte)
                {
                    string mensagem = string.Format(
                        "Não é permitido excluir atestados com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                        bloqueio.BloquearAte);
                    MessageBox.Show(mensagem, "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    return false;
                }
            }

            DialogResult resposta = MessageBox.Show(mensagemConfirmacao, "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (resposta != DialogResult.Yes) return false;

            // validar se possui eventos enviados
            bool possuiEsocial = false;
            // Stops at the first employee certificate that has an eSocial event both active and
            // effective.
            foreach (ASOEmpregado aso_empregado in aso.GetAtestados())
            {
                var detalhesEsocial = RegistroeSocialBiz.GetDetalhesEventos(ASO.GetCodigoeSocial(aso_empregado.Id), Funcionario.GetCodigoeSocial(aso_empregado.IdFuncionario), aso_empregado.Codigo);
                possuiEsocial = detalhesEsocial.Any(x => x.Ativo && x.Efetivo);

                if (possuiEsocial) break;
            }

            if (possuiEsocial)
            {
                // The warning is prefixed and the user must confirm a second time; declining
                // either prompt cancels without deleting.
                mensagemConfirmacao = mensagemConfirmacao.Insert(0, "Este atestado possui eventos enviados para o eSocial.\n");

                if (MessageBox.Show(mensagemConfirmacao, "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return false;
                }
            }

            return base.Exclui();
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection rc = new RegistroCollection();

            object[] inis = e.Registros.GetIniciais();
            object[] eds = e.Registros.GetEditados();

            // For each record, every employee certificate that ASOBiz.Existe still finds in
            // storage is deleted before the collective record itself.
            for (int iReg = 0; iReg < inis.Length; iReg++)
            {
                ASO ini = (ASO)e.Registros[iReg].Inicial;
                ASO editado = (ASO)e.Registros[iReg].Editado;

                List<ASOEmpregado> excluidos = new List<ASOEmpregado>();
                foreach (ASOEmpregado atestado in ini.GetAtestados())
                {
                    ASOEmpregado existente = ASOBiz.Existe(atestado);

                    if (existente != null)
                    {
                        ASOBiz.Exclui(existente);
                        excluidos.Add(atestado);
                    }
                }

                ASOBiz.ExcluiColetivo(ini);

                // The original pairs are put back so OnRegistrosExcluidos can locate them in the
                // list.
                rc.Add(new Registro(ini, editado));
            }

            e.Registros.Clear();
            e.Registros.AddRange(rc);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList aList = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro r in e.Registros)
            {
                ASO aso = (ASO)r.Inicial;

                // IndexOf uses the ASO's equality; records not currently shown are skipped and
                // FiltroHelper is not touched for them.
                int indice = aList.IndexOf(aso);
                if (indice == -1) continue;

                aList.RemoveAt(indice);
                FiltroHelper.ExcluiRegistro(x => x.Codigo, aso);
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            // Ends the progress display through the handler carried in the tag; with no tag of
            // that type a null handler is passed.
            WK.Radar.Windows.ProgressBarForm.FinalizaProcesso((e.Tag as ASOColetivoUserControl.ASOColetivoRegistroEditorTag)?.RemoteEventHandler);
            ArrayList aList = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro r in e.Registros)
            {
                ASO inicial = (ASO)r.Inicial;
                ASO editado = (ASO)r.Editado;

                int idx = aList.IndexOf(inicial);

                // A new record (Id 0) or one whose Codigo changed is treated as an addition: the
                // initial keeps its slot and the edited one is appended, so a new ASO not yet
                // listed (index -1) just gets appended.
                if (inicial.Id == 0 || (editado != null && inicial.Codigo != editado.Codigo))
                {
                    if (idx != -1)
                    {
                        aList[idx] = inicial;
                        FiltroHelper.AtualizaRegistros(x => x.Codigo, inicial);
                    }

                    if (editado != null)
                    {
                        aList.Add(editado);
                        FiltroHelper.AtualizaRegistros(x => x.Codigo, editado);
                    }

                    continue;
                }

                // For an ordinary edit the entry is replaced in place, or removed when no edited
                // version came back.
                if (idx != -1)
                {
                    if (editado != null)
                    {
                        aList[idx] = editado;
                        FiltroHelper.AtualizaRegistros(x => x.Codigo, editado);
                    }
                    else
                    {
                        aList.RemoveAt(idx);
                        FiltroHelper.ExcluiRegistro(x => x.Codigo, inicial);
                    }
                }
            }
        }
        #endregion
    }
}
