/*
 * Maps dbo.PERTENCE, a link row whose composite primary key is IDMEDICO, IDPACIENTE and IDEXAME,
 * each also a foreign key to the ID of MEDICOS, PACIENTES and EXAMES. Each related object sits in
 * an EntityRef. Each association setter detaches this row from the old parent's PERTENCEs
 * collection, attaches it to the new one, and copies that parent's ID into the matching key field.
 * A raw key setter throws once its reference is loaded or assigned, so the id and the object
 * cannot disagree. Change notifications work as in DADOSCLINICA.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DataAccessLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PERTENCE")]
	public class PERTENCE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, passed on every PropertyChanging call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDMEDICO;
		
		private int _IDPACIENTE;
		
		private int _IDEXAME;

		private EntityRef<MEDICOS> _MEDICOS;

		private EntityRef<PACIENTES> _PACIENTES;

		private EntityRef<EXAMES> _EXAMES;

		public PERTENCE()
		{
			// A default EntityRef has no entity loaded or assigned, so HasLoadedOrAssignedValue
			// stays false until the association is read or set.
			this._MEDICOS = default(EntityRef<MEDICOS>);
			this._PACIENTES = default(EntityRef<PACIENTES>);
			this._EXAMES = default(EntityRef<EXAMES>);
		}
		
		/// <summary>
		/// None of the three key columns is database-generated, so they must be set before insert,
		/// either directly or through the association setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDMEDICO", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDMEDICO
		{
			get
			{
				return this._IDMEDICO;
			}
			set
			{
				if ((this._IDMEDICO != value))
				{
					// Once the MEDICOS reference holds a value, a different id is rejected. For
					// example, after MEDICOS is set to a doctor with ID 5, setting IDMEDICO to 7
					// throws, while setting it to 5 passes the equality guard untouched; change
					// MEDICOS instead.
					if (this._MEDICOS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDMEDICO = value;
					this.SendPropertyChanged("IDMEDICO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDPACIENTE", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDPACIENTE
		{
			get
			{
				return this._IDPACIENTE;
			}
			set
			{
				if ((this._IDPACIENTE != value))
				{
					if (this._PACIENTES.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDPACIENTE = value;
					this.SendPropertyChanged("IDPACIENTE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDEXAME", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDEXAME
		{
			get
			{
				return this._IDEXAME;
			}
			set
			{
				if ((this._IDEXAME != value))
				{
					if (this._EXAMES.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDEXAME = value;
					this.SendPropertyChanged("IDEXAME");
				}
			}
		}

		/// <summary>
		/// IDMEDICO here matches ID on MEDICOS, and IsForeignKey marks this side as the one holding
		/// the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MEDICOS_PERTENCE", Storage="_MEDICOS", ThisKey="IDMEDICO", OtherKey="ID", IsForeignKey=true)]
		public MEDICOS MEDICOS
		{
			get
			{
				return this._MEDICOS.Entity;
			}
			set
			{
				MEDICOS previousValue = this._MEDICOS.Entity;
				// The second condition lets the setter run even when the new value equals the
				// current one, as long as nothing was loaded or assigned. On a new row, assigning
				// null still marks the reference as assigned and sets IDMEDICO to 0.
				if (((previousValue != value) 
							|| (this._MEDICOS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old parent is detached first: the reference is cleared, then this
						// row is removed from that parent's collection.
						this._MEDICOS.Entity = null;
						previousValue.PERTENCEs.Remove(this);
					}
					this._MEDICOS.Entity = value;
					if ((value != null))
					{
						value.PERTENCEs.Add(this);
						// The field is written directly because the IDMEDICO setter would now
						// throw: the reference has just been assigned and the id may differ.
						this._IDMEDICO = value.ID;
					}
					else
					{
						// With no doctor, the key falls back to 0.
						this._IDMEDICO = default(int);
					}
					this.SendPropertyChanged("MEDICOS");
				}
			}
		}

		/// <summary>
		/// Same pattern as MEDICOS, keeping IDPACIENTE and PACIENTES.PERTENCEs in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PACIENTES_PERTENCE", Storage="_PACIENTES", ThisKey="IDPACIENTE", OtherKey="ID", IsForeignKey=true)]
		public PACIENTES PACIENTES
		{
			get
			{
				return this._PACIENTES.Entity;
			}
			set
			{
				PACIENTES previousValue = this._PACIENTES.Entity;
				if (((previousValue != value) 
							|| (this._PACIENTES.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PACIENTES.Entity = null;
						previousValue.PERTENCEs.Remove(this);
					}
					this._PACIENTES.Entity = value;
					if ((value != null))
					{
						value.PERTENCEs.Add(this);
						this._IDPACIENTE = value.ID;
					}
					else
					{
						this._IDPACIENTE = default(int);
					}
					this.SendPropertyChanged("PACIENTES");
				}
			}
		}

		/// <summary>
		/// Same pattern again, linking IDEXAME to the ID of EXAMES.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EXAME_PERTENCE", Storage="_EXAMES", ThisKey="IDEXAME", OtherKey="ID", IsForeignKey=true)]
		public EXAMES EXAMES
		{
			get
			{
				return this._EXAMES.Entity;
			}
			set
			{
				EXAMES previousValue = this._EXAMES.Entity;
				if (((previousValue != value) 
							|| (this._EXAMES.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EXAMES.Entity = null;
						previousValue.PERTENCEs.Remove(this);
					}
					this._EXAMES.Entity = value;
					if ((value != null))
					{
						value.PERTENCEs.Add(this);
						// Copied past the IDEXAME setter for the same reason as IDMEDICO above.
						this._IDEXAME = value.ID;
					}
					else
					{
						this._IDEXAME = default(int);
					}
					this.SendPropertyChanged("EXAMES");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any field is written, including the key fields that association setters
		/// change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
