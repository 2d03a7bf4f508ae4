/*
 * Keeps five static sensor records and talks to the projection device through Fluxo to read their
 * on/off state and to locate each sensor by moving the motors. A read sends the two-byte query in
 * comandoLer, takes the reply from Fluxo.UltimoComandoRcb, stores each flag in the matching Status
 * and raises the matching OnLeu event. A search homes the motors, sends an 'f' command whose
 * target is CentroFix plus the sensor's X/Y, adds the correction returned by the device to the
 * sensor's Coordenada, and homes again. CarregaSensorIni fills the Coordenada values from
 * Parametros at start-up and falls back to built-in defaults when a stored pair is 0,0.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Service_Evsalia
{
    /// <summary>
    /// Classe responsavel por ler e fijar a posição dos sensores para que o sistema projetor possa calibrar
    /// a posição de movimento dos motores
    /// </summary>
    public class Sensor
    {
        //Instancia dos sensores de frente, traz, esquerda, direita e centro
        private static EstSensor sensorLeft = new EstSensor(-300, 115, false);
        /// <summary>
        /// Initial records for the five sensors; CarregaSensorIni later assigns each record's
        /// Coordenada from the stored parameters or from its own defaults, which are not the same
        /// numbers in every case.
        /// </summary>
        private static EstSensor sensorRight = new EstSensor(450, 115, false);
        private static EstSensor sensorDown = new EstSensor(0, -305, false);
        private static EstSensor sensorUP = new EstSensor(7, 360, false);
        private static EstSensor sensorCenter = new EstSensor(0, 15, false);
        /// <summary>
        /// Query command: a 0x00 lead byte followed by 'p'. LerSensores accepts a reply only if it
        /// carries the same 'p' in position 1.
        /// </summary>
        private static byte[] comandoLer = { 0x00, (byte)'p' };
        /// <summary>
        /// The setters replace a whole record. The read and search methods always work on the
        /// current static field, so a record assigned here is the one they update.
        /// </summary>
        public static EstSensor Left { get { return sensorLeft; } set { sensorLeft = value; } }
        public static EstSensor Right { get { return sensorRight; } set { sensorRight = value; } }
        public static EstSensor Up { get { return sensorUP; } set { sensorUP = value; } }
        public static EstSensor Down { get { return sensorDown; } set { sensorDown = value; } }
        public static EstSensor Center { get { return sensorCenter; } set { sensorCenter = value; } }

        /// <summary>
        /// Each event carries the latest state of one sensor: true when the reply flag was '1', and
        /// false for any other flag or when a read fails.
        /// </summary>
        public static event EventBool OnLeuLeft;
        public static event EventBool OnLeuRight;
        public static event EventBool OnLeuUp;
        public static event EventBool OnLeuDown;
        public static event EventBool OnLeuCenter;
        /// <summary>
        /// Faz a leitura dos sensores
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensores()
        {
            // Any exception is caught and turned into false for all five events. This includes a
            // null reply or an index error on a reply shorter than seven bytes. In that case the
            // Status fields keep their previous values.
            try
            {
                byte[] recebido = await EnviaComandoLer();
                // If byte 1 is not 'p', the reply is ignored: no Status changes and no event
                // fires.
                if (recebido[1] == 'p')
                {
                    // The reply holds the flags for right, left, down, up and center at bytes 2 to
                    // 6. For example, the reply 0x00 'p' '1' '0' '0' '0' '1' sets Right and Center
                    // true and the other three false.
                    if (recebido[2] == '1') { sensorRight.Status = true; LeuRight(true); }
                    else { sensorRight.Status = false; LeuRight(false); }

                    if (recebido[3] == '1') { sensorLeft.Status = true; LeuLeft(true); }
                    else { sensorLeft.Status = false; LeuLeft(false); }

                    if (recebido[4] == '1') { sensorDown.Status = true; LeuDown(true); }
                    else { sensorDown.Status = false; LeuDown(false); }

                    if (recebido[5] == '1') { sensorUP.Status = true; LeuUp(true); }
                    else { sensorUP.Status = false; LeuUp(false); }

                    if (recebido[6] == '1') { sensorCenter.Status = true; LeuCenter(true); }
                    else { sensorCenter.Status = false; LeuCenter(false); }

                    
                }
            }
            catch
            {
                LeuCenter(false);
                LeuDown(false);
                LeuLeft(false);
                LeuRight(false);
                LeuUp(false);
            }
        }
        /// <summary>
        /// Waits 100 ms before sending. It then returns the array Fluxo keeps in UltimoComandoRcb,
        /// not the value EnviarAsync gives back, so the caller sees whatever Fluxo last stored
        /// there.
        /// </summary>
        private static async System.Threading.Tasks.Task<byte[]> EnviaComandoLer()
        {
            await System.Threading.Tasks.Task.Delay(100);
            await Fluxo.EnviarAsync(comandoLer);
            return Fluxo.UltimoComandoRcb;       
        }
        /// <summary>
        /// Lê apenas o sensor left
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensorLeft()
        {
            // Sends the query once and discards that answer. LerSensores then sends it again and
            // raises all five events, not just Left. Only a TimeoutException from the first send
            // reaches this catch, because LerSensores handles its own failures. Here only
            // OnLeuLeft gets false, and Left's Status is not touched.
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                LeuLeft(false);
            }
        }
        /// <summary>
        /// Lê apenas o sensor right
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensorRight()
        {
            // Same sequence as LerSensorLeft. If the first send times out, only OnLeuRight gets
            // false, and Right's Status is not touched.
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                LeuRight(false);
            }
        }
        /// <summary>
        /// Lê apenas o sensor down
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensorDown()
        {
            // Unlike the Left and Right readers, a timeout here also sets Down's Status to false
            // before raising the event.
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                sensorDown.Status = false;
                LeuDown(false);
            }
        }
        /// <summary>
        /// Lê apenas o sensor Up
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensorUp()
        {
            // Same sequence and timeout handling as LerSensorDown, applied to the Up record.
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                sensorUP.Status = false;
                LeuUp(false);
            }
        }
        /// <summary>
        /// Lê apenas o sensor Center
        /// </summary>
        public static async System.Threading.Tasks.Task LerSensorCenter()
        {
            // Same sequence and timeout handling as LerSensorDown, applied to the Center record.
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                sensorCenter.Status = false;
                LeuCenter(false);
            }
        }
        /// <summary>
        /// Procura o sensor esquerdo dependo da posição do motor e retorna a posição 
        /// encontrada mais próxima do sensor
        /// </summary>
        public static async System.Threading.Tasks.Task<Coordenada> ProcurarSensorLeft(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            // Homing first makes the target below an absolute step position, because
            // ResetarMotores sets the tracked position to 0,0 and sends the home command twice.
            await SistemaProjecao.ResetarMotores();
            // The target is CentroFix plus the sensor's X/Y offset. With the default centre
            // 300,300 and an offset of -300,115, this gives 0,415, which Coordenada encodes as
            // "+0000" and "+0415".
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorLeft.X, SistemaProjecao.CentroFix.Y + sensorLeft.Y);
            // Command layout, 13 bytes: 0x00, 'f', the sensor letter, then the five-byte signed X
            // at bytes 3-7 and the five-byte signed Y at bytes 8-12.
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0x00, (byte)'f', (byte)'L' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 3 + passos.BX.Length, passos.BY.Length);

            // The value returned by EnviarAsync is taken as the reply. The loop after it polls
            // every 10 ms until the last frame Fluxo stored has 'f' at position 1.
            byte[] retorno = await Fluxo.EnviarAsync(testar);
            while (!(Fluxo.UltimoComandoRcb[1] == (byte)'f')) await System.Threading.Tasks.Task.Delay(10);

            byte[] passosRx = new byte[5];
            byte[] passosRy = new byte[5];
            int passosX = 0;
            int passosY = 0;

            // Reply byte 13 holds the result. 'S' means the sensor was found, with the correction
            // at bytes 14-18 for X and 19-23 for Y as signed five-character text; for example,
            // "+0012" and "-0003" add 12 and -3 to the stored Coordenada. Any byte other than 'S'
            // or 'N' leaves the Coordenada unchanged and the method still homes and returns it.
            if (retorno[13] == (byte)'S') //Deu certo
            {
                Array.Copy(retorno, 14, passosRx, 0, 5);
                Array.Copy(retorno, 19, passosRy, 0, 5);
                // Convert.ToInt32 accepts the leading sign, so "+0012" parses to 12. Reply bytes
                // that are not digits with an optional sign raise FormatException out of this
                // method.
                passosX = Convert.ToInt32(Encoding.UTF8.GetString(passosRx));
                passosY = Convert.ToInt32(Encoding.UTF8.GetString(passosRy));
                sensorLeft.Coordenada = new Coordenada(sensorLeft.Coordenada.X + passosX, sensorLeft.Coordenada.Y + passosY);
            }
            else if (retorno[13] == (byte)'N') //Deu erro
            {
                // A failed search sets the Coordenada to 0,0, the same pair VerificaCoordSensor
                // treats as missing. It then throws before the second homing, so ResetarMotores is
                // not called on this path.
                sensorLeft.Coordenada = new Coordenada(0, 0);
                throw new NullReferenceException(dictionary.getTranslation("Não foi possível localizar o sensor LEFT"));
            }
            // The search moves the motors without updating the position SistemaProjecao tracks, so
            // homing again brings both back to 0,0 before the Coordenada is returned.
            await SistemaProjecao.ResetarMotores();
            return sensorLeft.Coordenada;
        }
        /// <summary>
        /// Procura o sensor right dependo da posição do motor e retorna a posição 
        /// encontrada mais próxima do sensor
        /// </summary>
        public static async System.Threading.Tasks.Task<Coordenada> ProcurarSensorRight(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorRight.X, SistemaProjecao.CentroFix.Y + sensorRight.Y);
            byte[] testar = new byte[13];
            // Same sequence as ProcurarSensorLeft with the letter 'R'. With centre 300,300 and an
            // offset of 450,115, the target is 750,415, sent as "+0750" and "+0415".
            Array.Copy(new byte[] { 0x00, (byte)'f', (byte)'R' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 3 + passos.BX.Length, passos.BY.Length);

            byte[] retorno = await Fluxo.EnviarAsync(testar);
            while (!(Fluxo.UltimoComandoRcb[1] == (byte)'f')) await System.Threading.Tasks.Task.Delay(10);

            byte[] passosRx = new byte[5];
            byte[] passosRy = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == (byte)'S') //Deu certo
            {
                Array.Copy(retorno, 14, passosRx, 0, 5);
                Array.Copy(retorno, 19, passosRy, 0, 5);
                passosX = Convert.ToInt32(Encoding.UTF8.GetString(passosRx));
                passosY = Convert.ToInt32(Encoding.UTF8.GetString(passosRy));
                sensorRight.Coordenada = new Coordenada(sensorRight.Coordenada.X + passosX, sensorRight.Coordenada.Y + passosY);
            }
            else if (retorno[13] == (byte)'N') //Deu erro
            {
                sensorRight.Coordenada = new Coordenada(0, 0);
                throw new NullReferenceException(dictionary.getTranslation("Não foi possível localizar o sensor RIGHT"));
            }
            await SistemaProjecao.ResetarMotores();
            return sensorRight.Coordenada;
        }
        /// <summary>
        /// Procura o sensor up dependo da posição do motor e retorna a posição 
        /// encontrada mais próxima do sensor
        /// </summary>
        public static async System.Threading.Tasks.Task<Coordenada> ProcurarSensorUp()
        {
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorUP.X, SistemaProjecao.CentroFix.Y + sensorUP.Y);
            byte[] testar = new byte[13];
            // Same sequence with the letter 'U', except that the error message is passed without
            // translation.
            Array.Copy(new byte[] { 0x00, (byte)'f', (byte)'U' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 3 + passos.BX.Length, passos.BY.Length);

            byte[] retorno = await Fluxo.EnviarAsync(testar);
            while (!(Fluxo.UltimoComandoRcb[1] == (byte)'f')) await System.Threading.Tasks.Task.Delay(10);

            byte[] passosRx = new byte[5];
            byte[] passosRy = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == (byte)'S') //Deu certo
            {
                Array.Copy(retorno, 14, passosRx, 0, 5);
                Array.Copy(retorno, 19, passosRy, 0, 5);
                passosX = Convert.ToInt32(Encoding.UTF8.GetString(passosRx));
                passosY = Convert.ToInt32(Encoding.UTF8.GetString(passosRy));
                sensorUP.Coordenada = new Coordenada(sensorUP.Coordenada.X + passosX, sensorUP.Coordenada.Y + passosY);
            }
            else if (retorno[13] == (byte)'N') //Deu erro
            {
                // Up takes no dictionary, so the message is not translated.
                sensorUP.Coordenada = new Coordenada(0, 0);
                throw new NullReferenceException("Não foi possível localizar o sensor UP");
            }
            await SistemaProjecao.ResetarMotores();
            return sensorUP.Coordenada;
        }
        /// <summary>
        /// Procura o sensor down dependo da posição do motor e retorna a posição 
        /// encontrada mais próxima do sensor
        /// </summary>
        public static async System.Threading.Tasks.Task<Coordenada> ProcurarSensorDown(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorDown.X, SistemaProjecao.CentroFix.Y + sensorDown.Y);
            byte[] testar = new byte[13];
            // Same sequence with the letter 'D'. With centre 300,300 and an offset of 0,-305, the
            // target is 300,-5, sent as "+0300" and "-0005".
            Array.Copy(new byte[] { 0x00, (byte)'f', (byte)'D' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 3 + passos.BX.Length, passos.BY.Length);

            byte[] retorno = await Fluxo.EnviarAsync(testar);
            while (!(Fluxo.UltimoComandoRcb[1] == (byte)'f')) await System.Threading.Tasks.Task.Delay(10);

            byte[] passosRx = new byte[5];
            byte[] passosRy = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == (byte)'S') //Deu certo
            {
                Array.Copy(retorno, 14, passosRx, 0, 5);
                Array.Copy(retorno, 19, passosRy, 0, 5);
                passosX = Convert.ToInt32(Encoding.UTF8.GetString(passosRx));
                passosY = Convert.ToInt32(Encoding.UTF8.GetString(passosRy));
                sensorDown.Coordenada = new Coordenada(sensorDown.Coordenada.X + passosX, sensorDown.Coordenada.Y + passosY);
            }
            else if (retorno[13] == (byte)'N') //Deu erro
            {
                sensorDown.Coordenada = new Coordenada(0, 0);
                throw new NullReferenceException(dictionary.getTranslation("Não foi possível localizar o sensor DOWN"));
            }
            await SistemaProjecao.ResetarMotores();
            return sensorDown.Coordenada;
        }
        /// <summary>
        /// Procura o sensor Center dependo da posição do motor e retorna a posição 
        /// encontrada mais próxima do sensor
        /// </summary>
        public static async System.Threading.Tasks.Task<Coordenada> ProcurarSensorCenter(DataAccessLayer.EvsaliaDictionary dictionary)
        {
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorCenter.X, SistemaProjecao.CentroFix.Y + sensorCenter.Y);
            byte[] testar = new byte[13];
            // Same sequence with the letter 'C'. With centre 300,300 and an offset of 0,15, the
            // target is 300,315.
            Array.Copy(new byte[] { 0x00, (byte)'f', (byte)'C' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 3 + passos.BX.Length, passos.BY.Length);

            byte[] retorno = await Fluxo.EnviarAsync(testar);
            while (!(Fluxo.UltimoComandoRcb[1] == (byte)'f')) await System.Threading.Tasks.Task.Delay(10);

            byte[] passosRx = new byte[5];
            byte[] passosRy = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == (byte)'S') //Deu certo
            {
                Array.Copy(retorno, 14, passosRx, 0, 5);
                Array.Copy(retorno, 19, passosRy, 0, 5);
                passosX = Convert.ToInt32(Encoding.UTF8.GetString(passosRx));
                passosY = Convert.ToInt32(Encoding.UTF8.GetString(passosRy));
                sensorCenter.Coordenada = new Coordenada(sensorCenter.Coordenada.X + passosX, sensorCenter.Coordenada.Y + passosY);
            }
            else if (retorno[13] == (byte)'N') //Deu erro
            {
                sensorCenter.Coordenada = new Coordenada(0, 0);
                throw new NullReferenceException(dictionary.getTranslation("Não foi possível localizar o sensor CENTER"));
            }

            await SistemaProjecao.ResetarMotores();
            return sensorCenter.Coordenada; 
        }
        /// <summary>
        /// Carrega as coordenadas do sensor ao iniciar
        /// </summary>
        /// <param name="modo"></param>
        public static void CarregaSensorIni(char modo)
        {
            Coordenada coord;
            // Mode 'h' reads the keys ending in H, and mode 'f' reads those ending in F. Any other
            // character leaves all five Coordenada values as they are. Each pair is read as two
            // integers, and a stored 0,0 is replaced by that mode's default; for example, Left
            // becomes -420,115 in 'h' and -400,115 in 'f'.
            switch (modo)
            {
                case 'h':
                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_LeftCXH")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_LeftCYH")));
                    sensorLeft.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(-420, 115);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_RightCXH")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_RightCYH")));
                    sensorRight.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(420, 115);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_UPCXH")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_UPCYH")));
                    sensorUP.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(7, 360);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_DownCXH")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_DownCYH")));
                    sensorDown.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(0, -305);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_CenterCXH")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_CenterCYH")));
                    sensorCenter.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(0, 15);
                    break;
                case 'f':
                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_LeftCXF")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_LeftCYF")));
                    sensorLeft.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(-400, 115);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_RightCXF")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_RightCYF")));
                    sensorRight.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(450, 115);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_UPCXF")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_UPCYF")));
                    // The defaults for Left, Right, Up and Down differ between the two modes,
                    // while Center falls back to 0,15 in both.
                    sensorUP.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(0, 300);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_DownCXF")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_DownCYF")));
                    sensorDown.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(0, -300);

                    coord = new Coordenada(Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_CenterCXF")), Convert.ToInt32(BusinessLogicLayer.Parametros.SearchValue("Sensor_CenterCYF")));
                    sensorCenter.Coordenada = VerificaCoordSensor(coord) ? coord : new Coordenada(0, 15);
                    break;
            }
            
        }
        /// <summary>
        /// Verifica se existe coordenada para o sensor
        /// </summary>
        /// <param name="coord"></param>
        /// <returns></returns>
        private static bool VerificaCoordSensor(Coordenada coord)
        {
            // Only the exact pair 0,0 counts as missing, so a coordinate with one zero axis, such
            // as 0,15, is accepted.
            if (coord.X == 0 && coord.Y == 0) return false;
            else return true;
        }
        /// <summary>
        /// Each of these helpers raises its event only when a handler is attached, so reads and
        /// searches also run with no subscribers.
        /// </summary>
        private static void LeuLeft( bool status)
        {
            if (OnLeuLeft != null) OnLeuLeft(status);
        }
        private static void LeuRight(bool status)
        {
            if (OnLeuRight != null) OnLeuRight(status);
        }
        private static void LeuDown(bool status)
        {
            if (OnLeuDown != null) OnLeuDown(status);
        }
        private static void LeuUp(bool status)
        {
            if (OnLeuUp != null) OnLeuUp(status);
        }
        private static void LeuCenter(bool status)
        {
            if (OnLeuCenter != null) OnLeuCenter(status);
        }

    }
}
