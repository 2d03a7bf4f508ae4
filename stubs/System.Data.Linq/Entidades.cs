// Substituto de EntitySet<T>, EntityRef<T> e ForeignKeyReferenceAlreadyHasValueException do
// LINQ to SQL: as associações das entidades geradas, mantidas só em memória (nada é carregado
// do banco por elas).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Data.Linq
{
    /// <summary>
    /// Lado "muitos" de uma associação. Add e Remove avisam a entidade dona pelos callbacks;
    /// uma entidade já presente não é acrescentada de novo.
    /// </summary>
    public sealed class EntitySet<TEntity> : IEnumerable<TEntity> where TEntity : class
    {
        private readonly List<TEntity> itens = new List<TEntity>();
        private readonly Action<TEntity> aoAdicionar;
        private readonly Action<TEntity> aoRemover;

        public EntitySet(Action<TEntity> onAdd, Action<TEntity> onRemove)
        {
            aoAdicionar = onAdd;
            aoRemover = onRemove;
        }

        public void Add(TEntity entity)
        {
            if (entity == null || itens.Contains(entity))
                return;
            itens.Add(entity);
            if (aoAdicionar != null)
                aoAdicionar(entity);
        }

        public bool Remove(TEntity entity)
        {
            if (!itens.Remove(entity))
                return false;
            if (aoRemover != null)
                aoRemover(entity);
            return true;
        }

        /// <summary>
        /// Troca o conteúdo pelo da sequência dada.
        /// </summary>
        public void Assign(IEnumerable<TEntity> entitySource)
        {
            if (ReferenceEquals(entitySource, this))
                return;
            foreach (var entidade in itens.ToList())
                Remove(entidade);
            if (entitySource != null)
                foreach (var entidade in entitySource.ToList())
                    Add(entidade);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return itens.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Lado "um" de uma associação. default(EntityRef) não tem entidade e conta como não atribuído.
    /// </summary>
    public struct EntityRef<TEntity> where TEntity : class
    {
        private TEntity entidade;
        private bool atribuido;

        public TEntity Entity
        {
            get
            {
                return entidade;
            }
            set
            {
                entidade = value;
                atribuido = true;
            }
        }

        public bool HasLoadedOrAssignedValue
        {
            get
            {
                return atribuido;
            }
        }
    }

    public class ForeignKeyReferenceAlreadyHasValueException : InvalidOperationException
    {
        public ForeignKeyReferenceAlreadyHasValueException()
            : base("A referência da chave estrangeira já tem valor.")
        {
        }
    }
}
