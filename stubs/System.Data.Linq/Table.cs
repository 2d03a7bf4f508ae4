// Substituto de System.Data.Linq.Table<T> e do seu provedor de consultas: a tabela é um
// IQueryable<T> preguiçoso. Cada execução lê de novo a tabela inteira (SELECT * ... ORDER BY a
// chave) e roda os operadores LINQ em memória, sobre EnumerableQuery.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace System.Data.Linq
{
    internal interface ITabela
    {
        /// <summary>
        /// As linhas atuais da tabela, lidas agora.
        /// </summary>
        IQueryable Linhas();
    }

    public sealed class Table<TEntity> : IQueryable<TEntity>, ITabela where TEntity : class
    {
        private readonly DataContext contexto;

        internal Table(DataContext contexto)
        {
            this.contexto = contexto;
        }

        /// <summary>
        /// A entidade é gravada no próximo SubmitChanges do contexto.
        /// </summary>
        public void InsertOnSubmit(TEntity entity)
        {
            contexto.InserirAoSubmeter(entity);
        }

        IQueryable ITabela.Linhas()
        {
            return contexto.LerTabela<TEntity>().AsQueryable();
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return contexto.LerTabela<TEntity>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        Type IQueryable.ElementType
        {
            get { return typeof(TEntity); }
        }

        Expression IQueryable.Expression
        {
            get { return Expression.Constant(this); }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return Provedor.Instancia; }
        }
    }

    /// <summary>
    /// Consulta montada sobre uma ou mais tabelas; só roda quando enumerada.
    /// </summary>
    internal sealed class Consulta<T> : IOrderedQueryable<T>
    {
        private readonly Expression expressao;

        public Consulta(Expression expressao)
        {
            this.expressao = expressao;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Provedor.Memoria.CreateQuery<T>(Provedor.TrocarTabelas(expressao)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return expressao; }
        }

        public IQueryProvider Provider
        {
            get { return Provedor.Instancia; }
        }
    }

    internal sealed class Provedor : IQueryProvider
    {
        internal static readonly Provedor Instancia = new Provedor();

        /// <summary>
        /// O provedor do EnumerableQuery executa a expressão que receber, em memória.
        /// </summary>
        internal static readonly IQueryProvider Memoria = new object[0].AsQueryable().Provider;

        public IQueryable<T> CreateQuery<T>(Expression expression)
        {
            return new Consulta<T>(expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            var elemento = new[] { expression.Type }.Concat(expression.Type.GetInterfaces())
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(Consulta<>).MakeGenericType(elemento), expression);
        }

        public TResult Execute<TResult>(Expression expression)
        {
            return Memoria.Execute<TResult>(TrocarTabelas(expression));
        }

        public object Execute(Expression expression)
        {
            return Memoria.Execute(TrocarTabelas(expression));
        }

        /// <summary>
        /// Põe no lugar de cada tabela da expressão as suas linhas, lidas agora.
        /// </summary>
        internal static Expression TrocarTabelas(Expression expressao)
        {
            return new Troca().Visit(expressao);
        }

        private sealed class Troca : ExpressionVisitor
        {
            protected override Expression VisitConstant(ConstantExpression node)
            {
                var tabela = node.Value as ITabela;
                return tabela == null ? node : Expression.Constant(tabela.Linhas());
            }
        }
    }
}
