/*
 * Maps the dbo.DADOSCLINICA table to a LINQ to SQL entity with a database-generated integer key,
 * four VarChar(50) text columns and a VarBinary(MAX) image column. Each property setter does
 * nothing when the new value equals the stored one. Otherwise it raises PropertyChanging, then
 * stores the value, then raises PropertyChanged with the property name. Listeners such as a
 * DataContext change tracker can therefore act before the field is overwritten.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DataAccessLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DADOSCLINICA")]
	public class DADOSCLINICA : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _NOME;
		
		private string _ENDERECO;
		
		private string _TELEFONE;
		
		private string _CIDADEESTADO;
		
		private System.Data.Linq.Binary _LOGOCLINICA;

		public DADOSCLINICA()
		{
		}
		
		/// <summary>
		/// With IsDbGenerated and AutoSync.OnInsert, the database assigns the identity on insert
		/// and LINQ to SQL copies it back into _ID afterwards, so a value set here before insert is
		/// not what gets stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The guard means assigning the current value raises neither event.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOME", DbType="VarChar(50)")]
		public string NOME
		{
			get
			{
				return this._NOME;
			}
			set
			{
				// String inequality compares text, not references, so reassigning equal text (for
				// example a new "abc" over "abc") raises no events.
				if ((this._NOME != value))
				{
					this.SendPropertyChanging();
					this._NOME = value;
					this.SendPropertyChanged("NOME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENDERECO", DbType="VarChar(50)")]
		public string ENDERECO
		{
			get
			{
				return this._ENDERECO;
			}
			set
			{
				if ((this._ENDERECO != value))
				{
					this.SendPropertyChanging();
					this._ENDERECO = value;
					this.SendPropertyChanged("ENDERECO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELEFONE", DbType="VarChar(50)")]
		public string TELEFONE
		{
			get
			{
				return this._TELEFONE;
			}
			set
			{
				if ((this._TELEFONE != value))
				{
					this.SendPropertyChanging();
					this._TELEFONE = value;
					this.SendPropertyChanged("TELEFONE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CIDADEESTADO", DbType="VarChar(50)")]
		public string CIDADEESTADO
		{
			get
			{
				return this._CIDADEESTADO;
			}
			set
			{
				if ((this._CIDADEESTADO != value))
				{
					this.SendPropertyChanging();
					this._CIDADEESTADO = value;
					this.SendPropertyChanged("CIDADEESTADO");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this possibly large blob out of the optimistic concurrency
		/// comparison made when the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOGOCLINICA", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary LOGOCLINICA
		{
			get
			{
				return this._LOGOCLINICA;
			}
			set
			{
				if ((this._LOGOCLINICA != value))
				{
					this.SendPropertyChanging();
					this._LOGOCLINICA = value;
					this.SendPropertyChanged("LOGOCLINICA");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Setters call this before writing the field, so a listener still sees the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built on each call to carry the property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
