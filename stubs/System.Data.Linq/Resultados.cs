// Substituto de IExecuteResult e ISingleResult<T> do LINQ to SQL: o que um procedimento
// armazenado chamado por DataContext.ExecuteMethodCall devolve.
using System.Collections;
using System.Collections.Generic;

namespace System.Data.Linq
{
    public interface IExecuteResult
    {
        /// <summary>
        /// Um Int32 em caixa, ou o ISingleResult das linhas que a função devolveu.
        /// </summary>
        object ReturnValue { get; }
    }

    public interface ISingleResult<T> : IEnumerable<T>
    {
    }

    internal sealed class ResultadoExecucao : IExecuteResult
    {
        internal ResultadoExecucao(object valor)
        {
            ReturnValue = valor;
        }

        public object ReturnValue { get; private set; }
    }

    internal sealed class ResultadoUnico<T> : ISingleResult<T>
    {
        private readonly List<T> linhas;

        internal ResultadoUnico(List<T> linhas)
        {
            this.linhas = linhas;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return linhas.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
