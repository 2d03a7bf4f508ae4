// Parte do substituto do LINQ to SQL (System.Data.Linq): o que o original tira da
// AttributeMappingSource. Lê dos atributos de uma classe a tabela, as colunas e a chave primária,
// e converte os valores entre os campos Storage das entidades e o PostgreSQL.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace System.Data.Linq
{
    internal sealed class Coluna
    {
        internal string Nome;
        internal ColumnAttribute Atributo;
        internal FieldInfo Campo;
    }

    internal sealed class Mapa
    {
        private static readonly ConcurrentDictionary<Type, Mapa> mapas = new ConcurrentDictionary<Type, Mapa>();

        private static readonly Dictionary<Type, DbType> tiposBanco = new Dictionary<Type, DbType>
        {
            { typeof(int), DbType.Int32 }, { typeof(short), DbType.Int16 }, { typeof(decimal), DbType.Decimal },
            { typeof(double), DbType.Double }, { typeof(float), DbType.Single }, { typeof(DateTime), DbType.DateTime },
            { typeof(string), DbType.String }, { typeof(char), DbType.String }, { typeof(Binary), DbType.Binary }
        };

        /// <summary>
        /// Nome da tabela como está no TableAttribute, sem aspas: "dbo.EXAMES" é dbo.exames.
        /// </summary>
        internal readonly string Tabela;

        /// <summary>
        /// Uma por membro com ColumnAttribute; o nome da coluna é o nome do membro.
        /// </summary>
        internal readonly List<Coluna> Colunas;

        private Mapa(Type tipo)
        {
            var tabela = (TableAttribute)Attribute.GetCustomAttribute(tipo, typeof(TableAttribute));
            Tabela = tabela == null ? null : tabela.Name;
            Colunas = (from propriedade in tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                       let atributo = (ColumnAttribute)Attribute.GetCustomAttribute(propriedade, typeof(ColumnAttribute))
                       where atributo != null
                       select new Coluna
                       {
                           Nome = propriedade.Name,
                           Atributo = atributo,
                           Campo = tipo.GetField(atributo.Storage, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                       }).ToList();
        }

        internal static Mapa De(Type tipo)
        {
            return mapas.GetOrAdd(tipo, t => new Mapa(t));
        }

        /// <summary>
        /// A tabela inteira na ordem da chave primária, como o SQL Server a devolvia.
        /// </summary>
        internal string ComandoSelect()
        {
            var chaves = Colunas.Where(c => c.Atributo.IsPrimaryKey).Select(c => c.Nome).ToList();
            return "SELECT * FROM " + Tabela + (chaves.Count > 0 ? " ORDER BY " + string.Join(", ", chaves) : "");
        }

        /// <summary>
        /// Copia cada coluna do registro, achada pelo nome sem distinguir maiúsculas, para o campo Storage.
        /// </summary>
        internal void Preencher(object entidade, IDataRecord registro)
        {
            for (int i = 0; i < registro.FieldCount; i++)
            {
                var coluna = Colunas.FirstOrDefault(c => string.Equals(c.Nome, registro.GetName(i), StringComparison.OrdinalIgnoreCase));
                if (coluna != null)
                    coluna.Campo.SetValue(entidade, Converter(registro.GetValue(i), coluna.Campo.FieldType));
            }
        }

        /// <summary>
        /// double precision para float?, character(1) para char?, bytea para Binary, numeric para
        /// decimal, smallint para short; NULL para null ou o valor padrão.
        /// </summary>
        internal static object Converter(object valor, Type destino)
        {
            var tipo = Nullable.GetUnderlyingType(destino) ?? destino;
            if (valor == null || valor is DBNull)
                return tipo == destino && destino.IsValueType ? Activator.CreateInstance(destino) : null;
            if (tipo == typeof(Binary))
                return new Binary((byte[])valor);
            if (tipo == typeof(char))
            {
                var texto = Convert.ToString(valor, CultureInfo.InvariantCulture);
                return texto.Length > 0 ? texto[0] : ' ';
            }
            return Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Acrescenta ao comando um parâmetro com o valor e o tipo do membro ou argumento; devolve
        /// o nome a usar no SQL.
        /// </summary>
        internal static string Parametro(IDbCommand comando, object valor, Type tipo)
        {
            var parametro = comando.CreateParameter();
            parametro.ParameterName = "p" + comando.Parameters.Count;
            parametro.DbType = tiposBanco[Nullable.GetUnderlyingType(tipo) ?? tipo];
            if (valor is Binary)
                valor = ((Binary)valor).ToArray();
            else if (valor is char)
                valor = valor.ToString();
            parametro.Value = valor ?? DBNull.Value;
            comando.Parameters.Add(parametro);
            return "@" + parametro.ParameterName;
        }
    }
}
