#pragma warning disable 1591

namespace DataAccessLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DBEvsalia")]
	public partial class DataClassesEvsaliaDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		partial void OnCreated();
	
		public DataClassesEvsaliaDataContext() : 
				base(global::DataAccessLayer.Properties.Settings.Default.DBEvsaliaConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesEvsaliaDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesEvsaliaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesEvsaliaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesEvsaliaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
	
		public System.Data.Linq.Table<CONFIGURA> CONFIGURAs
		{
			get
			{
				return this.GetTable<CONFIGURA>();
			}
		}
		
		public System.Data.Linq.Table<PERTENCE> PERTENCEs
		{
			get
			{
				return this.GetTable<PERTENCE>();
			}
		}
		
		public System.Data.Linq.Table<DADOSCLINICA> DADOSCLINICAs
		{
			get
			{
				return this.GetTable<DADOSCLINICA>();
			}
		}
		
		public System.Data.Linq.Table<MEDICOS> MEDICOS
		{
			get
			{
				return this.GetTable<MEDICOS>();
			}
		}
		
		public System.Data.Linq.Table<NORMALREF> NORMALREFs
		{
			get
			{
				return this.GetTable<NORMALREF>();
			}
		}
		
		public System.Data.Linq.Table<PACIENTES> PACIENTES
		{
			get
			{
				return this.GetTable<PACIENTES>();
			}
		}
		
		public System.Data.Linq.Table<EXAMES> EXAMES
		{
			get
			{
				return this.GetTable<EXAMES>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEEXAMEID")]
		public int DELETEEXAMEID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEPACIENTEBYID")]
		public int UPDATEPACIENTEBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATANASCIMENTO", DbType="Date")] System.Nullable<System.DateTime> dATANASCIMENTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPF", DbType="VarChar(11)")] string cPF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUMFICHA", DbType="Int")] System.Nullable<int> nUMFICHA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Decimal(2,0)")] System.Nullable<decimal> iDADE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, nOME, dATANASCIMENTO, cPF, nUMFICHA, iDADE);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEMEDICOALL")]
		public int DELETEMEDICOALL()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEMEDICOBYID")]
		public int DELETEMEDICOBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEPACIENTEALL")]
		public int DELETEPACIENTEALL()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEPACIENTEBYID")]
		public int DELETEPACIENTEBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEPERTENCEALL")]
		public int DELETEPERTENCEALL()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.DELETEPERTENCEBYID")]
		public int DELETEPERTENCEBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDMEDICO", DbType="Int")] System.Nullable<int> iDMEDICO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDEXAME", DbType="Int")] System.Nullable<int> iDEXAME)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDMEDICO, iDPACIENTE, iDEXAME);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERNORMALREF")]
		public int INSERNORMALREF([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Int")] System.Nullable<int> iDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROGRAMA", DbType="VarChar(50)")] string pROGRAMA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ARQUIVO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary aRQUIVO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VARIANCIA", DbType="VarBinary(MAX)")] System.Data.Linq.Binary vARIANCIA)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDADE, pROGRAMA, aRQUIVO, vARIANCIA);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERTDADOSCLINICA")]
		public int INSERTDADOSCLINICA([global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ENDERECO", DbType="VarChar(50)")] string eNDERECO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TELEFONE", DbType="VarChar(50)")] string tELEFONE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CIDADEESTADO", DbType="VarChar(50)")] string cIDADEESTADO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LOGOCLINICA", DbType="VarBinary(MAX)")] System.Data.Linq.Binary lOGOCLINICA)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nOME, eNDERECO, tELEFONE, cIDADEESTADO, lOGOCLINICA);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERTMEDICO")]
		public int INSERTMEDICO([global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CRM", DbType="VarChar(50)")] string cRM)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nOME, cRM);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERTPACIENTE")]
		public int INSERTPACIENTE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATANASCIMENTO", DbType="Date")] System.Nullable<System.DateTime> dATANASCIMENTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPF", DbType="VarChar(11)")] string cPF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUMFICHA", DbType="Int")] System.Nullable<int> nUMFICHA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Decimal(2,0)")] System.Nullable<decimal> iDADE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nOME, dATANASCIMENTO, cPF, nUMFICHA, iDADE);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERTPERTENCE")]
		public int INSERTPERTENCE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDMEDICO", DbType="Int")] System.Nullable<int> iDMEDICO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDEXAME", DbType="Int")] System.Nullable<int> iDEXAME)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDMEDICO, iDPACIENTE, iDEXAME);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEDADOSCLINICA")]
		public int UPDATEDADOSCLINICA([global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ENDERECO", DbType="VarChar(50)")] string eNDERECO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TELEFONE", DbType="VarChar(50)")] string tELEFONE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CIDADEESTADO", DbType="VarChar(50)")] string cIDADEESTADO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LOGOCLINICA", DbType="VarBinary(MAX)")] System.Data.Linq.Binary lOGOCLINICA)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nOME, eNDERECO, tELEFONE, cIDADEESTADO, lOGOCLINICA);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEDIAGNOSTICOOBSBYID")]
		public int UPDATEDIAGNOSTICOOBSBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIAGNOSTICO", DbType="VarBinary(100)")] System.Data.Linq.Binary dIAGNOSTICO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OBSERVACAO", DbType="VarBinary(100)")] System.Data.Linq.Binary oBSERVACAO)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, dIAGNOSTICO, oBSERVACAO);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEIDADE")]
		public ISingleResult<UPDATEIDADEResult> UPDATEIDADE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Decimal(15,2)")] System.Nullable<decimal> iDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATANASC", DbType="DateTime")] System.Nullable<System.DateTime> dATANASC)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDPACIENTE, iDADE, dATANASC);
			return ((ISingleResult<UPDATEIDADEResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEIDADEEXAMEBYIDPACIENTE")]
		public int UPDATEIDADEEXAMEBYIDPACIENTE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Int")] System.Nullable<int> iDADE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDPACIENTE, iDADE);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEMEDICOBYID")]
		public int UPDATEMEDICOBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NOME", DbType="VarChar(50)")] string nOME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CRM", DbType="VarChar(10)")] string cRM)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, nOME, cRM);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATENORMALREF")]
		public int UPDATENORMALREF([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Int")] System.Nullable<int> iDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROGRAMA", DbType="VarChar(50)")] string pROGRAMA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ARQUIVO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary aRQUIVO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VARIANCIA", DbType="VarBinary(MAX)")] System.Data.Linq.Binary vARIANCIA)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDADE, pROGRAMA, aRQUIVO, vARIANCIA);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UPDATEEXAMEBYID")]
		public int UPDATEEXAMEBYID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA", DbType="DateTime")] System.Nullable<System.DateTime> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="HORA", DbType="DateTime")] System.Nullable<System.DateTime> hORA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROGRAMA", DbType="VarChar(20)")] string pROGRAMA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ESTRATEGIA", DbType="VarChar(15)")] string eSTRATEGIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OLHO", DbType="VarChar(20)")] string oLHO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MONITORAMC", DbType="VarChar(20)")] string mONITORAMC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TAMESTIMULO", DbType="VarChar(20)")] string tAMESTIMULO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CORESTIMULO", DbType="VarChar(20)")] string cORESTIMULO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TIPOFIXACAO", DbType="VarChar(20)")] string tIPOFIXACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LIMIARFOVEAL", DbType="VarChar(5)")] string lIMIARFOVEAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACUIDADE", DbType="VarChar(20)")] string aCUIDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXESF", DbType="Float")] System.Nullable<double> rXESF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXCIL", DbType="Float")] System.Nullable<double> rXCIL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXEIXO", DbType="Float")] System.Nullable<double> rXEIXO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIAMPUP", DbType="Float")] System.Nullable<double> dIAMPUP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DURACAO", DbType="DateTime")] System.Nullable<System.DateTime> dURACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PF", DbType="VarChar(15)")] string pF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FN", DbType="VarChar(15)")] string fN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FP", DbType="VarChar(15)")] string fP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TOTALPONTOS", DbType="Int")] System.Nullable<int> tOTALPONTOS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FLUTUACAO", DbType="VarChar(20)")] string fLUTUACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MD", DbType="Float")] System.Nullable<double> mD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PSD", DbType="Float")] System.Nullable<double> pSD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SF", DbType="Float")] System.Nullable<double> sF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPSD", DbType="Float")] System.Nullable<double> cPSD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GHT", DbType="VarChar(40)")] string gHT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FILEXYZ", DbType="VarBinary(MAX)")] System.Data.Linq.Binary fILEXYZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OBSERVACAO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary oBSERVACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIAGNOSTICO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary dIAGNOSTICO)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, iDPACIENTE, dATA, hORA, pROGRAMA, eSTRATEGIA, oLHO, mONITORAMC, tAMESTIMULO, cORESTIMULO, tIPOFIXACAO, lIMIARFOVEAL, aCUIDADE, rXESF, rXCIL, rXEIXO, dIAMPUP, dURACAO, pF, fN, fP, tOTALPONTOS, fLUTUACAO, mD, pSD, sF, cPSD, gHT, fILEXYZ, oBSERVACAO, dIAGNOSTICO);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.INSERTEXAME")]
		public int INSERTEXAME([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDPACIENTE", DbType="Int")] System.Nullable<int> iDPACIENTE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDADE", DbType="Decimal(2,0)")] System.Nullable<decimal> iDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA", DbType="DateTime")] System.Nullable<System.DateTime> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="HORA", DbType="DateTime")] System.Nullable<System.DateTime> hORA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROGRAMA", DbType="VarChar(20)")] string pROGRAMA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ESTRATEGIA", DbType="VarChar(15)")] string eSTRATEGIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OLHO", DbType="VarChar(20)")] string oLHO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MONITORAMC", DbType="VarChar(20)")] string mONITORAMC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TAMESTIMULO", DbType="VarChar(20)")] string tAMESTIMULO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CORESTIMULO", DbType="VarChar(20)")] string cORESTIMULO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TIPOFIXACAO", DbType="VarChar(20)")] string tIPOFIXACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LIMIARFOVEAL", DbType="VarChar(15)")] string lIMIARFOVEAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACUIDADE", DbType="VarChar(20)")] string aCUIDADE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXESF", DbType="Float")] System.Nullable<double> rXESF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXCIL", DbType="Float")] System.Nullable<double> rXCIL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RXEIXO", DbType="Float")] System.Nullable<double> rXEIXO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIAMPUP", DbType="Float")] System.Nullable<double> dIAMPUP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DURACAO", DbType="DateTime")] System.Nullable<System.DateTime> dURACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PF", DbType="VarChar(15)")] string pF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FN", DbType="VarChar(15)")] string fN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FP", DbType="VarChar(15)")] string fP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TOTALPONTOS", DbType="Int")] System.Nullable<int> tOTALPONTOS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FLUTUACAO", DbType="VarChar(20)")] string fLUTUACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MD", DbType="Float")] System.Nullable<double> mD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PSD", DbType="Float")] System.Nullable<double> pSD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SF", DbType="Float")] System.Nullable<double> sF, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPSD", DbType="Float")] System.Nullable<double> cPSD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BACKGROUND", DbType="VarChar(40)")] string bACKGROUND, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GHT", DbType="VarChar(40)")] string gHT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FILEXYZ", DbType="VarBinary(MAX)")] System.Data.Linq.Binary fILEXYZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OBSERVACAO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary oBSERVACAO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIAGNOSTICO", DbType="VarBinary(MAX)")] System.Data.Linq.Binary dIAGNOSTICO)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDPACIENTE, iDADE, dATA, hORA, pROGRAMA, eSTRATEGIA, oLHO, mONITORAMC, tAMESTIMULO, cORESTIMULO, tIPOFIXACAO, lIMIARFOVEAL, aCUIDADE, rXESF, rXCIL, rXEIXO, dIAMPUP, dURACAO, pF, fN, fP, tOTALPONTOS, fLUTUACAO, mD, pSD, sF, cPSD, bACKGROUND, gHT, fILEXYZ, oBSERVACAO, dIAGNOSTICO);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
