namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// The open company's third parties and their groups. Each kind is stored as its own record
    /// type; ids and codes are unique across all kinds, and a record whose kind changes leaves its
    /// old kind.
    /// </summary>
    public class TerceiroBiz : RadarBiz
    {
        private static readonly Type[] Tipos =
        {
            typeof(GrupoTerceiro), typeof(Terceiro), typeof(ContribuinteIndividual), typeof(PrestadorServico), typeof(PlanoSaude),
            typeof(ProdutorRural), typeof(InformacoesEstagio), typeof(RecursosPatrocinio), typeof(Facultativo), typeof(PrevidenciaPrivada),
            typeof(SaudeSegurancaTrabalhador), typeof(ObraConstrucaoCivil), typeof(TerceiroTreinamento), typeof(CooperativaTrabalho)
        };

        public TerceiroBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The record type of a kind of third party (a company for Nenhum).</summary>
        public static Type GetTipoRegistro(TipoTerceiro tipo)
        {
            return Tipos.Skip(1).First(t => ((TerceiroBase) Activator.CreateInstance(t)).GetTipoTerceiro() == tipo);
        }

        private static object Repo(string metodo, Type tipo, params object[] args)
        {
            return typeof(Repositorio).GetMethods().First(m => m.Name == metodo && m.IsGenericMethod).MakeGenericMethod(tipo).Invoke(null, args);
        }

        /// <summary>All of them, groups and third parties, by classification and code.</summary>
        public IList<TerceiroBase> Busca()
        {
            return Lista<TerceiroBase>().Where(t => t.GetType() != typeof(TerceiroBase))
                .OrderBy(t => t.Classificacao, StringComparer.Ordinal).ThenBy(t => t.Codigo).ToList();
        }

        public TerceiroBase Le(int id) => Busca().FirstOrDefault(t => t.Id == id);

        public ulong SugereCodigo()
        {
            var terceiros = Busca();
            return terceiros.Count == 0 ? 1 : terceiros.Max(t => t.Codigo) + 1;
        }

        /// <summary>Stores the record (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref TerceiroBase terceiro)
        {
            var registro = terceiro;
            var todos = Busca();
            if (registro.Codigo == 0)
                throw new WKConsistenciaException("Informe o código do terceiro.");
            if (todos.Any(t => t.Codigo == registro.Codigo && t.Id != registro.Id))
                throw new WKConsistenciaException(string.Format("Já existe um terceiro com o código {0}.", registro.Codigo));

            if (registro.Id == 0)
                registro.Id = todos.Count == 0 ? 1 : todos.Max(t => t.Id) + 1;
            foreach (var tipo in Tipos.Where(t => t != registro.GetType()))
                Repo("Exclui", tipo, EmpresaId, (long) registro.Id);
            Repo("Grava", registro.GetType(), EmpresaId, (long) registro.Id, registro);
            terceiro = Le(registro.Id);
        }

        /// <summary>The ids of the third parties with the registration (kind and number) of the one given.</summary>
        public ushort[] BuscaTerceirosPelaInscricao(Terceiro terceiro)
        {
            return Busca().OfType<Terceiro>().Where(t => t.TipoInscricao == terceiro.TipoInscricao && t.NumeroInscricao == terceiro.NumeroInscricao)
                .Select(t => (ushort) t.Id).ToArray();
        }

        public void Exclui(int id)
        {
            foreach (var tipo in Tipos)
                Repo("Exclui", tipo, EmpresaId, (long) id);
        }
    }
}
