/*
 * Builds the beep, serial number and firmware commands and exchanges them through Fluxo, reading
 * the answers at fixed offsets in the reply.
 */
using System;
using System.Text;
using System.IO.MemoryMappedFiles;
using System.Windows.Forms;
using System.Threading.Tasks;
using DataAccessLayer;

namespace Service_Evsalia
{
    public class Hardware
    {
        public static string VersaoFirmware { get; set; }

        public static async Task Bipar(uint milessegundos)
        {
            // Caps the length at 200 ms and sends it as four ASCII digits: 150 becomes "0150", 500
            // becomes "0200". The 'b' type is one FiltrarResposta counts, so the await ends on
            // that reply, whose content is ignored.
            milessegundos = (milessegundos > 200) ? 200 : milessegundos;
            byte[] byteMs = Encoding.UTF8.GetBytes(milessegundos.ToString("0000"));
            byte[] comando = new byte[] { 0x00, 0x62 /*b*/, byteMs[0], byteMs[1], byteMs[2], byteMs[3] };
            await Fluxo.EnviarAsync(comando);
        }

        public static async Task<string> LerNroSerie(EvsaliaDictionary dictionary)
        {
            try
            {
                byte[] resposta = await Fluxo.EnviarAsync(new byte[] { 0x00, 0x4E, 0x52 });
                byte[] serial = new byte[9];
                // Copies bytes 3 to 11; a shorter reply, such as the four-byte one EnviarAsync
                // returns on timeout, throws and yields the translated no-communication text.
                Array.Copy(resposta, 3, serial, 0, 9);
                return Encoding.UTF8.GetString(serial);
            }
            catch
            {
                return dictionary.getTranslation("SEM COMUNICAÇÃO");
            }
        }

        public static void EscreverSerial(string serial)
        {
            byte[] comando = new byte[12];
            Array.Copy(new byte[] { 0x00, 0x4E, 0x57 }, comando, 3);
            // The serial goes at offset 3 and zero bytes fill the rest of the 12, so more than 9
            // characters throw; being fire-and-forget, it is dropped while disconnected.
            Array.Copy(Encoding.UTF8.GetBytes(serial), 0, comando, 3, serial.Length);
            Fluxo.EnviarComando(comando);
        }

        public static async Task<string> LerFirmware(EvsaliaDictionary dictionary)
        {
            try
            {
                byte[] resposta = await Fluxo.EnviarAsync(new byte[] { 0x00, 0x56 });
                byte[] versao = new byte[9];
                Array.Copy(resposta, 2, versao, 0, 9);
                string retorno = Encoding.UTF8.GetString(versao);
                VersaoFirmware = retorno;
                // Keeps 7 of the 9 characters copied from offset 2, e.g. "abcdefghi" becomes
                // "cdefghi"; VersaoFirmware ends up with this trimmed value.
                retorno = retorno.Substring(2, retorno.Length - 2);
                VersaoFirmware = retorno;
                return retorno;
            }
            catch
            {
                return dictionary.getTranslation("SEM COMUNICAÇÃO");
            }
        }
    }
}
