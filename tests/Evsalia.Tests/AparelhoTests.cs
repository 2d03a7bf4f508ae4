using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AForge.Video.DirectShow;
using BusinessLogicLayer;
using DataAccessLayer;
using Service_Evsalia;
using Xunit;

namespace Evsalia.Tests
{
    public class AparelhoTests
    {
        private const uint Controlador = 1;
        private readonly EvsaliaDictionary dict = new EvsaliaDictionary("Português");

        public AparelhoTests()
        {
            // Conecta o perímetro simulado uma vez, como fazia a janela principal.
            if (!Fluxo.Conexao)
            {
                Fluxo.ResetarFila();
                Fluxo.DispositivoConectado(Controlador);
                SpinWait.SpinUntil(() => Fluxo.thread == null, 1000);
            }
        }

        // Quadros escritos até a resposta do bip, que vai atrás deles na fila.
        private static async Task<List<string>> Quadros(System.Action comandos)
        {
            SpinWait.SpinUntil(() => Fluxo.listaComandoEnviar.Count == 0, 2000);
            var quadros = new List<string>();
            EventByte guardar = d => quadros.Add(Encoding.ASCII.GetString(d).TrimEnd('\0'));
            Fluxo.Escreveu += guardar;
            comandos();
            await Hardware.Bipar(1);
            Fluxo.Escreveu -= guardar;
            return quadros;
        }

        // H1: conexão, bip, firmware, gravar e ler o número de série
        [Fact]
        public async Task ConectaBipaLeFirmwareEGravaSerie()
        {
            SpinWait.SpinUntil(() => Fluxo.listaComandoEnviar.Count == 0, 2000);
            Fluxo.DispositivoDesconectado(Controlador);
            bool? conexaoNoEvento = null;
            EventNull guardar = () => conexaoNoEvento = Fluxo.Conexao;
            Fluxo.Conectou += guardar;
            Fluxo.DispositivoConectado(Controlador);
            Fluxo.Conectou -= guardar;
            Assert.True(conexaoNoEvento);
            SpinWait.SpinUntil(() => Fluxo.thread == null, 1000);
            await Hardware.Bipar(75);
            Assert.Equal("1.0.2.0", await Hardware.LerFirmware(dict));
            Assert.Equal("1.0.2.0", Hardware.VersaoFirmware);
            Hardware.EscreverSerial("EVS123456");
            Assert.Equal("EVS123456", await Hardware.LerNroSerie(dict));
        }

        // H1, sem aparelho: o texto traduzido de falta de comunicação
        [Fact]
        public async Task SemAparelhoLerNroSerieDevolveSemComunicacao()
        {
            SpinWait.SpinUntil(() => Fluxo.listaComandoEnviar.Count == 0, 2000);
            Fluxo.DispositivoDesconectado(Controlador);
            // Estado de quem ainda não recebeu resposta nenhuma
            typeof(Fluxo).GetField("ultimoComandoRcb", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.Equal("NO COMMUNICATION", await Hardware.LerNroSerie(new EvsaliaDictionary("English")));
        }

        // H2: cor da cúpula, queixeira, fixação central
        [Fact]
        public async Task CupulaQueixeiraEFixacao()
        {
            var quadros = await Quadros(() =>
            {
                Fixacao.ApagarLedsFixacao(dict);
                Cupula.CorAmarela(250);
                Queixeira.Subir();
                Assert.Equal(Queixeira.SUBINDO, Queixeira.Estado);
                Queixeira.Parar();
                Fixacao.FixacaoCentral(dict);
            });
            Assert.Equal(new[] { "\0i+0003", "\0y+0250", "\0Q+0001", "\0Q+0003", "\0i+0001", "\0b0001" }, quadros);
            Assert.Equal("Amarela", Cupula.CorAtual);
            Assert.Equal(Queixeira.PARADA, Queixeira.Estado);
            Assert.Equal("Central", Fixacao.FixacaoAtual);
        }

        // H2: fixação pedida com o aparelho desconectado é enviada depois de reconectar
        [Fact]
        public async Task FixacaoPedidaSemConexaoEnviadaAoReconectar()
        {
            SpinWait.SpinUntil(() => Fluxo.listaComandoEnviar.Count == 0, 2000);
            Fluxo.DispositivoDesconectado(Controlador);
            Fixacao.FixacaoDiamante(dict);
            Fluxo.DispositivoConectado(Controlador);
            SpinWait.SpinUntil(() => Fluxo.thread == null, 1000);
            var quadros = await Quadros(() => Fixacao.FixacaoDiamante(dict));
            Assert.Equal(new[] { "\0i+0002", "\0b0001" }, quadros);
        }

        // H3: cor, tamanho, atenuação do estímulo e PWM lido do arquivo e do aparelho
        [Fact]
        public async Task EstimuloCorTamanhoAtenuacaoEPWM()
        {
            Estimulo.LerEstagiosIni();
            // Sem ninguém ouvindo os eventos de PWM
            Estimulo.LerPWMIniEstimulo();
            Assert.Equal(300, Estimulo.PWMServoEstimuloVerde);
            var quadros = await Quadros(() =>
            {
                Estimulo.CorBranca();
                Estimulo.AlterarTamanho("III");
                Estimulo.AtenuaEstimulo(10);
            });
            Assert.Equal(new[] { "\0C+0001", "\0S+0003", "\0E+0100", "\0b0001" }, quadros);
            Estimulo.PWMServoEstimuloVerde = 333;
            Assert.True(await Estimulo.LerPWMPicEstimulo());
            Assert.Equal(333, Estimulo.PWMServoEstimuloVerde);
            Assert.Equal(100, Estimulo.PWMServoEstimuloBranco);
        }

        // H4: motores para a origem e o centro, estímulo visto com o tempo de resposta
        [Fact]
        public async Task PosicionaEApresentaEstimulo()
        {
            await SistemaProjecao.PosicionaCentro(dict);
            Assert.Equal("(+0300, +0300)", SistemaProjecao.PosicaoAtual.ToString());
            int tempoPressionou = 0;
            EventInt guardar = t => tempoPressionou = t;
            Fluxo.JoystickPress += guardar;
            int resposta = await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(10, -20), 10, dict);
            Fluxo.JoystickPress -= guardar;
            Assert.Equal(2, resposta);
            Assert.Equal(450, tempoPressionou);
            Assert.Equal("(+0310, +0280)", SistemaProjecao.PosicaoAtual.ToString());
            Assert.Equal(450, Estimulo.UltimoTempoRespostaVista);
        }

        // H4: pacote avulso do joystick antes da resposta de um comando assíncrono não conta como ela
        [Fact]
        public async Task PacoteAvulsoDoJoystickNaoAdiantaAsRespostas()
        {
            SpinWait.SpinUntil(() => Fluxo.listaComandoEnviar.Count == 0, 2000);
            var respostas = (Queue<byte[]>)typeof(BelbelixHID).GetField("respostas", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var pacote = new byte[25];
            Encoding.ASCII.GetBytes("\0P+0000+0000+00001").CopyTo(pacote, 0);
            respostas.Enqueue(pacote);
            // As respostas chegam quando o teste as lê, como as notificações do aparelho real
            BelbelixHID.SetReadNotify(Controlador, false);
            var firmware = Hardware.LerFirmware(dict);
            SpinWait.SpinUntil(() => respostas.Count == 2, 1000);
            Fluxo.LerDados(Controlador);
            await Task.Delay(100);
            Fluxo.LerDados(Controlador);
            BelbelixHID.SetReadNotify(Controlador, true);
            string versao = await firmware;
            // Uma contagem adiantada não passa aos outros casos
            Fluxo.ResetarFila();
            Assert.Equal("1.0.2.0", versao);
        }

        // H5: leitura dos sensores e procura do sensor esquerdo a partir das posições do arquivo
        [Fact]
        public async Task LeSensoresEProcuraSensor()
        {
            var lidos = new List<bool>();
            EventBool guardar = s => lidos.Add(s);
            Sensor.OnLeuRight += guardar; Sensor.OnLeuLeft += guardar; Sensor.OnLeuDown += guardar; Sensor.OnLeuUp += guardar; Sensor.OnLeuCenter += guardar;
            await SistemaProjecao.PosicionaCentro(dict);
            await Sensor.LerSensores();
            Sensor.OnLeuRight -= guardar; Sensor.OnLeuLeft -= guardar; Sensor.OnLeuDown -= guardar; Sensor.OnLeuUp -= guardar; Sensor.OnLeuCenter -= guardar;
            Assert.Equal(new[] { false, false, false, false, true }, lidos);
            Sensor.CarregaSensorIni('f');
            Assert.Equal("(-0397, +0113)", (await Sensor.ProcurarSensorLeft(dict)).ToString());
        }

        // H5: o aparelho não encontra o sensor de cima (longe demais da posição pedida)
        [Fact]
        public async Task ProcurarSensorUpNaoEncontradoLancaErro()
        {
            Sensor.Up = new EstSensor(7, 360, false);
            await Assert.ThrowsAsync<System.NullReferenceException>(() => Sensor.ProcurarSensorUp());
            Assert.Equal("(+0000, +0000)", Sensor.Up.Coordenada.ToString());
        }

        // H6: câmera encontrada, ligada, desligada e recorte da imagem
        [Fact]
        public void CameraLigaDesligaERecorta()
        {
            Assert.True(new CameraClass().conectCamera());
            var camera = new Camera(new Camera(dict).VideoDevices.Cast<FilterInfo>().First().MonikerString);
            camera.StartCamera();
            Assert.True(camera.VideoDevice.IsRunning);
            camera.StopCamera();
            Assert.False(camera.VideoDevice.IsRunning);
            var imagem = new Bitmap(640, 480);
            imagem.SetPixel(320, 240, Color.Red);
            var recorte = camera.CutArea(200, 100, ref imagem);
            Assert.Equal(new Size(200, 100), recorte.Size);
            Assert.Equal(new Size(200, 100), imagem.Size);
            Assert.Equal(Color.Red.ToArgb(), recorte.GetPixel(100, 50).ToArgb());
        }
    }
}
