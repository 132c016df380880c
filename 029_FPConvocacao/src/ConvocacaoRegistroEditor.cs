/*
 * Keeps an in-memory list of Convocacao records behind a RadarRegistroEditor. It loads the list
 * from ConvocacaoBiz through filters and keeps it in step with saves and deletions. The
 * constructor wires four handlers in pairs: OnGravaRegistros and OnExcluiRegistros persist each
 * edited record and rewrite the event's collection as (initial, result) pairs, and
 * OnRegistrosGravados and OnRegistrosExcluidos then apply those pairs to the list by locating the
 * initial object. Business objects are created lazily for the current company. When another
 * company is opened they are pointed at it and the list is reloaded.
 */
using System;
using System.Collections;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Helpers;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Helpers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using System.Windows.Forms;
using System.Linq;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;

namespace FPConvocacao
{
    public class ConvocacaoRegistroEditor : RadarRegistroEditor
    {
        private ConvocacaoBiz convocacaoBiz;
        private CalculoBiz calculoBiz;
        private FilialBiz filialBiz;
        private HistoricoBiz historicoBiz;
        private FuncionarioBiz funcionarioBiz;
        private FuncionarioFolhaHelper funcionarioHelper;
        private FeriasBiz feriasBiz;
        private RegistroeSocialBiz registroeSocialBiz;

        /// <summary>
        /// Refills the existing list in place instead of assigning a new one, so the field stays
        /// the same instance that DataSource wraps.
        /// </summary>
        public void SetDataSource(ArrayList lista)
        {
            var l = CollectionHelper.GetSynchronizedList(list);
            l.Clear();
            l.AddRange(lista.ToArray());
        }
        /// <summary>
        /// Initialised at declaration, so it already exists when the constructor body calls
        /// BuscaConvocacoes.
        /// </summary>
        private ArrayList list = new ArrayList();
        public ConvocacaoRegistroEditor()
        {
            RegistroType = typeof(Convocacao);

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

            GravaRegistros += OnGravaRegistros;
            RegistrosGravados += OnRegistrosGravados;
            ExcluiRegistros += OnExcluiRegistros;
            RegistrosExcluidos += OnRegistrosExcluidos;
            // With no company open yet, the first load waits for InicializouEmpresa.
            if (RadarInstance.TemEmpresaAberta)
            {
                BuscaConvocacoes();
            }
        }

        /// <summary>
        /// Each lazy property binds its object to the company that is current on first access;
        /// OnInicializouEmpresa later retargets the objects that already exist.
        /// </summary>
        internal CalculoBiz CalculoBiz
        {
            get { return calculoBiz ?? (calculoBiz = new CalculoBiz(RadarInstance.EmpresaAtual)); }
        }

        internal ConvocacaoBiz ConvocacaoBiz
        {
            get { return convocacaoBiz ?? (convocacaoBiz = new ConvocacaoBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FilialBiz FilialBiz
        {
            get { return filialBiz ?? (filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        internal HistoricoBiz HistoricoBiz
        {
            get { return historicoBiz ?? (historicoBiz = new HistoricoBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FuncionarioBiz FuncionarioBiz
        {
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FuncionarioFolhaHelper FuncionarioHelper
        {
            get { return funcionarioHelper ?? (funcionarioHelper = new FuncionarioFolhaHelper(RadarInstance.EmpresaAtual)); }
        }

        internal FeriasBiz FeriasBiz
        {
            get { return feriasBiz ?? (feriasBiz = new FeriasBiz(RadarInstance.EmpresaAtual)); }
        }

        internal RegistroeSocialBiz RegistroeSocialBiz
        {
            get { return registroeSocialBiz ?? (registroeSocialBiz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual)); }
        }

        private void BuscaConvocacoes()
        {
            // ConsiderarExcluidos is set so that records flagged as deleted also come back and
            // stay visible in the list.
            ConvocacaoFiltro filtro =
                    new ConvocacaoFiltro { ConsiderarExcluidos = true };

            MostraConvocacoes(filtro);
        }

        /// <summary>
        /// Only business objects already created need their Empresa changed, because uncreated ones
        /// pick up the new company on first access. The helper is dropped instead, so the next
        /// FuncionarioHelper access builds one for the new company.
        /// </summary>
        private void OnInicializouEmpresa(Object sender, EmpresaEventArgs e)
        {
            if (calculoBiz != null)
                calculoBiz.Empresa = e.Empresa;

            if (convocacaoBiz != null)
                convocacaoBiz.Empresa = e.Empresa;

            if (filialBiz != null)
                filialBiz.Empresa = e.Empresa;

            if (historicoBiz != null)
                historicoBiz.Empresa = e.Empresa;

            if (funcionarioBiz != null)
                funcionarioBiz.Empresa = e.Empresa;

            if (feriasBiz != null)
                feriasBiz.Empresa = e.Empresa;

            if (registroeSocialBiz != null)
                registroeSocialBiz.Empresa = e.Empresa;

            funcionarioHelper = null;

            BuscaConvocacoes();
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        /// <summary>
        /// The initial and edited arrays are parallel by index. Grava receives each record by ref,
        /// so the pair stores whatever object it leaves behind, and replacing the event's
        /// collection makes RegistrosGravados see the saved objects.
        /// </summary>
        private void OnGravaRegistros(Object sender, RegistroEventArgs e)
        {
            RegistroCollection l = new RegistroCollection();
            Object[] os = e.Registros.GetIniciais();
            Object[] rs = e.Registros.GetEditados();

            OcorrenciaCollection ocorrencias = new OcorrenciaCollection();

            for (Int32 i = 0; i < rs.Length; i++)
            {
                Convocacao convocacao = (Convocacao)rs[i];

                ConvocacaoBiz.Grava(ref convocacao);

                l.Add(new Registro(os[i], convocacao));
            }

            e.Registros.Clear();
            e.Registros.AddRange(l);
        }

        public override bool Exclui()
        {
            // Only the first selected record is checked, and indexing it throws if nothing is
            // selected.
            Convocacao convocacao = Selecionados[0].Editado as Convocacao;

            if (ConvocacaoBiz.TemConvocacaoVinculada(convocacao))
            {
                MessageBox.Show("A convocação já possui cálculo vinculado e não pode ser excluída.", "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            PeriodoMovimentacaoBloqueio bloqueio = ConvocacaoBiz.LePeriodoMovimentacaoBloqueio();
            // DateTime.MinValue is treated as no date, which skips the lock-period check.
            if (convocacao.DataConvocacao != DateTime.MinValue)
            {
                // A convocation dated on the lock's final day itself is refused too, because the
                // comparison is inclusive.
                if (convocacao.DataConvocacao <= bloqueio.BloquearAte.DataFinal)
                {
                    MessageBox.Show($"Não é permitido excluir convocações com data menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({bloqueio.BloquearAte}).", "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            String mensagem = "Tem certeza que deseja excluir esta convocação?";

            if (MessageBox.Show(mensagem, "Confirmação de exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            // The events are looked up by the eSocial codes of the convocation and its employee.
            // If any event is both Ativo and Efetivo, the user must answer Yes a second time to
            // the same question with a warning line prepended.
            if (RegistroeSocialBiz.GetDetalhesEventos(Convocacao.GetCodigoeSocial(convocacao.Id), Funcionario.GetCodigoeSocial(convocacao.IdFuncionario), convocacao.Id).Any(x => x.Ativo && x.Efetivo))
            {
                mensagem = mensagem.Insert(0, "Esta convocação possui eventos enviados para o eSocial.\n");
                if (MessageBox.Show(mensagem, "Confirmação de exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }

            return base.Exclui();
        }

        /// <summary>
        /// A record that ConvocacaoBiz.Exclui leaves flagged Excluido is paired with itself so the
        /// list row shows the deleted state. Otherwise it is paired with null, which
        /// OnRegistrosExcluidos reads as removing the row.
        /// </summary>
        private void OnExcluiRegistros(Object sender, RegistroEventArgs e)
        {
            RegistroCollection c = new RegistroCollection();

            Object[] editados = e.Registros.GetEditados();
            Object[] iniciais = e.Registros.GetIniciais();

            for (Int32 i = 0; i < editados.Length; i++)
            {
                Convocacao convocacao = (Convocacao)editados[i];

                ConvocacaoBiz.Exclui(ref convocacao);

                if (convocacao.Excluido)
                {
                    c.Add(new Registro(iniciais[i], convocacao));
                }
                else
                {
                    c.Add(new Registro(iniciais[i], null));
                }
            }

            e.Registros.Clear();
            e.Registros.AddRange(c);
        }

        /// <summary>
        /// Rows are located with IndexOf on the initial object; pairs whose initial object is not
        /// in the list are ignored.
        /// </summary>
        private void OnRegistrosExcluidos(Object sender, RegistroEventArgs e)
        {
            var l = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro r in e.Registros)
            {
                Convocacao valorInicial = r.Inicial as Convocacao;
                Convocacao valorEditado = r.Editado as Convocacao;

                Int32 indice = l.IndexOf(valorInicial);

                if (indice != -1)
                {
                    if (valorEditado == null)
                    {
                        l.RemoveAt(indice);
                    }
                    else
                    {
                        l[indice] = valorEditado;
                    }
                }
            }
        }

        /// <summary>
        /// A pair counts as new when the initial Id is 0 or the saved Id differs. For example,
        /// initial Id 0 and saved Id 15 appends the saved object, while initial Id 7 and saved Id 7
        /// replaces the row holding the initial object. A null edited value changes nothing.
        /// </summary>
        public void OnRegistrosGravados(Object sender, RegistroEventArgs e)
        {
            var l = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro r in e.Registros)
            {
                Convocacao valorInicial = r.Inicial as Convocacao;
                Convocacao valorEditado = r.Editado as Convocacao;

                if (valorInicial.Id == 0 ||
                    (valorEditado != null && valorInicial.Id != valorEditado.Id))
                {
                    if (valorEditado != null)
                    {
                        l.Add(valorEditado);
                    }
                }
                else if (valorEditado != null)
                {
                    var indice = l.IndexOf(valorInicial);

                    if (indice != -1)
                        l[indice] = valorEditado;
                }
                
            }
        }

        /// <summary>
        /// Unsubscribing from RadarInstance stops a disposed editor from reloading when a company
        /// is opened. Each business object is disposed only if it was ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;

                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;

                filialBiz?.Dispose();
                convocacaoBiz?.Dispose();
                calculoBiz?.Dispose();
                funcionarioBiz?.Dispose();
                funcionarioHelper?.Dispose();
                feriasBiz?.Dispose();
                registroeSocialBiz?.Dispose();


                list = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The range runs from the DataInicial of the first month to the DataFinal of the last, and
        /// deleted records are included.
        /// </summary>
        public void MostraConvocacoesPeriodo(MesAno inicial, MesAno final)
        {
            ConvocacaoFiltro filtro = new ConvocacaoFiltro();
            filtro.ConsiderarExcluidos = true;
            filtro.DataInicial = inicial.DataInicial;
            filtro.DataFinal = final.DataFinal;

            MostraConvocacoes(filtro);
        }

        /// <summary>
        /// Restricts the search to one employee, keeping deleted records.
        /// </summary>
        public void MostraConvocacoesFuncionario(UInt32 idFuncionario)
        {           
            ConvocacaoFiltro filtro = new ConvocacaoFiltro();
            filtro.ConsiderarExcluidos = true;
            filtro.AdicionaFuncionario(idFuncionario);

            MostraConvocacoes(filtro);
        }

        /// <summary>
        /// The list is cleared and refilled in place, so every loader shares the single instance
        /// exposed through DataSource.
        /// </summary>
        private void MostraConvocacoes(ConvocacaoFiltro filtro)
        {
            var l = CollectionHelper.GetSynchronizedList(list);
            l.Clear();
            l.AddRange(ConvocacaoBiz.Busca(filtro));
        }
    }
}
