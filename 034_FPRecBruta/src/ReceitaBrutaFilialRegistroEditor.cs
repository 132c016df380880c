/*
 * Maintains an in-memory list of ReceitaBrutaFilial records for a registry editor and turns the
 * base class's save and delete events into calls on ReceitaBrutaBiz. The list is loaded from
 * BuscaFilial whenever a company is open or initialized, and it is exposed through a synchronized
 * wrapper as DataSource. Before a save, entries removed in the edit are deleted and new or edited
 * entries are written. After the save, the cached list is patched with the results. Deletion works
 * the same way: each revenue entry is deleted first, then the record is dropped from the list.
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
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPRecBruta
{
	[RegistroType( typeof(ReceitaBrutaFilial) )]
	public class ReceitaBrutaFilialRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Created on first use with the current company. OnInicializouEmpresa later retargets the
		/// existing instance instead of recreating it.
		/// </summary>
		internal ReceitaBrutaBiz ReceitaBrutaBiz => receitaBrutaBiz ?? ( receitaBrutaBiz = new ReceitaBrutaBiz( RadarInstance.EmpresaAtual ) );

		internal FilialFolhaBiz FilialFolhaBiz => filialFolhaBiz ?? ( filialFolhaBiz = new FilialFolhaBiz( RadarInstance.EmpresaAtual ) );
		private FilialFolhaBiz filialFolhaBiz;
		private ReceitaBrutaBiz receitaBrutaBiz;
		/// <summary>
		/// Untyped backing store. Most access goes through the CollectionHelper synchronized
		/// wrapper.
		/// </summary>
		protected readonly ArrayList list = new ArrayList();

		public ReceitaBrutaFilialRegistroEditor()
		{
			// Handlers are attached only outside the designer.
			if ( DesignModeHelper.Nao )
			{
				RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
				GravaRegistros += OnGravaRegistros;
				ExcluiRegistros += OnExcluiRegistros;
				RegistrosGravados += OnRegistrosGravados;
				RegistrosExcluidos += OnRegistrosExcluidos;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Detaches the same five handlers the constructor attached. Biz objects are
				// disposed only if they were ever created.
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				GravaRegistros -= OnGravaRegistros;
				ExcluiRegistros -= OnExcluiRegistros;
				RegistrosGravados -= OnRegistrosGravados;
				RegistrosExcluidos -= OnRegistrosExcluidos;
				receitaBrutaBiz?.Dispose();
				filialFolhaBiz?.Dispose();
				list?.Clear();
			}
			base.Dispose( disposing );
		}

		public override object DataSource => CollectionHelper.GetSynchronizedList( list );

		public void AtualizaRegistros()
		{
			if ( RadarInstance.TemEmpresaAberta )
			{
				// When no company is open, the list keeps its previous contents.
				var interno = CollectionHelper.GetSynchronizedList( list );
				interno.Clear();
				interno.AddRange( GetReceitasBrutas() );
			}
		}

		public List<ReceitaBrutaFilial> GetReceitasBrutas()
		{
			return new List<ReceitaBrutaFilial>( ReceitaBrutaBiz.BuscaFilial() );
		}

		public ReceitaBrutaFilial GetReceitaBruta( ushort idFilial )
		{
			// Returns null when no record has this Id.
			return list.OfType<ReceitaBrutaFilial>().FirstOrDefault( x => x.Id == idFilial );
		}

		private void OnInicializouEmpresa( object sender, EmpresaEventArgs e )
		{
			if ( receitaBrutaBiz != null )
			{
				receitaBrutaBiz.Empresa = e.Empresa;
			}
			if ( filialFolhaBiz != null )
			{
				filialFolhaBiz.Empresa = e.Empresa;
			}
			AtualizaRegistros();
		}

		/// <summary>
		/// Returns ids present initially but missing after editing. For example, initial {1,2,3}
		/// and edited {0,2,3} yield {1}. New entries with Id 0 never count as removed.
		/// </summary>
		private static IEnumerable<uint> GetExcluidos( ReceitaBrutaFilial inicial, ReceitaBrutaFilial editado )
		{
			var idsIniciais = inicial.GetReceitasBrutas().Select( x => x.Id ).ToArray();
			var idsEditados = editado.GetReceitasBrutas().Select( x => x.Id ).ToArray();
			return idsIniciais.Where( idInicial => !idsEditados.Contains( idInicial ) ).ToArray();
		}

		private void OnGravaRegistros( object sender, RegistroEventArgs e )
		{
			var novo = new RegistroCollection();
			var editados = e.Registros.GetEditados();
			var iniciais = e.Registros.GetIniciais();
			// Edited and initial records are paired by index.
			for ( var i = 0; i < editados.Length; i++ )
			{
				var cIniciais = (ReceitaBrutaFilial) iniciais[i];
				var cEditada = (ReceitaBrutaFilial) editados[i];
				foreach ( var idExcluido in GetExcluidos( cIniciais, cEditada ) )
				{
					ReceitaBrutaBiz.Exclui( cEditada.Id, idExcluido );
				}
				var rs = cEditada.GetReceitasBrutas();
				for ( var j = 0; j < rs.Length; j++ )
				{
					// Id 0 marks an entry not yet stored, so only new or flagged entries are
					// written. Passing by ref lets Grava replace the array element, and
					// SetReceitas then stores the updated array back on the record.
					if ( rs[j].Id == 0 || rs[j].Editada )
					{
						ReceitaBrutaBiz.Grava( cEditada.Id, ref rs[j] );
					}
				}
				cEditada.SetReceitas( rs );
				novo.Add( new Registro( iniciais[i], cEditada ) );
			}
			// Replaces the event's collection with the rebuilt pairs.
			e.Registros.Clear();
			e.Registros.AddRange( novo );
		}

		private void OnRegistrosGravados( object sender, RegistroEventArgs e )
		{
			var lista = CollectionHelper.GetSynchronizedList( list );
			foreach ( Registro registro in e.Registros )
			{
				// An initial Id of 0 marks a new branch record, which is appended. Otherwise the
				// initial object is replaced in place, or skipped if it is not found.
				if ( ( (ReceitaBrutaFilial) registro.Inicial ).Id == 0 )
				{
					lista.Add( registro.Editado );
				}
				else
				{
					var i = lista.IndexOf( registro.Inicial );
					if ( i != -1 )
					{
						lista[i] = registro.Editado;
					}
				}
			}
		}

		private void OnRegistrosExcluidos( object sender, RegistroEventArgs e )
		{
			var lista = CollectionHelper.GetSynchronizedList( list );
			foreach ( Registro registro in e.Registros )
			{
				var inicial = (ReceitaBrutaFilial) registro.Inicial;
				var i = lista.IndexOf( inicial );
				if ( i != -1 )
				{
					lista.RemoveAt( i );
				}
			}
		}

		private void OnExcluiRegistros( object sender, RegistroEventArgs e )
		{
			// Only the first record in the event is processed.
			var reg = (ReceitaBrutaFilial) e.Registros[0].Editado;
			foreach ( var rec in reg.GetReceitasBrutas() )
			{
				ReceitaBrutaBiz.Exclui( reg.Id, rec.Id );
			}
		}

		public override bool Exclui()
		{
			var reg = (ReceitaBrutaFilial) Selecionados[0].Editado;
			// When the record has no revenue entries, nothing is asked or deleted and the method
			// returns false.
			if ( reg.TemReceitas() && MessageBox.Show( $"Tem certeza que deseja excluir os lançamentos de receita bruta efetuados para a filial?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				var blq = ReceitaBrutaBiz.LePeriodoMovimentacaoBloqueio();
				var min = reg.GetReceitasBrutas().Min( x => x.MesAno );
				// Deletion is refused if the earliest competence falls on or before the lock
				// month.
				if ( min <= blq.BloquearAte )
				{
					MessageBox.Show( $"Não é permitido excluir receitas brutas com competência igual ou menor ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({blq.BloquearAte}).", "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return false;
				}
				return base.Exclui();
			}
			return false;
		}
	}
}
