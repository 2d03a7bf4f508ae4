/*
 * Maps the dbo.CONFIGURA table to a LINQ to SQL entity, with one private field per column and a
 * public property for each. Every ColumnAttribute names its field as Storage, so LINQ to SQL reads
 * and writes the field directly when loading rows and skips the setters. Code that assigns a
 * property goes through the setter, which stores the value only when it differs from the current
 * one. No events are raised, so nothing outside the class is told when a value changes.
 */
namespace DataAccessLayer {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CONFIGURA")]
	public class CONFIGURA
	{
		
		/// <summary>
		/// Backs a VarChar(255) NOT NULL column; it is the only string that the mapping marks as
		/// not nullable.
		/// </summary>
		private string _DIREXAME;
		
		private System.Nullable<int> _BRILHOVIDEO;
		
		private System.Nullable<int> _OLHO;
		
		private System.Nullable<int> _PROGRAMA;
		
		private System.Nullable<int> _ESTRATEGIA;
		
		private System.Nullable<int> _MONITORAMENTO;
		
		private System.Nullable<int> _ALVO;
		
		/// <summary>
		/// Held as text of at most five characters rather than a number, so callers must parse it
		/// themselves.
		/// </summary>
		private string _LIMIARFOVEAL;
		
		private System.Nullable<int> _TAMANHOESTIMULO;
		
		private System.Nullable<int> _CORESTIMULO;
		
		/// <summary>
		/// A plain char rather than a nullable type, which matches the Char(1) NOT NULL column; it
		/// stays '\0' until it is set or loaded.
		/// </summary>
		private char _SEPARADORDECIMAIL;
		
		/// <summary>
		/// Leaves every field at its default: strings and nullable ints start as null and the char
		/// starts as '\0'.
		/// </summary>
		public CONFIGURA()
		{
		}

		/// <summary>
		/// CanBeNull=false is not checked here; the setter accepts null without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DIREXAME", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string DIREXAME
		{
			get
			{
				return this._DIREXAME;
			}
			set
			{
				// The string != operator compares contents, so assigning an equal string keeps the
				// existing reference.
				if ((this._DIREXAME != value))
				{
					this._DIREXAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BRILHOVIDEO", DbType="Int")]
		public System.Nullable<int> BRILHOVIDEO
		{
			get
			{
				return this._BRILHOVIDEO;
			}
			set
			{
				// Lifted comparison on nullable ints: null versus 5 differs, so it is stored,
				// while null versus null is equal and skipped.
				if ((this._BRILHOVIDEO != value))
				{
					this._BRILHOVIDEO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OLHO", DbType="Int")]
		public System.Nullable<int> OLHO
		{
			get
			{
				return this._OLHO;
			}
			set
			{
				if ((this._OLHO != value))
				{
					this._OLHO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROGRAMA", DbType="Int")]
		public System.Nullable<int> PROGRAMA
		{
			get
			{
				return this._PROGRAMA;
			}
			set
			{
				if ((this._PROGRAMA != value))
				{
					this._PROGRAMA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ESTRATEGIA", DbType="Int")]
		public System.Nullable<int> ESTRATEGIA
		{
			get
			{
				return this._ESTRATEGIA;
			}
			set
			{
				if ((this._ESTRATEGIA != value))
				{
					this._ESTRATEGIA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MONITORAMENTO", DbType="Int")]
		public System.Nullable<int> MONITORAMENTO
		{
			get
			{
				return this._MONITORAMENTO;
			}
			set
			{
				if ((this._MONITORAMENTO != value))
				{
					this._MONITORAMENTO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALVO", DbType="Int")]
		public System.Nullable<int> ALVO
		{
			get
			{
				return this._ALVO;
			}
			set
			{
				if ((this._ALVO != value))
				{
					this._ALVO = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LIMIARFOVEAL", DbType="VarChar(5)")]
		public string LIMIARFOVEAL
		{
			get
			{
				return this._LIMIARFOVEAL;
			}
			set
			{
				// Compares by content, so "10" replacing "10" is a no-op while "10" replacing
				// "10.0" is stored.
				if ((this._LIMIARFOVEAL != value))
				{
					this._LIMIARFOVEAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAMANHOESTIMULO", DbType="Int")]
		public System.Nullable<int> TAMANHOESTIMULO
		{
			get
			{
				return this._TAMANHOESTIMULO;
			}
			set
			{
				if ((this._TAMANHOESTIMULO != value))
				{
					this._TAMANHOESTIMULO = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CORESTIMULO", DbType="Int")]
		public System.Nullable<int> CORESTIMULO
		{
			get
			{
				return this._CORESTIMULO;
			}
			set
			{
				if ((this._CORESTIMULO != value))
				{
					this._CORESTIMULO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEPARADORDECIMAIL", DbType="Char(1) NOT NULL")]
		public char SEPARADORDECIMAIL
		{
			get
			{
				return this._SEPARADORDECIMAIL;
			}
			set
			{
				// A char comparison, so assigning ',' over ',' changes nothing.
				if ((this._SEPARADORDECIMAIL != value))
				{
					this._SEPARADORDECIMAIL = value;
				}
			}
		}
	}
}
