using DataAccessLayer;
using System;
using System.IO;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Método D_construtor que respresenta as configurações para executar o equipamento de UB-Perimeter
    /// </summary>
    public class UBIniSettings
    {
        /// <summary>
        /// Resolved from the current directory when the class is first used, not from the
        /// executable's folder.
        /// </summary>
        public static string path = Path.Combine(Directory.GetCurrentDirectory(), "Evsalia.ini");

        /// <summary>
        /// Método que retorna o olho configurado no lnicializar
        /// </summary>
        public char IGetEye()
        {
            // Convert.ToChar on a string needs exactly one character, otherwise it throws.
            return Convert.ToChar(Parametros.SearchValue("Eye"));
        }
        /// <summary>
        /// Método que retorna o Program configurado no lnicializar
        /// </summary>
        public Int32 IGetProgram()
        {
            // Values are parsed as Int16, so an INI value outside -32768..32767 or non-numeric
            // throws even though the method returns Int32.
            return Convert.ToInt16(Parametros.SearchValue("Program"));
        }                                  
        /// <summary>
        /// Método que retorna o FixationTarget configurado no lnicializar
        /// </summary>
        public Int32 IGetFixationTarget()
        {
            return Convert.ToInt16(Parametros.SearchValue("FixationTarget"));
        }
        /// <summary>
        /// Método que retorna se as piscadas serão monitoradas
        /// Valores possíveis:<br/>
        /// Monitoring:<br/>
        /// <c>MD_MONITORING_NONE</c><br/>
        /// <c>MD_MONITORING_MECHANICAL_BLIND</c>
        /// </summary>        
        public Int32 IGetMonitoring()
        {
            return Convert.ToInt16(Parametros.SearchValue("Monitoring"));
        }
        /// <summary>
        /// Método que retorna se foi utilizada a técnica RK para controlar flutuação falso-positiva. 
        /// Valores possíveis:<br/>
        /// Fluctuation:<br/>
        /// <c>MD_FLUCTUATION_NONE</c><br/>
        /// <c>MD_FLUCTUATION_RK</c>
        /// </summary>
        public Int32 IGetFluctuation()
        {
            return Convert.ToInt16(Parametros.SearchValue("Fluctuation"));
        }        
        /// <summary>
        /// Método que retorna se a se uma facilitação foveal foi realizada
        /// </summary>
        public Int32 IGetFovealThreshold()
        {
            return Convert.ToInt16(Parametros.SearchValue("FovealThreshold"));
        }               
        /// <summary>
        /// Método que retorna a iluminação em cd/m² aplicada ao longo do exame
        /// </summary>
        public string IGetDomeIlumination()
        {
            return Parametros.SearchValue("DomeIlumination");
        }
        /// <summary>
        /// Método que retorna o Limiar inicial utilizado no exame
        /// </summary>
        public Int32 IGetInitialThreshold()
        {
            return Convert.ToInt16(Parametros.SearchValue("InitialThreshold"));
        }
        /// <summary>
        /// Método que retorna a Intensidade em caso de Backgrouds Slope
        /// </summary>
        public Int32 IGetIntensityBS()
        {
            return Convert.ToInt16(Parametros.SearchValue("IntensityBS"));
        }
        /// <summary>
        /// Método que retorna a espessura de linha configurada
        /// </summary>
        public Int32 IGetLineThickness()
        {
            return Convert.ToInt16(Parametros.SearchValue("LineThickness"));
        }                                 
        
        /// <summary>
        /// Método que retorna a Cor do estímulo utilizado no exame 
        /// </summary>
        public Int32 IGetStimulusColor()
        {
            return Convert.ToInt16(Parametros.SearchValue("StimulusColor"));
        }
        /// <summary>
        /// Método que retorna o tamanho do ESTIMULUS_xxxxx
        /// </summary>
        public Int32 IGetStimulusSize()
        {
            return Convert.ToInt16(Parametros.SearchValue("StimulusSize"));
        }
        /// <summary>
        /// Método que retorna a estratégia utilizada na inicialização do exame. <br/>
        /// Valores possíveis:<br/>
        /// <c>SST = 0</c><br/>
        /// <c>SITA_FAST = 1</c><br/>
        /// <c>SITA_INTERMIDIATE = 2</c><br/>
        /// <c>SITA_SLOW = 3</c>
        /// </summary>
        public Int32 IGetStrategy()
        {
            return Convert.ToInt16(Parametros.SearchValue("Strategy"));
        }
        /// <summary>
        /// Método que retorna a Data do último acesso ao UB-Perimeter
        /// </summary>
        public DateTime IGetLastAcess()
        {
            // Parsed with the current culture's date format.
            return Convert.ToDateTime(Parametros.SearchValue("LastAcess"));
        }
        /// <summary>
        /// Método que retorna a Iluminação do BowlIntensity
        /// </summary>
        public Int32 IGetBowlIntensity()
        {
            return Convert.ToInt16(Parametros.SearchValue("BowlIntensity"));
        }
        /// <summary>
        /// Método que retorna o Delta número que multiplica o desvio padrao para encontrar a probabilidade
        /// </summary>
        public Double IGetDelta()
        {
            // Parsed with the current culture, so the decimal separator must match the machine's
            // locale.
            return Convert.ToDouble(Parametros.SearchValue("Delta"));
        }
        /// <summary>
        /// Método que retorna a velocidade do motor de rotação da roda de filtro
        /// </summary>
        public Int32 IGetEngineSpeed()
        {
            return Convert.ToInt16(Parametros.SearchValue("EngineSpeed"));
        }
        /// <summary>
        /// Método que retorna o Fator usado para calcular o threshold protencial
        /// </summary>
        public Double IGetFactor()
        {
            return Convert.ToDouble(Parametros.SearchValue("Factor"));
        }
        /// <summary>
        /// Método que retorna um valor entre 0 ms e 100 ms para atrasar o inicio do tempo FirstStage (Intersticial)
        /// </summary>
        public Int32 IGetFirstStage()
        {
            return Convert.ToInt16(Parametros.SearchValue("FirstStage"));
        }
        /// <summary>
        /// Método que retorna a quantidade de passos que a roda de filtro deve se mover para atingir a posição de referência (Vertical)
        /// </summary>
        public Int32 IGetOffsetF()
        {
            return Convert.ToInt16(Parametros.SearchValue("OffsetF"));
        }
        /// <summary>
        /// Método que retorna o offset utilizado para posicionar a mancha cega na sua posição horizontal timmer
        /// </summary>
        public Int32 IGetOffsetX()
        {
            return Convert.ToInt16(Parametros.SearchValue("OffsetX"));
        }
        /// <summary>
        /// Método que retorna o offset utilizado para posicionar a mancha cega na sua posição vertical
        /// </summary>
        public Int32 IGetOffsetY()
        {
            return Convert.ToInt16(Parametros.SearchValue("OffsetY"));
        }
        /// <summary>
        /// Método que retorna um valor entre 0 ms e 100 ms para atrasar o inicio do tempo SecondStage (Intersticial)
        /// </summary>
        public Int32 IGetSecondStage()
        {
            return Convert.ToInt16(Parametros.SearchValue("SecondStage"));
        }
        /// <summary>
        /// Método que retorna o Tempo em ms que o estimulo será apresentado
        /// </summary>
        public Int32 IGetStimulusTime()
        {
            return Convert.ToInt16(Parametros.SearchValue("StimulusTime"));
        }
        /// <summary>
        /// Método que retorna a posição horizontal aproximada da mancha cega
        /// </summary>
        public Int32 IGetX0H()
        {
            return Convert.ToInt16(Parametros.SearchValue("X0H"));
        }
        /// <summary>
        /// Método que retorna a posição vertical aproximada da mancha cega
        /// </summary>
        public Int32 IGetY0H()
        {
            return Convert.ToInt16(Parametros.SearchValue("Y0H"));
        }
        /// <summary>
        /// Método que retorna o Z0 da mancha cega
        /// </summary>
        public Int32 IGetZ0()
        {
            return Convert.ToInt16(Parametros.SearchValue("Z0"));
        }
        /// <summary>
        /// Método que retorna o valor do coeficiente angular padrão usado para compensar o desalinhamento inical da queixeira. 
        /// A equação da reta é dada por: Y=AX+B, calculada na controladora quando da configuração de focalizacao (focus_configuration)
        /// </summary>
        public Double IGetAngularCoef()
        {
            // Reads the same "AngularCoef" key as IGetFocusAngularCoef.
            return Convert.ToDouble(Parametros.SearchValue("AngularCoef"));
        }
        /// <summary>
        /// Método que retorna o valor dos coeficients da reta de focalização definido pelo INTERCEPT e SLOPE da equação step linear: y=mx+b onde
        /// FocusEqNumber   = número de equaçãos de focalizacao utilizadas, o instrumento utiliza valores padrão para verificar qual deve
        /// ser utilizado com base com base no ângulo onde mais pontos de referência de focalização concentrem-se
        /// </summary>
        public Double IGetFocusEqNumber()
        {
            return Convert.ToDouble(Parametros.SearchValue("FocusEqNumber"));
        }
        /// <summary>
        /// Método que retorna o valor de foco para o eixo Z que foi configurado na inicialização do equipamento
        /// </summary>
        public Double IGetFocus()
        {
            return Convert.ToDouble(Parametros.SearchValue("Focus"));
        }
        /// <summary>
        /// Método que retorna o Offset no eixo linear (b) da equação de focalização
        /// </summary>
        public Double IGetFocusLinearCoef()
        {
            // Reads the same "LinearCoef" key as IGetLinearCoef.
            return Convert.ToDouble(Parametros.SearchValue("LinearCoef"));
        }
        /// <summary>
        /// Método que retorna o Ângulo do eixo linear (m) da equação de focalização
        /// </summary>
        public Double IGetFocusAngularCoef()
        {
            return Convert.ToDouble(Parametros.SearchValue("AngularCoef"));
        }
        /// <summary>
        /// Método que retorna o Offset no eixo linear (b) da equação do step angular
        /// </summary>
        public Double IGetLinearCoef()
        {
            return Convert.ToDouble(Parametros.SearchValue("LinearCoef"));
        }
        /// <summary>
        /// Método que retorna o banco de dados configurado
        /// </summary>
        public string IGetDatabase()
        {
            return Parametros.SearchValue("Database");
        }
    } 
}
