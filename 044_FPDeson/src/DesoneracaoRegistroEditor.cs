using System;
using System.Collections;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace FPDeson
{
	public abstract class DesoneracaoRegistroEditor : RadarRegistroEditor
	{
		#region Atributos

		#region Campos

		private FilialFolhaBiz filialFolhaBiz;

		#endregion

		#endregion
	
		#region Propriedades

		#region Propriedades Públicas

		public abstract System.Collections.ICollection GetDesoneracoes();
		public abstract T GetDesoneracao<T>(ushort idFilial) where T : class;

		internal FilialFolhaBiz FilialFolhaBiz
		{
			get 
			{
				// Created lazily against the company open at first access; later company changes
				// are pushed in by OnInicializouEmpresa.
				return this.filialFolhaBiz ??
						(this.filialFolhaBiz = new FilialFolhaBiz(RadarInstance.EmpresaAtual));
			}
		}

		#endregion

		#endregion

		#region Construtor

		#region Construtores Públicos / Protegidos

		/// <summary>
		/// Constrói uma nova instância da classe <see cref="DesoneracaoRegistroEditor"/>.
		/// </summary>
		protected DesoneracaoRegistroEditor() : base()
		{
			if(DesignModeHelper.Nao)
			{
				// Skipped in the designer, where no company session exists; Dispose must
				// unsubscribe or the static event keeps this editor alive.
				RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
			}
		}

		#endregion

		#endregion

		#region IDisposable

		/// <summary>
		/// Liberar os recursos utilizados pelo sistema.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// A new delegate for the same method and target removes the earlier subscription.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(this.OnInicializouEmpresa);
				
				if(this.filialFolhaBiz != null)
					this.filialFolhaBiz.Dispose();

				if(this.list != null)
				{
					this.list.Clear();
					this.list.TrimToSize();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		protected readonly ArrayList list = new ArrayList();

		public override object DataSource
		{
			get 
			{ 
				return CollectionHelper.GetSynchronizedList(this.list);
			}
		}

		public void AtualizaRegistros()
		{
			// With no open company the list keeps its previous contents.
			if(RadarInstance.TemEmpresaAberta)
			{
				// Clear and refill go through the synchronized wrapper, the same view DataSource
				// exposes.
				ArrayList arrayList = CollectionHelper.GetSynchronizedList(this.list);

				// Limpando a lista de desonerações atuais
				arrayList.Clear();

				// Preenchendo o control com as desonerações
				arrayList.AddRange(GetDesoneracoes());
			}
		}

		#region Métodos Protegidos
		
		/// <summary>
		/// Método executado quando a empresa é inicializada
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			if(this.filialFolhaBiz != null)
				this.filialFolhaBiz.Empresa = e.Empresa;
		}

		/// <summary>
		/// Gera log de inclusão e de alteração do registro de desoneração
		/// </summary>
		/// <param name="registro">Registro que será incluído</param>
		/// <param name="inicial">Registro que será alterado</param>
		/// <param name="idInicial">Id do módelo que será alterado</param>
		/// <param name="idFilial">Id da filial a qual o registro pertence</param>
		protected void GeraLog(WKObject registro, WKObject inicial, uint idInicial, ushort idFilial)
		{
			// A zero id means no prior record exists, so the entry is logged as an inclusion
			// instead of a change.
			if(idInicial != 0)//Existe registro inicial (Alteração de registro)
			{
				MessageDePara msg = LogFPBiz.CriaMensagemDePara(inicial, registro, FormatIdFilialToString(idFilial), Modulo.FolhaPagamento);//Gera mensagem de para
				// Writes no log entry when the before and after values match.
				if(msg.RegistroFoiAlterado())
				{
					// The old and new states are logged as a pair under the same process type,
					// keyed by each object's hash code.
					AlteracaoDe(inicial.GetHashCode(), TipoProcessoLog.SqlAlteracaoDeDesoneracao, msg.De);
					AlteracaoPara(registro.GetHashCode(), TipoProcessoLog.SqlAlteracaoDeDesoneracao, msg.Para);
				}
			}
			else
				LogInclusao(registro.GetHashCode(), TipoProcessoLog.SqlAlteracaoDeDesoneracao, LogFPBiz.CriaMensagem(registro, FormatIdFilialToString(idFilial), Modulo.FolhaPagamento));
		}

		/// <summary>
		/// Gera o log da exclusão do registro
		/// </summary>
		/// <param name="registro">Registro excluido</param>
		/// <param name="idFilial">Identificador da filial</param>
		protected void GeraLogExclusao(WKObject registro, ushort idFilial)
		{
			LogExclusao(registro.GetHashCode(), TipoProcessoLog.SqlAlteracaoDeDesoneracao, LogFPBiz.CriaMensagem(registro, FormatIdFilialToString(idFilial), Modulo.FolhaPagamento));
		}

		/// <summary>
		/// Formata o string da filial.
		/// </summary>
		private string FormatIdFilialToString(ushort idFilial)
		{
			string retorno = "";
			using(LogWKObjectFormat logWKObjectFormat = new LogWKObjectFormat())
				retorno = "Filial: " + logWKObjectFormat.FormatIdFilialToString(idFilial) + ", ";
			return retorno;
		}

		#endregion
	}
}
