// Substituto de System.Data.Linq.DataContext: em vez do SQL Server, fala com o PostgreSQL pelo
// Npgsql. Lê tabelas, grava as entidades de InsertOnSubmit e chama os procedimentos
// armazenados, que no PostgreSQL são funções do mesmo nome.
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using Npgsql;

namespace System.Data.Linq
{
    public class DataContext
    {
        private readonly IDbConnection conexao;

        /// <summary>
        /// Entidades de InsertOnSubmit ainda não gravadas, em ordem.
        /// </summary>
        private readonly List<object> insercoes = new List<object>();

        /// <summary>
        /// A cadeia é uma connection string do Npgsql.
        /// </summary>
        public DataContext(string fileOrServerOrConnection, MappingSource mapping)
            : this(new NpgsqlConnection(fileOrServerOrConnection), mapping)
        {
        }

        public DataContext(IDbConnection connection, MappingSource mapping)
        {
            conexao = connection;
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            return new Table<TEntity>(this);
        }

        /// <summary>
        /// Grava as inserções pendentes (os procedimentos já rodaram quando foram chamados).
        /// </summary>
        public void SubmitChanges()
        {
            if (insercoes.Count == 0)
                return;
            Usar(cn =>
            {
                using (var transacao = cn.BeginTransaction())
                {
                    foreach (var entidade in insercoes)
                        Inserir(cn, transacao, entidade);
                    transacao.Commit();
                }
                return 0;
            });
            insercoes.Clear();
        }

        /// <summary>
        /// Roda na hora "SELECT * FROM &lt;FunctionAttribute.Name&gt;(@p0, @p1, ...)" com os
        /// argumentos na ordem; devolve o inteiro da função ou, para ISingleResult&lt;T&gt;, suas linhas.
        /// </summary>
        protected internal IExecuteResult ExecuteMethodCall(object instance, MethodInfo methodInfo, params object[] parameters)
        {
            var funcao = (FunctionAttribute)Attribute.GetCustomAttribute(methodInfo, typeof(FunctionAttribute));
            var declarados = methodInfo.GetParameters();
            var retorno = methodInfo.ReturnType;
            return Usar(cn =>
            {
                using (var comando = cn.CreateCommand())
                {
                    var nomes = parameters.Select((valor, i) => Mapa.Parametro(comando, valor, declarados[i].ParameterType)).ToList();
                    comando.CommandText = "SELECT * FROM " + funcao.Name + "(" + string.Join(", ", nomes) + ")";
                    if (retorno.IsGenericType && retorno.GetGenericTypeDefinition() == typeof(ISingleResult<>))
                    {
                        var ler = typeof(DataContext).GetMethod("LerResultado", BindingFlags.NonPublic | BindingFlags.Static)
                            .MakeGenericMethod(retorno.GetGenericArguments()[0]);
                        return new ResultadoExecucao(ler.Invoke(null, new object[] { comando }));
                    }
                    return new ResultadoExecucao(Convert.ToInt32(comando.ExecuteScalar()));
                }
            });
        }

        internal void InserirAoSubmeter(object entidade)
        {
            insercoes.Add(entidade);
        }

        /// <summary>
        /// Lê a tabela de T de novo a cada chamada.
        /// </summary>
        internal List<T> LerTabela<T>()
        {
            return Usar(cn =>
            {
                using (var comando = cn.CreateCommand())
                {
                    comando.CommandText = Mapa.De(typeof(T)).ComandoSelect();
                    return Ler<T>(comando);
                }
            });
        }

        private static ISingleResult<T> LerResultado<T>(IDbCommand comando)
        {
            return new ResultadoUnico<T>(Ler<T>(comando));
        }

        private static List<T> Ler<T>(IDbCommand comando)
        {
            var mapa = Mapa.De(typeof(T));
            var linhas = new List<T>();
            using (var leitor = comando.ExecuteReader())
            {
                while (leitor.Read())
                {
                    var linha = Activator.CreateInstance<T>();
                    mapa.Preencher(linha, leitor);
                    linhas.Add(linha);
                }
            }
            return linhas;
        }

        /// <summary>
        /// INSERT sem as colunas IsDbGenerated; as geradas (a chave) voltam para a entidade.
        /// </summary>
        private static void Inserir(IDbConnection cn, IDbTransaction transacao, object entidade)
        {
            var mapa = Mapa.De(entidade.GetType());
            var colunas = mapa.Colunas.Where(c => !c.Atributo.IsDbGenerated).ToList();
            var geradas = mapa.Colunas.Where(c => c.Atributo.IsDbGenerated).Select(c => c.Nome).ToList();
            using (var comando = cn.CreateCommand())
            {
                comando.Transaction = transacao;
                var nomes = colunas.Select(c => Mapa.Parametro(comando, c.Campo.GetValue(entidade), c.Campo.FieldType)).ToList();
                comando.CommandText = "INSERT INTO " + mapa.Tabela + " (" + string.Join(", ", colunas.Select(c => c.Nome)) +
                    ") VALUES (" + string.Join(", ", nomes) + ")" + (geradas.Count > 0 ? " RETURNING " + string.Join(", ", geradas) : "");
                using (var leitor = comando.ExecuteReader())
                {
                    if (leitor.Read())
                        mapa.Preencher(entidade, leitor);
                }
            }
        }

        /// <summary>
        /// Abre a conexão (do pool do Npgsql) só durante o trabalho, se ainda não estava aberta.
        /// </summary>
        private T Usar<T>(Func<IDbConnection, T> trabalho)
        {
            bool abrir = conexao.State != ConnectionState.Open;
            if (abrir)
                conexao.Open();
            try
            {
                return trabalho(conexao);
            }
            finally
            {
                if (abrir)
                    conexao.Close();
            }
        }
    }
}
