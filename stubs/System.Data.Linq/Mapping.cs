// Substituto dos atributos de mapeamento do LINQ to SQL (System.Data.Linq.Mapping):
// só as propriedades que as classes geradas do DataAccessLayer preenchem.
using System;

namespace System.Data.Linq.Mapping
{
    public enum AutoSync
    {
        Default,
        Always,
        OnInsert
    }

    public enum UpdateCheck
    {
        Always,
        Never
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DatabaseAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// O nome da coluna é o nome do membro; Storage é o campo que recebe o valor lido.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public string Storage { get; set; }
        public string DbType { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsDbGenerated { get; set; }
        public bool IsVersion { get; set; }
        public bool CanBeNull { get; set; }
        public AutoSync AutoSync { get; set; }
        public UpdateCheck UpdateCheck { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public string Name { get; set; }
        public string Storage { get; set; }
        public string ThisKey { get; set; }
        public string OtherKey { get; set; }
        public bool IsForeignKey { get; set; }
    }

    /// <summary>
    /// Name é a função do PostgreSQL chamada por DataContext.ExecuteMethodCall (ex.: "dbo.INSERTMEDICO").
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FunctionAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class ParameterAttribute : Attribute
    {
        public string Name { get; set; }
        public string DbType { get; set; }
    }

    /// <summary>
    /// O mapeamento vem sempre dos atributos das classes; a fonte só existe para os construtores.
    /// </summary>
    public abstract class MappingSource
    {
    }

    public sealed class AttributeMappingSource : MappingSource
    {
        public AttributeMappingSource()
        {
        }
    }
}
