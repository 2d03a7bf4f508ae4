/*
 * Drives one HID device through static state shared by every caller: a send queue, a worker thread
 * and flags set by the read path. EnviarComando and EnviarAsync append commands to
 * listaComandoEnviar and start the Enviar worker if none runs. The worker writes the head command,
 * waits until LerDados reports a packet or 60 s pass, and then removes it. EnviarAsync also
 * records its command in listaComandosEnviarAsync and polls until FiltrarResposta advances
 * indiceRecebido to that command's position, then returns the last packet read.
 * DispositivoConectado and DispositivoDesconectado switch the connection flag that gates queuing,
 * writing and waiting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO.MemoryMappedFiles;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Service_Evsalia
{
    public class Fluxo
    {
        #region Atributos

        /// <summary>
        /// Handle of the matched device, stored on connection and used for every write.
        /// </summary>
        private static uint controlador;
        /// <summary>
        /// Gates queuing in EnviarComando, writing in EscreverDados and both waiting loops; cleared
        /// on disconnect.
        /// </summary>
        private static bool conectado = false;
        /// <summary>
        /// Set by the read path when a packet arrives; Enviar clears it before each write and waits
        /// for it to turn true.
        /// </summary>
        private static bool haDados = false;
        private static List<string> logFluxo = new List<string>();
        private static bool modoOffline = false;
        private static int statusJoystick;
        private static bool pause = false;

        /// <summary>
        /// Send queue, consumed head-first by Enviar; entries are the callers' own arrays, so
        /// FiltrarResposta can find an async command in it by reference.
        /// </summary>
        public static List<byte[]> listaComandoEnviar = new List<byte[]>();
        /// <summary>
        /// Every command sent by EnviarAsync since the last ResetarFila, in order; a command's
        /// position here is the value indiceRecebido must reach.
        /// </summary>
        public static List<byte[]> listaComandosEnviarAsync = new List<byte[]>();

        /// <summary>
        /// Counts replies to async commands, starting at -1. The first such reply makes it 0, which
        /// matches the first async command's index.
        /// </summary>
        private static int indiceRecebido = -1;
        /// <summary>
        /// Last packet read, whatever its type; EnviarAsync returns this shared array as its reply.
        /// </summary>
        private static byte[] ultimoComandoRcb;

        private static bool respostaJoystick;
        /// <summary>
        /// Worker running Enviar, or null when none; the send methods start a new one only when
        /// this is null.
        /// </summary>
        public static Thread thread;
        #endregion

        #region Propriedades

        public static uint Controlador
        {
            get { return controlador; }
        }
        public static bool HaDados
        {
            get { return haDados; }
            set { haDados = value; }
        }
        public static bool Conexao
        {
            get { return conectado; }
            set { conectado = value; }
        }
        public static byte[] UltimoComandoRcb
        {
            get { return ultimoComandoRcb; }
        }
        public static bool ModoOffline
        {
            get { return modoOffline; }
            set { modoOffline = value; }
        }
        public static bool RespostaJoystick
        {
            get { return respostaJoystick; }
        }
        public static int StatusJoystick
        {
            get { return statusJoystick; }
            set { statusJoystick = value; }
        }
        public static bool Pause
        {
            get { return pause; }
            set 
            { 
                // Only clearing the pause raises PauseJoystick; setting it true stays silent here,
                // while a trigger packet sets the field and raises the event itself.
                pause = value;
                if(!value)
                    OnPause();
            }
        }
        #endregion

        #region Método Envio

        /// <summary>
        /// Fire-and-forget: while disconnected the command is dropped, yet a worker is still
        /// started if none exists.
        /// </summary>
        public static void EnviarComando(byte[] comando)
        {
            if(conectado)
                listaComandoEnviar.Add(comando);
            if (thread == null)
            {
                thread = new Thread(Enviar);
                thread.Start();
            }
        }

        public static async Task<byte[]> EnviarAsync(byte[] comando)
        {
            //grava o envio na pilha
            try
            {
                float contador = 0;
                listaComandoEnviar.Add(comando);
                listaComandosEnviarAsync.Add(comando);
                // Index of this command among async commands; e.g. with two already sent since the
                // last reset it is 2, reached after the third counted reply.
                int indice = listaComandosEnviarAsync.Count - 1;

                // Polls every 10 ms, so the limit is about 4 s, or about 100 s for an 'f' (0x66)
                // command; Task.Delay can wait longer than asked, which stretches both.
                int limite;
                if (comando[1] == 0x66)
                {
                    limite = 10000;
                }
                else
                {
                    limite = 400;
                }
                if (thread == null)
                {
                    thread = new Thread(Enviar);
                    thread.Start();
                }

                // Ends when the reply is counted, the link drops, or the limit is reached; on a
                // drop the last packet read is returned as is, which is null before any read.
                while (indice != indiceRecebido && conectado && contador < limite)
                {
                    await Task.Delay(10);
                    contador++;
                }

                // On timeout the worker is aborted and both queues and indiceRecebido are reset,
                // so later async indices start at 0 again; the caller gets a fixed four-byte reply
                // instead of device data.
                if (contador >= limite)
                {
                    byte[] resp = { 0x45, 0x52, 0x52, 0x4F };

                    if (thread != null)
                    {
                        thread.Abort();
                        thread = null;
                    }
                    ResetarFila();
                    MessageBox.Show("Erro de indice");

                    return resp;
                }
                // Read only after the index matched; a packet read in the meantime can replace it.
                return ultimoComandoRcb;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Erro dentro de EnviarAsync" + exc.ToString());
                return ultimoComandoRcb;
            }
        }

        /// <summary>
        /// Runs on its own thread and sends one command at a time; a command leaves the queue only
        /// after a packet arrives or the timeout passes, and a dropped link clears the whole queue.
        /// </summary>
        private static void Enviar()
        {
            try
            {
                while (listaComandoEnviar.Count > 0)
                {
                    int timeout = 60000;// valor em milisegundos de timeout
                    Stopwatch cronometro = new Stopwatch();
                    cronometro.Start();
                    haDados = false;
                    if (listaComandoEnviar[0] != null)
                    {
                        EscreverDados(listaComandoEnviar[0]);
                    }
                    else
                    {
                        continue;
                    }
                    // Any packet read sets haDados, not only the reply to this command.
                    while (!haDados && !(cronometro.ElapsedMilliseconds > timeout))
                    {
                        if (!conectado)
                        {
                            listaComandoEnviar.Clear();
                            return;
                        }
                        Thread.Sleep(25);
                    }
                    cronometro.Stop();
                    // A timeout drops the command and stops the worker unless offline or paused;
                    // the next command starts a new one. In those modes the next one is sent at
                    // once.
                    if (cronometro.ElapsedMilliseconds >= timeout && !modoOffline && !pause)
                    {
                        listaComandoEnviar.RemoveAt(0);
                        thread = null;
                        throw new TimeoutException("Runtime PIC.");
                    }
                    listaComandoEnviar.RemoveAt(0);
                }
                // An emptied queue ends the worker; the next send starts a new one.
                thread = null;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Erro dentro de Enviar" + exc.ToString());
            }
        }

        /// <summary>
        /// Both queues and the index are reset together, because indiceRecebido counts positions in
        /// listaComandosEnviarAsync.
        /// </summary>
        public static void ResetarFila()
        {
            indiceRecebido = -1;
            listaComandoEnviar.Clear();
            listaComandosEnviarAsync.Clear();
        }

        #endregion

        #region Método Comunicação
        /// <summary>
        /// Ignores handles whose vendor and product IDs differ from the expected pair; starts a
        /// fresh worker and enables read notification before marking the link connected and raising
        /// Conectou.
        /// </summary>
        public static void DispositivoConectado(uint handle)
        {            
            if (BelbelixHID.GetVendorID(handle) == 0x1781 && BelbelixHID.GetProductID(handle) == 0x7D0)
            {
                controlador = handle;
                thread = new Thread(Enviar);
                thread.Start();
                BelbelixHID.SetReadNotify(controlador, true);
                conectado = true;
                modoOffline = false;
                OnConectou();
            }
        }

        public static void DispositivoDesconectado(uint handle)
        {
            if (BelbelixHID.GetVendorID(handle) == 0x1781 && BelbelixHID.GetProductID(handle) == 0x7D0)
            {
                // Desconectou is raised while the state still reads connected; a worker waiting
                // for a reply then sees conectado false, clears the queue and returns, while
                // listaComandosEnviarAsync and indiceRecebido are kept.
                OnDesconectou();
                conectado = false;
                haDados = false;
                listaComandoEnviar.Clear();
            }
        }
        /// <summary>
        /// Stores the packet before FiltrarResposta can advance indiceRecebido, so an EnviarAsync
        /// that sees its index matched already finds its reply in UltimoComandoRcb; haDados is set
        /// for every packet read.
        /// </summary>
        public static void LerDados(uint In_handle)
        {
            byte[] dados;
            if (BelbelixHID.Read(In_handle, out dados))
            {
                OnLido(dados);
                ultimoComandoRcb = dados;
                FiltrarResposta(dados);
                haDados = true;
            }
        }
        /// <summary>
        /// Writes only while connected, raising Escreveu before the HID write.
        /// </summary>
        public static void EscreverDados(byte[] dado)
        {
            if (conectado)
            {
                OnEscrita(dado);
                BelbelixHID.Write(controlador, dado);
            }          
        }
        private static void FiltrarResposta(byte[] resposta)
        {
            // Byte 1 holds the reply type. Only the listed types (P, p, H, N, V, f, b, ?) count as
            // answers to an async command, and only when the next awaited async command has that
            // type and has been sent (it no longer waits behind another command), so replies to
            // fire-and-forget commands and unsolicited joystick packets do not advance
            // indiceRecebido.
            byte[] aguardado = indiceRecebido + 1 < listaComandosEnviarAsync.Count ? listaComandosEnviarAsync[indiceRecebido + 1] : null;
            // IndexOf compares array references: -1 means the awaited command has left the send
            // queue, 0 that it is the one in flight. E.g. with async list [A, B] and
            // indiceRecebido 0, B is awaited; while B sits at position 2, a reply of B's type is
            // not counted.
            bool respostaAsync = aguardado != null && aguardado[1] == resposta[1] && listaComandoEnviar.IndexOf(aguardado) <= 0;
            switch (resposta[1])
            {
                case 0x50://'P':
                    // Reads the character 8 from the end as the joystick state digit, e.g. '3'
                    // gives 3; the string index matches the byte index only while every byte
                    // decodes as one character.
                    statusJoystick = Convert.ToInt16(Encoding.UTF8.GetString(resposta)[resposta.Length - 8]) - '0';
                    switch (statusJoystick)
                    {
                        case 3://gatilho pressionado
                            // Sets the field directly, bypassing the setter, and raises
                            // PauseJoystick itself.
                            pause = true;
                            OnPause();
                            break;
                        case 2://recebeu sinal de via rcb
                            // Byte 0 is overwritten in the same array stored as UltimoComandoRcb,
                            // before the packet is decoded.
                            resposta[0] = (byte)'0';
                            string[] resp = Encoding.UTF8.GetString(resposta).Split('T');
                            // Takes four characters starting two past the first 'T', e.g. text
                            // "xx0123" after it gives 123; a packet too short for this throws out
                            // of LerDados.
                            int tempoResposta = Convert.ToInt16(resp[1].Substring(2, 4));
                            Estimulo.UltimoTempoRespostaVista = tempoResposta;
                            Estimulo.CalcularTempoEspera();
                            OnPressionou(tempoResposta);
                            break;
                    }
                    // Stays true once set; nothing here clears it.
                    respostaJoystick = true;
                    haDados = true;
                    if (respostaAsync) indiceRecebido++;
                    break;
                case 0x70://'p':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;
                case 0x48://'H':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;

                case 0x4E://'N':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;

                case 0x56://'V':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;

                case 0x66://'f':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;

                case 0x62://'b':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;

                case 0x3F://'?':
                    if (respostaAsync) indiceRecebido++;
                    haDados = true;
                    break;
            }
        }

        #region Eventos
        /// <summary>
        /// Raised synchronously on the thread that writes or reads, so slow handlers hold up the
        /// worker or the read path.
        /// </summary>
        public static event EventByte Escreveu;
        public static event EventByte Leu;
        public static event EventNull Conectou;
        public static event EventNull Desconectou;
        public static event EventInt JoystickPress;
        public static event EventNull PauseJoystick;

        private static void OnEscrita(byte[] comando)
        {
            if (Escreveu != null)
                Escreveu(comando);
        }

        private static void OnLido(byte[] comando)
        {
            if (Leu != null)
                Leu(comando);
        }

        private static void OnConectou()
        {
            if (Conectou != null)
                Conectou();
        }

        private static void OnDesconectou()
        {
            if (Desconectou != null)
                Desconectou();
        }

        private static void OnPressionou(int tempo)
        {
            if (JoystickPress != null)
                JoystickPress(tempo);
        }

        private static void OnPause()
        {
            if(PauseJoystick != null)
                PauseJoystick();
        }
        #endregion
        #endregion

    }
}
