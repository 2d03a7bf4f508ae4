namespace DataAccessLayer {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EXAMES")]
	public partial class EXAMES : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _ID;
		private int _IDPACIENTE;
		private System.Nullable<decimal> _IDADE;
		private System.DateTime _DATA;
		private System.DateTime _HORA;
		private string _PROGRAMA;
		private string _ESTRATEGIA;
		private string _OLHO;
		private System.Nullable<char> _MONITORAMC;
		private string _TAMESTIMULO;
		private string _CORESTIMULO;
		private string _TIPOFIXACAO;
		private string _LIMIARFOVEAL;
		private string _ACUIDADE;
		private System.Nullable<float> _RXESF;
		private System.Nullable<float> _RXCIL;
		private System.Nullable<float> _RXEIXO;
		private System.Nullable<float> _DIAMPUP;
		private System.Nullable<System.DateTime> _DURACAO;
		private string _PF;
		private string _FN;
		private string _FP;
		private System.Nullable<int> _TOTALPONTOS;
		private string _FLUTUACAO;
		private System.Nullable<double> _MD;
		private System.Nullable<double> _PSD;
		private System.Nullable<double> _SF;
		private System.Nullable<double> _CPSD;
		private string _GHT;
		private string _BACKGROUND;
		private System.Data.Linq.Binary _FILEXYZ;
		private System.Data.Linq.Binary _OBSERVACAO;
		private System.Data.Linq.Binary _DIAGNOSTICO;
		private string _USAR;
		private System.Data.Linq.Binary _DATA_ATUALIZACAO;
		private EntitySet<PERTENCE> _PERTENCEs;
		private EntityRef<PACIENTES> _PACIENTES;

	#region Extensibility Method Definitions
	partial void OnIDChanging(int value);
	partial void OnIDChanged();
	partial void OnIDPACIENTEChanging(int value);
	partial void OnIDPACIENTEChanged();
	partial void OnIDADEChanging(System.Nullable<decimal> value);
	partial void OnIDADEChanged();
	partial void OnDATAChanging(System.DateTime value);
	partial void OnDATAChanged();
	partial void OnHORAChanging(System.DateTime value);
	partial void OnHORAChanged();
	partial void OnPROGRAMAChanging(string value);
	partial void OnPROGRAMAChanged();
	partial void OnESTRATEGIAChanging(string value);
	partial void OnESTRATEGIAChanged();
	partial void OnOLHOChanging(string value);
	partial void OnOLHOChanged();
	partial void OnMONITORAMCChanging(System.Nullable<char> value);
	partial void OnMONITORAMCChanged();
	partial void OnTAMESTIMULOChanging(string value);
	partial void OnTAMESTIMULOChanged();
	partial void OnCORESTIMULOChanging(string value);
	partial void OnCORESTIMULOChanged();
	partial void OnTIPOFIXACAOChanging(string value);
	partial void OnTIPOFIXACAOChanged();
	partial void OnLIMIARFOVEALChanging(string value);
	partial void OnLIMIARFOVEALChanged();
	partial void OnACUIDADEChanging(string value);
	partial void OnACUIDADEChanged();
	partial void OnRXESFChanging(System.Nullable<float> value);
	partial void OnRXESFChanged();
	partial void OnRXCILChanging(System.Nullable<float> value);
	partial void OnRXCILChanged();
	partial void OnRXEIXOChanging(System.Nullable<float> value);
	partial void OnRXEIXOChanged();
	partial void OnDIAMPUPChanging(System.Nullable<float> value);
	partial void OnDIAMPUPChanged();
	partial void OnDURACAOChanging(System.Nullable<System.DateTime> value);
	partial void OnDURACAOChanged();
	partial void OnPFChanging(string value);
	partial void OnPFChanged();
	partial void OnFNChanging(string value);
	partial void OnFNChanged();
	partial void OnFPChanging(string value);
	partial void OnFPChanged();
	partial void OnTOTALPONTOSChanging(System.Nullable<int> value);
	partial void OnTOTALPONTOSChanged();
	partial void OnFLUTUACAOChanging(string value);
	partial void OnFLUTUACAOChanged();
	partial void OnMDChanging(System.Nullable<double> value);
	partial void OnMDChanged();
	partial void OnPSDChanging(System.Nullable<double> value);
	partial void OnPSDChanged();
	partial void OnSFChanging(System.Nullable<double> value);
	partial void OnSFChanged();
	partial void OnCPSDChanging(System.Nullable<double> value);
	partial void OnCPSDChanged();
	partial void OnGHTChanging(string value);
	partial void OnGHTChanged();
	partial void OnBACKGROUNDChanging(string value);
	partial void OnBACKGROUNDChanged();
	partial void OnFILEXYZChanging(System.Data.Linq.Binary value);
	partial void OnFILEXYZChanged();
	partial void OnOBSERVACAOChanging(System.Data.Linq.Binary value);
	partial void OnOBSERVACAOChanged();
	partial void OnDIAGNOSTICOChanging(System.Data.Linq.Binary value);
	partial void OnDIAGNOSTICOChanged();
	partial void OnUSARChanging(string value);
	partial void OnUSARChanged();
	partial void OnDATA_ATUALIZACAOChanging(System.Data.Linq.Binary value);
	partial void OnDATA_ATUALIZACAOChanged();
	#endregion

		public EXAMES()
		{
			this._PERTENCEs = new EntitySet<PERTENCE>(new Action<PERTENCE>(this.attach_PERTENCEs), new Action<PERTENCE>(this.detach_PERTENCEs));
			this._PACIENTES = default(EntityRef<PACIENTES>);
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDPACIENTE", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnIDPACIENTEChanging(value);
					this.SendPropertyChanging();
					this._IDPACIENTE = value;
					this.SendPropertyChanged("IDPACIENTE");
					this.OnIDPACIENTEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDADE", DbType="Decimal(2,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> IDADE
		{
			get
			{
				return this._IDADE;
			}
			set
			{
				if ((this._IDADE != value))
				{
					this.OnIDADEChanging(value);
					this.SendPropertyChanging();
					this._IDADE = value;
					this.SendPropertyChanged("IDADE");
					this.OnIDADEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATA", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DATA
		{
			get
			{
				return this._DATA;
			}
			set
			{
				if ((this._DATA != value))
				{
					this.OnDATAChanging(value);
					this.SendPropertyChanging();
					this._DATA = value;
					this.SendPropertyChanged("DATA");
					this.OnDATAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HORA", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime HORA
		{
			get
			{
				return this._HORA;
			}
			set
			{
				if ((this._HORA != value))
				{
					this.OnHORAChanging(value);
					this.SendPropertyChanging();
					this._HORA = value;
					this.SendPropertyChanged("HORA");
					this.OnHORAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROGRAMA", DbType="VarChar(20) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PROGRAMA
		{
			get
			{
				return this._PROGRAMA;
			}
			set
			{
				if ((this._PROGRAMA != value))
				{
					this.OnPROGRAMAChanging(value);
					this.SendPropertyChanging();
					this._PROGRAMA = value;
					this.SendPropertyChanged("PROGRAMA");
					this.OnPROGRAMAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ESTRATEGIA", DbType="VarChar(15) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ESTRATEGIA
		{
			get
			{
				return this._ESTRATEGIA;
			}
			set
			{
				if ((this._ESTRATEGIA != value))
				{
					this.OnESTRATEGIAChanging(value);
					this.SendPropertyChanging();
					this._ESTRATEGIA = value;
					this.SendPropertyChanged("ESTRATEGIA");
					this.OnESTRATEGIAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OLHO", DbType="VarChar(20) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string OLHO
		{
			get
			{
				return this._OLHO;
			}
			set
			{
				if ((this._OLHO != value))
				{
					this.OnOLHOChanging(value);
					this.SendPropertyChanging();
					this._OLHO = value;
					this.SendPropertyChanged("OLHO");
					this.OnOLHOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MONITORAMC", DbType="Char(1)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<char> MONITORAMC
		{
			get
			{
				return this._MONITORAMC;
			}
			set
			{
				if ((this._MONITORAMC != value))
				{
					this.OnMONITORAMCChanging(value);
					this.SendPropertyChanging();
					this._MONITORAMC = value;
					this.SendPropertyChanged("MONITORAMC");
					this.OnMONITORAMCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAMESTIMULO", DbType="VarChar(15) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TAMESTIMULO
		{
			get
			{
				return this._TAMESTIMULO;
			}
			set
			{
				if ((this._TAMESTIMULO != value))
				{
					this.OnTAMESTIMULOChanging(value);
					this.SendPropertyChanging();
					this._TAMESTIMULO = value;
					this.SendPropertyChanged("TAMESTIMULO");
					this.OnTAMESTIMULOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CORESTIMULO", DbType="VarChar(15) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CORESTIMULO
		{
			get
			{
				return this._CORESTIMULO;
			}
			set
			{
				if ((this._CORESTIMULO != value))
				{
					this.OnCORESTIMULOChanging(value);
					this.SendPropertyChanging();
					this._CORESTIMULO = value;
					this.SendPropertyChanged("CORESTIMULO");
					this.OnCORESTIMULOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIPOFIXACAO", DbType="VarChar(15) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TIPOFIXACAO
		{
			get
			{
				return this._TIPOFIXACAO;
			}
			set
			{
				if ((this._TIPOFIXACAO != value))
				{
					this.OnTIPOFIXACAOChanging(value);
					this.SendPropertyChanging();
					this._TIPOFIXACAO = value;
					this.SendPropertyChanged("TIPOFIXACAO");
					this.OnTIPOFIXACAOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LIMIARFOVEAL", DbType="VarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string LIMIARFOVEAL
		{
			get
			{
				return this._LIMIARFOVEAL;
			}
			set
			{
				if ((this._LIMIARFOVEAL != value))
				{
					this.OnLIMIARFOVEALChanging(value);
					this.SendPropertyChanging();
					this._LIMIARFOVEAL = value;
					this.SendPropertyChanged("LIMIARFOVEAL");
					this.OnLIMIARFOVEALChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACUIDADE", DbType="VarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string ACUIDADE
		{
			get
			{
				return this._ACUIDADE;
			}
			set
			{
				if ((this._ACUIDADE != value))
				{
					this.OnACUIDADEChanging(value);
					this.SendPropertyChanging();
					this._ACUIDADE = value;
					this.SendPropertyChanged("ACUIDADE");
					this.OnACUIDADEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RXESF", DbType="float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<float> RXESF
		{
			get
			{
				return this._RXESF;
			}
			set
			{
				if ((this._RXESF != value))
				{
					this.OnRXESFChanging(value);
					this.SendPropertyChanging();
					this._RXESF = value;
					this.SendPropertyChanged("RXESF");
					this.OnRXESFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RXCIL", DbType="float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<float> RXCIL
		{
			get
			{
				return this._RXCIL;
			}
			set
			{
				if ((this._RXCIL != value))
				{
					this.OnRXCILChanging(value);
					this.SendPropertyChanging();
					this._RXCIL = value;
					this.SendPropertyChanged("RXCIL");
					this.OnRXCILChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RXEIXO", DbType="float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<float> RXEIXO
		{
			get
			{
				return this._RXEIXO;
			}
			set
			{
				if ((this._RXEIXO != value))
				{
					this.OnRXEIXOChanging(value);
					this.SendPropertyChanging();
					this._RXEIXO = value;
					this.SendPropertyChanged("RXEIXO");
					this.OnRXEIXOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DIAMPUP", DbType="float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<float> DIAMPUP
		{
			get
			{
				return this._DIAMPUP;
			}
			set
			{
				if ((this._DIAMPUP != value))
				{
					this.OnDIAMPUPChanging(value);
					this.SendPropertyChanging();
					this._DIAMPUP = value;
					this.SendPropertyChanged("DIAMPUP");
					this.OnDIAMPUPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DURACAO", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> DURACAO
		{
			get
			{
				return this._DURACAO;
			}
			set
			{
				if ((this._DURACAO != value))
				{
					this.OnDURACAOChanging(value);
					this.SendPropertyChanging();
					this._DURACAO = value;
					this.SendPropertyChanged("DURACAO");
					this.OnDURACAOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PF", DbType="VarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string PF
		{
			get
			{
				return this._PF;
			}
			set
			{
				if ((this._PF != value))
				{
					this.OnPFChanging(value);
					this.SendPropertyChanging();
					this._PF = value;
					this.SendPropertyChanged("PF");
					this.OnPFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FN", DbType="VarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string FN
		{
			get
			{
				return this._FN;
			}
			set
			{
				if ((this._FN != value))
				{
					this.OnFNChanging(value);
					this.SendPropertyChanging();
					this._FN = value;
					this.SendPropertyChanged("FN");
					this.OnFNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FP", DbType="VarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string FP
		{
			get
			{
				return this._FP;
			}
			set
			{
				if ((this._FP != value))
				{
					this.OnFPChanging(value);
					this.SendPropertyChanging();
					this._FP = value;
					this.SendPropertyChanged("FP");
					this.OnFPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOTALPONTOS", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TOTALPONTOS
		{
			get
			{
				return this._TOTALPONTOS;
			}
			set
			{
				if ((this._TOTALPONTOS != value))
				{
					this.OnTOTALPONTOSChanging(value);
					this.SendPropertyChanging();
					this._TOTALPONTOS = value;
					this.SendPropertyChanged("TOTALPONTOS");
					this.OnTOTALPONTOSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLUTUACAO", DbType="VarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string FLUTUACAO
		{
			get
			{
				return this._FLUTUACAO;
			}
			set
			{
				if ((this._FLUTUACAO != value))
				{
					this.OnFLUTUACAOChanging(value);
					this.SendPropertyChanging();
					this._FLUTUACAO = value;
					this.SendPropertyChanged("FLUTUACAO");
					this.OnFLUTUACAOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MD", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> MD
		{
			get
			{
				return this._MD;
			}
			set
			{
				if ((this._MD != value))
				{
					this.OnMDChanging(value);
					this.SendPropertyChanging();
					this._MD = value;
					this.SendPropertyChanged("MD");
					this.OnMDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PSD", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> PSD
		{
			get
			{
				return this._PSD;
			}
			set
			{
				if ((this._PSD != value))
				{
					this.OnPSDChanging(value);
					this.SendPropertyChanging();
					this._PSD = value;
					this.SendPropertyChanged("PSD");
					this.OnPSDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SF", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> SF
		{
			get
			{
				return this._SF;
			}
			set
			{
				if ((this._SF != value))
				{
					this.OnSFChanging(value);
					this.SendPropertyChanging();
					this._SF = value;
					this.SendPropertyChanged("SF");
					this.OnSFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPSD", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> CPSD
		{
			get
			{
				return this._CPSD;
			}
			set
			{
				if ((this._CPSD != value))
				{
					this.OnCPSDChanging(value);
					this.SendPropertyChanging();
					this._CPSD = value;
					this.SendPropertyChanged("CPSD");
					this.OnCPSDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GHT", DbType="VarChar(40)", UpdateCheck=UpdateCheck.Never)]
		public string GHT
		{
			get
			{
				return this._GHT;
			}
			set
			{
				if ((this._GHT != value))
				{
					this.OnGHTChanging(value);
					this.SendPropertyChanging();
					this._GHT = value;
					this.SendPropertyChanged("GHT");
					this.OnGHTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACKGROUND", DbType="VarChar(40)", UpdateCheck=UpdateCheck.Never)]
		public string BACKGROUND
		{
			get
			{
				return this._BACKGROUND;
			}
			set
			{
				if ((this._BACKGROUND != value))
				{
					this.OnBACKGROUNDChanging(value);
					this.SendPropertyChanging();
					this._BACKGROUND = value;
					this.SendPropertyChanged("BACKGROUND");
					this.OnBACKGROUNDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FILEXYZ", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary FILEXYZ
		{
			get
			{
				return this._FILEXYZ;
			}
			set
			{
				if ((this._FILEXYZ != value))
				{
					this.OnFILEXYZChanging(value);
					this.SendPropertyChanging();
					this._FILEXYZ = value;
					this.SendPropertyChanged("FILEXYZ");
					this.OnFILEXYZChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBSERVACAO", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary OBSERVACAO
		{
			get
			{
				return this._OBSERVACAO;
			}
			set
			{
				if ((this._OBSERVACAO != value))
				{
					this.OnOBSERVACAOChanging(value);
					this.SendPropertyChanging();
					this._OBSERVACAO = value;
					this.SendPropertyChanged("OBSERVACAO");
					this.OnOBSERVACAOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DIAGNOSTICO", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DIAGNOSTICO
		{
			get
			{
				return this._DIAGNOSTICO;
			}
			set
			{
				if ((this._DIAGNOSTICO != value))
				{
					this.OnDIAGNOSTICOChanging(value);
					this.SendPropertyChanging();
					this._DIAGNOSTICO = value;
					this.SendPropertyChanged("DIAGNOSTICO");
					this.OnDIAGNOSTICOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USAR", DbType="VarChar(1)", UpdateCheck=UpdateCheck.Never)]
		public string USAR
		{
			get
			{
				return this._USAR;
			}
			set
			{
				if ((this._USAR != value))
				{
					this.OnUSARChanging(value);
					this.SendPropertyChanging();
					this._USAR = value;
					this.SendPropertyChanged("USAR");
					this.OnUSARChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATA_ATUALIZACAO", AutoSync=AutoSync.Always, DbType="rowversion", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DATA_ATUALIZACAO
		{
			get
			{
				return this._DATA_ATUALIZACAO;
			}
			set
			{
				if ((this._DATA_ATUALIZACAO != value))
				{
					this.OnDATA_ATUALIZACAOChanging(value);
					this.SendPropertyChanging();
					this._DATA_ATUALIZACAO = value;
					this.SendPropertyChanged("DATA_ATUALIZACAO");
					this.OnDATA_ATUALIZACAOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EXAME_PERTENCE", Storage="_PERTENCEs", ThisKey="ID", OtherKey="IDEXAME")]
		public EntitySet<PERTENCE> PERTENCEs
		{
			get
			{
				return this._PERTENCEs;
			}
			set
			{
				this._PERTENCEs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PACIENTES_EXAME", Storage="_PACIENTES", ThisKey="IDPACIENTE", OtherKey="ID", IsForeignKey=true)]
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
						previousValue.EXAMEs1.Remove(this);
					}
					this._PACIENTES.Entity = value;
					if ((value != null))
					{
						value.EXAMEs1.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_PERTENCEs(PERTENCE entity)
		{
			this.SendPropertyChanging();
			entity.EXAMES = this;
		}
		
		private void detach_PERTENCEs(PERTENCE entity)
		{
			this.SendPropertyChanging();
			entity.EXAMES = null;
		}
	}
	
	public class UPDATEIDADEResult
	{
		
		private System.DateTime _DATANASCIMENTO;
		
		public UPDATEIDADEResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATANASCIMENTO", DbType="DateTime NOT NULL")]
		public System.DateTime DATANASCIMENTO
		{
			get
			{
				return this._DATANASCIMENTO;
			}
			set
			{
				if ((this._DATANASCIMENTO != value))
				{
					this._DATANASCIMENTO = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
