/*
 * Edits profit-distribution records (DistribuicaoLucros) on top of RadarRegistroEditor by handling
 * its save and delete events. Busca fills an internal list from DistribuicaoLucrosBiz, and
 * DataSource exposes that list. Saving writes each edited record through the business object, and
 * the post-save and post-delete handlers then update the list to match. The business objects are
 * created on first use for the current company and switched to a new company when one is
 * initialized. Employee and third-party lookups are cached by id, and the movement and lock
 * periods are loaded lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
namespace FPDistLucros
{
	[RegistroType(typeof(DistribuicaoLucros))]
	public class DistribuicaoRegistroEditor : RadarRegistroEditor
	{
		public override object DataSource
		{
			get
			{
				// Wraps list with the same CollectionHelper call that Busca and the post-save and
				// post-delete handlers use to change it.
				return CollectionHelper.GetSynchronizedList(list);
			}
		}

		private DistribuicaoLucrosBiz distribuicaoLucrosBiz;
		private TerceiroBiz terceiroBiz;
		private FuncionarioBiz funcionarioBiz;

		private PeriodoMovimentacaoBloqueio periodos;

		/// <summary>
		/// Holds the records on display: Busca replaces them, and the RegistrosGravados and
		/// RegistrosExcluidos handlers adjust them.
		/// </summary>
		private ArrayList list = new ArrayList();
		/// <summary>
		/// Caches lookups by id with no eviction, so a repeated id never goes back to the business
		/// layer; the caches are dropped only in Dispose.
		/// </summary>
		private Dictionary<uint, TerceiroBase> Terceiros = new Dictionary<uint, TerceiroBase>();
		private Dictionary<uint, FuncionarioSimplificado> Funcionarios = new Dictionary<uint, FuncionarioSimplificado>();
		/// <summary>
		/// Initializes a new instance of the DistribuicaoRegistroEditor class.
		/// </summary>
		public DistribuicaoRegistroEditor()
		{
			// Each handler subscribed here is removed again in Dispose.
			GravaRegistros += RegistroEditor_GravaRegistros;
			RegistrosGravados += RegistroEditor_RegistrosGravados;
			ExcluiRegistros += RegistroEditor_ExcluiRegistros;
			RegistrosExcluidos += RegistroEditor_RegistrosExcluidos;

			RadarInstance.InicializouEmpresa += RadarInstance_InicializouEmpresa;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				GravaRegistros -= RegistroEditor_GravaRegistros;
				RegistrosGravados -= RegistroEditor_RegistrosGravados;
				ExcluiRegistros -= RegistroEditor_ExcluiRegistros;
				RegistrosExcluidos -= RegistroEditor_RegistrosExcluidos;

				RadarInstance.InicializouEmpresa -= RadarInstance_InicializouEmpresa;

				if (distribuicaoLucrosBiz != null)
				{
					distribuicaoLucrosBiz.Dispose();
				}

				if (funcionarioBiz != null)
				{
					funcionarioBiz.Dispose();
				}

				if (terceiroBiz != null)
				{
					terceiroBiz.Dispose();
				}

				// After this, DataSource, Busca and the cached lookups can no longer be used.
				this.list = null;
				this.Terceiros = null;
				this.Funcionarios = null;
			}
			base.Dispose(disposing);
		}

		internal FuncionarioBiz FuncionarioBiz
		{
			get
			{
				if (funcionarioBiz == null)
				{
					// Created for whichever company is open at first use; later company changes
					// reach it through RadarInstance_InicializouEmpresa.
					funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
				}

				return funcionarioBiz;
			}
		}

		internal TerceiroBiz TerceiroBiz
		{
			get
			{
				if (terceiroBiz == null)
				{
					terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual);
				}

				return terceiroBiz;
			}
		}

		internal DistribuicaoLucrosBiz DistribuicaoBiz
		{
			get
			{
				if (distribuicaoLucrosBiz == null)
				{
					distribuicaoLucrosBiz = new DistribuicaoLucrosBiz(RadarInstance.EmpresaAtual);
				}

				return distribuicaoLucrosBiz;
			}
		}

		internal MesAno InicioVisualizacao
		{
			get
			{
				return Periodos.InicioVisualizacao;
			}
		}

		internal MesAno TerminoVisualizacao
		{
			get
			{
				return Periodos.TerminoVisualizacao;
			}
		}

		internal MesAno InicioMovimentacao
		{
			get
			{
				return Periodos.InicioMovimentacao;
			}
		}

		internal MesAno TerminoMovimentacao
		{
			get
			{
				return Periodos.TerminoMovimentacao;
			}
		}

		internal MesAno BloquearAte
		{
			get
			{
				return Periodos.BloquearAte;
			}
		}

		public PeriodoMovimentacaoBloqueio Periodos
		{
			get
			{
				// A BloquearAte equal to MesAno.MinValue counts as not yet loaded, and a reload
				// happens only while a company is open; once a real value is read, it is kept
				// until the setter replaces it.
				if (RadarInstance.TemEmpresaAberta && periodos.BloquearAte == MesAno.MinValue)
				{
					periodos = DistribuicaoBiz.LePeriodoMovimentacaoBloqueio();
				}

				return periodos;
			}
			set
			{
				periodos = value;
			}
		}

		public FuncionarioSimplificado GetFuncionario(uint idFuncionario)
		{
			if (!Funcionarios.ContainsKey(idFuncionario))
			{
				Funcionarios[idFuncionario] = FuncionarioBiz.LeSimplificado(idFuncionario);
			}

			return Funcionarios[idFuncionario];
		}
		public ContribuinteIndividual GetContribuinte(uint idTerceiro)
		{
			if (!Terceiros.ContainsKey(idTerceiro))
			{
				// Le takes a ushort, so only the low 16 bits of the id reach it (70000 becomes
				// 4464), while the cache key keeps the full uint.
				Terceiros[idTerceiro] = TerceiroBiz.Le((ushort)idTerceiro);
			}

			// The as cast yields null when the cached third party is not a ContribuinteIndividual.
			return Terceiros[idTerceiro] as ContribuinteIndividual;
		}

		private void RadarInstance_InicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			if (funcionarioBiz != null)
			{
				funcionarioBiz.Empresa = e.Empresa;
			}
			if (terceiroBiz != null)
			{
				terceiroBiz.Empresa = e.Empresa;
			}
			if (distribuicaoLucrosBiz != null)
			{
				distribuicaoLucrosBiz.Empresa = e.Empresa;
			}

			// Reloads the periods for the new company in every case, creating DistribuicaoBiz if
			// it does not exist yet.
			Periodos = DistribuicaoBiz.LePeriodoMovimentacaoBloqueio();
		}

		private void RegistroEditor_GravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection grava = new RegistroCollection();
			// editados and iniciais are paired by index: iniciais[i] is the version of editados[i]
			// from before the edit.
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();
			for (int i = 0; i < editados.Length; i++)
			{
				DistribuicaoLucros distribuicaoLucros = (DistribuicaoLucros)editados[i];
				DistribuicaoLucros distribuicaoLucrosInicial = (DistribuicaoLucros)iniciais[i];

				// Grava takes the record by ref, so the saved object, which may be replaced, is
				// what gets paired with the original.
				DistribuicaoBiz.Grava(ref distribuicaoLucros);
				grava.Add(new Registro(iniciais[i], distribuicaoLucros));
			}

			// Replaces the event's records so the RegistrosGravados handler receives the saved
			// versions.
			e.Registros.Clear();
			e.Registros.AddRange(grava);
		}

		public void Busca(DistribuicaoLucrosFiltro filtro)
		{
			DistribuicaoLucros[] registros = DistribuicaoBiz.Busca(filtro);
			var lista = CollectionHelper.GetSynchronizedList(list);
			lista.Clear();
			lista.AddRange(registros);
		}


		public override bool Exclui()
		{
			var registro = Selecionados[0].Editado;
			// Only a Yes answer goes on to the base deletion; any other answer returns false.
			if (MessageBox.Show("Tem certeza que deseja excluir estes valores de distribuição de lucros?",
								"Confirmação de exclusão",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return base.Exclui();
			}
			return false;
		}

		private void RegistroEditor_ExcluiRegistros(object sender, RegistroEventArgs e)
		{
			object[] initials = e.Registros.GetIniciais();
			// Deletes using the pre-edit values of each record.
			foreach (DistribuicaoLucros distribuicaoLucrosFiltro in initials)
			{
				DistribuicaoBiz.Exclui(distribuicaoLucrosFiltro);
			}
		}


		private void RegistroEditor_RegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			var lista = CollectionHelper.GetSynchronizedList(list);
			foreach (Registro registro in e.Registros)
			{
				DistribuicaoLucros inicial = (DistribuicaoLucros)registro.Inicial;

				// Looks up the record by the list's equality; a record not found in the list is
				// skipped.
				int index = lista.IndexOf(inicial);
				if (index != -1)
				{
					lista.RemoveAt(index);
				}
			}
		}

		private void RegistroEditor_RegistrosGravados(object sender, RegistroEventArgs e)
		{
			var lista = CollectionHelper.GetSynchronizedList(list);
		
			foreach (Registro registro in e.Registros)
			{
				DistribuicaoLucros editado = registro.Editado as DistribuicaoLucros;
				DistribuicaoLucros inicial = registro.Inicial as DistribuicaoLucros;

				// An IdFuncionario of 0 in the initial record marks a new record, so it is
				// appended; otherwise the matching entry is replaced in place.
				if (inicial.IdFuncionario == 0)
				{
					// The list receives a separate DistribuicaoLucros built from editado, not the
					// edited object itself.
					lista.Add(new DistribuicaoLucros(editado));
				}
				else
				{
					int index = lista.IndexOf(inicial);
					if (index != -1)
					{
						lista[index] = new DistribuicaoLucros(editado);
					}
				}
			}
		}


	}
}
