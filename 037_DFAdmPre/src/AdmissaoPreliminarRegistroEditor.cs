/*
 * Keeps an ArrayList of AdmissaoPreliminar records as the grid's data source, filling it from
 * AdmissaoPreliminarBiz.Busca(true) when a company is initialized and replacing its contents on a
 * filtered search. Saving and deleting happen in two stages. The GravaRegistros and
 * ExcluiRegistros handlers call the Biz for each edited record and rebuild e.Registros as pairs of
 * initial and resulting objects. The RegistrosGravados and RegistrosExcluidos handlers then use
 * those pairs to add, replace or remove list entries. Exclui checks and confirms before handing
 * deletion to the base class, and the three Biz objects are created on first use, moved to a new
 * company, and disposed with the editor.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Radar;

namespace DFAdmPre
{

//  Classe implementa o Registro (Grid)
	[RegistroType(typeof(AdmissaoPreliminar))]
	sealed class AdmissaoPreliminarRegistroEditor : RadarRegistroEditor
	{
		#region Biz

		private AdmissaoPreliminarBiz admissaoPreliminarBiz;

		internal AdmissaoPreliminarBiz AdmissaoPreliminarBiz
		{
			get
			{
				// The Biz is built with the company current at first access; later company changes
				// reach it only through OnInicializouEmpresa.
				if (admissaoPreliminarBiz == null)
				{
					admissaoPreliminarBiz = new AdmissaoPreliminarBiz(RadarInstance.EmpresaAtual);
				}

				return admissaoPreliminarBiz;
			}
		}


		private RegistroeSocialBiz registroeSocialBiz;

		internal RegistroeSocialBiz RegistroeSocialBiz
		{
			get
			{
				if (registroeSocialBiz == null)
				{
					registroeSocialBiz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual);
				}

				return registroeSocialBiz;
			}
		}


		private QualificacaoIndividualBiz qualificacaoBiz;

		internal QualificacaoIndividualBiz QualificacaoIndividualBiz
		{
			get
			{
				if (qualificacaoBiz == null)
				{
					qualificacaoBiz = new QualificacaoIndividualBiz(RadarInstance.EmpresaAtual);
				}

				return qualificacaoBiz;
			}
		}

		#endregion


		/// <summary>
		/// Every read and write of this list goes through CollectionHelper.GetSynchronizedList,
		/// including the DataSource handed to the grid.
		/// </summary>
		private ArrayList list = new ArrayList();

		public AdmissaoPreliminarRegistroEditor()
		{
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);

			// Dispose removes these same handlers, so they must stay paired with the removals
			// there.
			GravaRegistros += OnGravaRegistros;
			RegistrosGravados += OnRegistrosGravados;
			ExcluiRegistros += OnExcluiRegistros;
			RegistrosExcluidos += OnRegistrosExcluidos;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing a newly built delegate works because delegates compare equal when
				// target and method match.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);

				GravaRegistros -= OnGravaRegistros;
				RegistrosGravados -= OnRegistrosGravados;
				ExcluiRegistros -= OnExcluiRegistros;
				RegistrosExcluidos -= OnRegistrosExcluidos;

				admissaoPreliminarBiz?.Dispose();
				registroeSocialBiz?.Dispose();
				qualificacaoBiz?.Dispose();
				list = null;
			}

			base.Dispose(disposing);
		}

		void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			if (admissaoPreliminarBiz != null)
			{
				admissaoPreliminarBiz.Empresa = e.Empresa;
			}
			if (registroeSocialBiz != null)
			{
				registroeSocialBiz.Empresa = e.Empresa;
			}
			if (qualificacaoBiz != null)
			{
				qualificacaoBiz.Empresa = e.Empresa;
			}

			// Reading the AdmissaoPreliminarBiz property here creates the Biz if it was never
			// used, so the reload always has a Biz.
			ArrayList temp = CollectionHelper.GetSynchronizedList(list);

			temp.Clear();
			temp.AddRange(AdmissaoPreliminarBiz.Busca(true));
		}

		public override object DataSource
		{
			get{ return CollectionHelper.GetSynchronizedList(list); }
		}

		void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection toSet = new RegistroCollection();

			// editados and iniciais are paired by index, so the same position in both arrays is
			// one record.
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();
			int length = editados.Length;

			for (int i = 0; i < length; i++)
			{
				AdmissaoPreliminar admissaoPreliminar = (AdmissaoPreliminar)editados[i];
				// Grava takes the record by ref and may hand back a different object, so the
				// result is what gets paired with the initial.
				AdmissaoPreliminarBiz.Grava(ref admissaoPreliminar);
				toSet.Add(new Registro(iniciais[i], admissaoPreliminar));
			}
			// Replacing the contents lets OnRegistrosGravados find each old list entry through its
			// initial object.
			e.Registros.Clear();
			e.Registros.AddRange(toSet);
		}

		public override bool Exclui()
		{
			// Only the first selected record is checked and named in the prompts.
			AdmissaoPreliminar admissaoPreliminar = (AdmissaoPreliminar)Selecionados[0].Editado;

			// A record already linked to an employee (IdFuncionario not 0) cannot be deleted here.
			if (admissaoPreliminar.IdFuncionario != 0)
			{
				MessageBox.Show("A admissão preliminar já está vinculada a um " + Funcionario.DescricaoTela + ".\n" +
				                "O " + Funcionario.DescricaoTela +
				                " deve ser excluído para que seja possível a exclusão da admissão preliminar", "Admissão Preliminar",
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			string texto = "Tem certeza que deseja excluir a admissão preliminar\n'" + admissaoPreliminar.Nome + "'?";
			// Button2 makes "No" the default answer.
			if (MessageBox.Show(texto, "Admissão Preliminar",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return false;
			}

			if(RadarInstance.EmpresaAtual.PossuiModulo(Modulo.eSocial))
			{
				// A record counts as linked when any of its eSocial events is both Ativo and
				// Efetivo.
				bool possuiVinculoeSocial = RegistroeSocialBiz.GetDetalhesEventos(AdmissaoPreliminar.GetCodigoeSocial(admissaoPreliminar.Id))
															  .Any(x => x.Ativo && x.Efetivo);

				if(possuiVinculoeSocial)
				{
					// The user then confirms a second time, with the eSocial warning placed before
					// the original question.
					texto = texto.Insert(0, "Esta admissão preliminar possui eventos enviados para o eSocial.\n");

					if (MessageBox.Show(texto, "Admissão Preliminar",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						return false;
					}
				}
			}

			return base.Exclui();
		}

		void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection toSet = new RegistroCollection();

			object[] iniciais = e.Registros.GetIniciais();
			object[] editados = e.Registros.GetEditados();
			for (int i = 0; i < editados.Length; i++)
			{
				AdmissaoPreliminar admissaoPreliminar = (AdmissaoPreliminar)editados[i];
				AdmissaoPreliminarBiz.Exclui(ref admissaoPreliminar);

				// A record kept as Excluido (it has sent eSocial events) stays in the list; one
				// really deleted is set to null, and the handler below removes its row.
				if (admissaoPreliminar.Excluido)
					toSet.Add(new Registro(iniciais[i], admissaoPreliminar));
				else
					toSet.Add(new Registro(iniciais[i], null));
			}
			e.Registros.Clear();
			e.Registros.AddRange(toSet);
		}

		void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList temp = CollectionHelper.GetSynchronizedList(list);
			foreach (Registro registro in e.Registros)
			{
				AdmissaoPreliminar AdmissaoPreliminarInicial = (AdmissaoPreliminar)registro.Inicial;
				AdmissaoPreliminar AdmissaoPreliminarEditado = (AdmissaoPreliminar)registro.Editado;

				// If the initial object is no longer in the list, the pair is ignored.
				int index = temp.IndexOf(AdmissaoPreliminarInicial);
				if (index != -1)
				{
					if(AdmissaoPreliminarEditado == null)
					{
						temp.RemoveAt(index);
					}
					else
					{
						temp[index] = AdmissaoPreliminarEditado;
					}
				}
			}
		}

		void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList temp = CollectionHelper.GetSynchronizedList(list);
			foreach (Registro registro in e.Registros)
			{
				AdmissaoPreliminar AdmissaoPreliminarInicial = (AdmissaoPreliminar)registro.Inicial;
				AdmissaoPreliminar AdmissaoPreliminarEditada = (AdmissaoPreliminar)registro.Editado;

				// An initial Id of 0 marks a new record, which is appended; otherwise the saved
				// object takes the old one's place.
				if (AdmissaoPreliminarInicial.Id == 0)
				{
					temp.Add(registro.Editado);
				}
				else
				{
					int index = temp.IndexOf(registro.Inicial);
					if (index != -1)
					{
						temp[index] = registro.Editado;
					}
				}
			}
		}

		//Métodos para fazer a pesquisa simples
		public override void SetDataSourceFiltrado(ArrayList lista)
		{
			ArrayList temp = CollectionHelper.GetSynchronizedList(list);

			temp.Clear();
			// The filtered results replace the whole list rather than being added to it.
			temp.AddRange(lista.ToArray());
		}
	}
}
