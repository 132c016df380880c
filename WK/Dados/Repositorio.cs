namespace WK.Dados
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Mono.Data.Sqlite;
    using Newtonsoft.Json;

    /// <summary>
    /// The one generic store under the Biz classes: each record is kept as JSON in SQLite, by its
    /// type name, its company and its id. The file is named by WK_RADAR_DB (or the program's
    /// "RadarBanco" setting); a new file gets the schema and the seed. Every write is audited in Log.
    /// </summary>
    public static class Repositorio
    {
        private static string arquivo;

        public static string Arquivo
        {
            get
            {
                return arquivo
                    ?? Environment.GetEnvironmentVariable("WK_RADAR_DB")
                    ?? ConfigurationManager.AppSettings["RadarBanco"]
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WK", "radar.db");
            }
            set { arquivo = value; }
        }

        /// <summary>The user whose name the audit log records.</summary>
        public static string Usuario => Environment.GetEnvironmentVariable("WK_RADAR_USUARIO") ?? "DEMO";

        public static SqliteConnection Abre()
        {
            string caminho = Path.GetFullPath(Arquivo);
            bool novo = !File.Exists(caminho) || new FileInfo(caminho).Length == 0;
            Directory.CreateDirectory(Path.GetDirectoryName(caminho));
            var conexao = new SqliteConnection("Data Source=" + caminho);
            conexao.Open();
            if (novo)
            {
                Executa(conexao, Script("schema.sql"));
                Executa(conexao, Script("seed.sql"));
            }
            return conexao;
        }

        private static string Script(string nome)
        {
            using (var stream = typeof(Repositorio).Assembly.GetManifestResourceStream(nome))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        private static void Executa(SqliteConnection conexao, string sql)
        {
            using (var comando = new SqliteCommand(sql, conexao))
                comando.ExecuteNonQuery();
        }

        private static SqliteCommand Comando(SqliteConnection conexao, string sql, params object[] valores)
        {
            var comando = new SqliteCommand(sql, conexao);
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            return comando;
        }

        /// <summary>The company's records of T and of the loaded classes deriving from it, each read as its own type.</summary>
        public static List<T> Lista<T>(int empresa)
        {
            var tipos = Subtipos(typeof(T));
            var lista = new List<T>();
            using (var conexao = Abre())
            using (var comando = Comando(conexao, "SELECT Tipo, Dados FROM Registro WHERE Empresa = @p0 AND Tipo IN (" + string.Join(", ", tipos.Keys.Select((t, i) => "@p" + (i + 1))) + ") ORDER BY Id",
                new object[] { empresa }.Concat(tipos.Keys).ToArray()))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    lista.Add((T) JsonConvert.DeserializeObject(leitor.GetString(1), tipos[leitor.GetString(0)]));
            return lista;
        }

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Tuple<Type, int>, Dictionary<string, Type>> subtipos =
            new System.Collections.Concurrent.ConcurrentDictionary<Tuple<Type, int>, Dictionary<string, Type>>();

        /// <summary>
        /// The type and the concrete classes deriving from it in the loaded assemblies that may hold them, by the name their records are
        /// stored under; looked up once for each type while no assembly is loaded (listings run at every command update).
        /// </summary>
        private static Dictionary<string, Type> Subtipos(Type tipo) =>
            subtipos.GetOrAdd(Tuple.Create(tipo, AppDomain.CurrentDomain.GetAssemblies().Length), chave => ProcuraSubtipos(chave.Item1));

        private static Dictionary<string, Type> ProcuraSubtipos(Type tipo)
        {
            return new[] { tipo }.Concat(AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic && (a == tipo.Assembly || a.GetReferencedAssemblies().Any(r => r.FullName == tipo.Assembly.FullName)))
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => t != tipo && !t.IsAbstract && tipo.IsAssignableFrom(t)))
                .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
        }

        public static T Le<T>(int empresa, long id)
        {
            using (var conexao = Abre())
            using (var comando = Comando(conexao, "SELECT Dados FROM Registro WHERE Tipo = @p0 AND Empresa = @p1 AND Id = @p2", typeof(T).Name, empresa, id))
            {
                var dados = comando.ExecuteScalar() as string;
                return dados == null ? default(T) : JsonConvert.DeserializeObject<T>(dados);
            }
        }

        public static int NovoId<T>(int empresa)
        {
            using (var conexao = Abre())
            using (var comando = Comando(conexao, "SELECT COALESCE(MAX(Id), 0) + 1 FROM Registro WHERE Tipo = @p0 AND Empresa = @p1", typeof(T).Name, empresa))
                return Convert.ToInt32(comando.ExecuteScalar());
        }

        public static void Grava<T>(int empresa, long id, T registro)
        {
            using (var conexao = Abre())
            using (var transacao = conexao.BeginTransaction())
            {
                int alterados;
                using (var comando = Comando(conexao, "UPDATE Registro SET Dados = @p3 WHERE Tipo = @p0 AND Empresa = @p1 AND Id = @p2", typeof(T).Name, empresa, id, JsonConvert.SerializeObject(registro)))
                    alterados = comando.ExecuteNonQuery();
                if (alterados == 0)
                    using (var comando = Comando(conexao, "INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES (@p0, @p1, @p2, @p3)", typeof(T).Name, empresa, id, JsonConvert.SerializeObject(registro)))
                        comando.ExecuteNonQuery();
                Audita(conexao, typeof(T).Name, empresa, id, alterados == 0 ? "Inclusão" : "Alteração");
                transacao.Commit();
            }
        }

        public static bool Exclui<T>(int empresa, long id)
        {
            using (var conexao = Abre())
            using (var transacao = conexao.BeginTransaction())
            using (var comando = Comando(conexao, "DELETE FROM Registro WHERE Tipo = @p0 AND Empresa = @p1 AND Id = @p2", typeof(T).Name, empresa, id))
            {
                bool excluiu = comando.ExecuteNonQuery() > 0;
                if (excluiu)
                    Audita(conexao, typeof(T).Name, empresa, id, "Exclusão");
                transacao.Commit();
                return excluiu;
            }
        }

        /// <summary>Writes an entry of the audit log: what was done (acao) under a process (tipo) to a record.</summary>
        public static void Registra(int empresa, string tipo, long registroId, string acao)
        {
            using (var conexao = Abre())
                Audita(conexao, tipo, empresa, registroId, acao);
        }

        private static void Audita(SqliteConnection conexao, string tipo, int empresa, long id, string acao)
        {
            using (var comando = Comando(conexao, "INSERT INTO Log (Momento, Usuario, Empresa, Tipo, RegistroId, Acao) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Usuario, empresa, tipo, id, acao))
                comando.ExecuteNonQuery();
        }
    }
}
