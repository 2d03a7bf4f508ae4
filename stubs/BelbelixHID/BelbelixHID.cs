// Substituto da biblioteca HID "BelbelixHID" e do próprio perímetro (aparelho USB que não existe aqui):
// um aparelho simulado atrás dos membros que Fluxo chama. Cada relatório escrito recebe uma resposta de
// 25 bytes (byte 0 = 0x00, byte 1 = tipo); com a notificação de leitura ligada, Fluxo.LerDados é chamado
// para ela, como fazia a notificação HID da janela principal. Por isso é compilado no assembly da
// camada de negócio. Guarda o estado do aparelho: número de série, posição dos motores e PWM.
using System;
using System.Collections.Generic;
using System.Text;

namespace Service_Evsalia
{
    public static class BelbelixHID
    {
        private const string VERSAO = "1.0.2.0";
        /// <summary>
        /// Tempo de reação do paciente simulado, em ms.
        /// </summary>
        private const int TEMPO_REACAO = 450;
        private static bool notificar = false;
        private static Queue<byte[]> respostas = new Queue<byte[]>();
        private static byte[] serie = Encoding.ASCII.GetBytes("EVS000001");
        private static int posX = 0;
        private static int posY = 0;
        private static int[] pwmCor = { 100, 200, 300, 400 };
        private static int[] pwmTamanho = { 110, 120, 130, 140, 150 };
        /// <summary>
        /// Sensores na ordem da resposta 'p' (right, left, down, up, center), posição em passos a partir da origem.
        /// </summary>
        private const string letrasSensor = "RLDUC";
        private static readonly int[,] sensores = { { 752, 414 }, { -97, 413 }, { 298, 2 }, { 301, 603 }, { 300, 315 } };

        // Há um só aparelho: todo controlador é o perímetro.
        public static int GetVendorID(uint controlador) { return 0x1781; }
        public static int GetProductID(uint controlador) { return 0x7D0; }
        public static void SetReadNotify(uint controlador, bool ligar) { notificar = ligar; }

        public static bool Read(uint controlador, out byte[] dados)
        {
            dados = respostas.Count > 0 ? respostas.Dequeue() : null;
            return dados != null;
        }

        public static void Write(uint controlador, byte[] dados)
        {
            respostas.Enqueue(Responder(dados));
            if (notificar)
                Fluxo.LerDados(controlador);
        }

        /// <summary>
        /// Executa o comando e monta a resposta: eco do comando, completado conforme o tipo.
        /// </summary>
        private static byte[] Responder(byte[] cmd)
        {
            byte[] r = new byte[25];
            Array.Copy(cmd, r, Math.Min(cmd.Length, r.Length));
            string texto = Encoding.ASCII.GetString(cmd);
            switch ((char)cmd[1])
            {
                case 'N':
                    // NW grava o número de série e responde com um tipo que Fluxo não conta; NR o devolve.
                    if (cmd[2] == 'W') { Array.Copy(cmd, 3, serie, 0, 9); r[1] = (byte)'n'; }
                    else Array.Copy(serie, 0, r, 3, 9);
                    break;
                case 'V':
                    Escrever(r, 2, "FW" + VERSAO);
                    break;
                case 'L':
                    pwmCor[cmd[2] - '1'] = Convert.ToInt32(texto.Substring(3, 4));
                    break;
                case 'T':
                    pwmTamanho[cmd[2] - '1'] = Convert.ToInt32(texto.Substring(3, 4));
                    break;
                case '?':
                    int[] valores = cmd[2] == 'L' ? pwmCor : pwmTamanho;
                    for (int i = 0; i < valores.Length; i++)
                        Escrever(r, 3 + 3 * i, valores[i].ToString("000"));
                    break;
                case 'H':
                    posX = 0; posY = 0;
                    break;
                case 'P':
                    // Passos relativos em 2..6 e 7..11; byte 17 '1' apresenta o estímulo.
                    posX += Convert.ToInt32(texto.Substring(2, 5));
                    posY += Convert.ToInt32(texto.Substring(7, 5));
                    if (cmd[17] == '1')
                    {
                        // O paciente simulado vê os estímulos da faixa baixa de atenuação ('+').
                        bool visto = cmd[12] == '+';
                        r[17] = (byte)(visto ? '2' : '1');
                        if (visto) Escrever(r, 18, "T" + TEMPO_REACAO.ToString("+00000"));
                    }
                    break;
                case 'p':
                    for (int i = 0; i < 5; i++)
                        r[2 + i] = (byte)(Math.Abs(posX - sensores[i, 0]) <= 20 && Math.Abs(posY - sensores[i, 1]) <= 20 ? '1' : '0');
                    break;
                case 'f':
                    // Procura o sensor até 50 passos do alvo; responde 'S' e a diferença, ou 'N'.
                    int s = letrasSensor.IndexOf((char)cmd[2]);
                    int dx = sensores[s, 0] - Convert.ToInt32(texto.Substring(3, 5));
                    int dy = sensores[s, 1] - Convert.ToInt32(texto.Substring(8, 5));
                    if (Math.Abs(dx) <= 50 && Math.Abs(dy) <= 50)
                    {
                        posX = sensores[s, 0]; posY = sensores[s, 1];
                        Escrever(r, 13, "S" + dx.ToString("+0000;-0000") + dy.ToString("+0000;-0000"));
                    }
                    else
                        r[13] = (byte)'N';
                    break;
            }
            return r;
        }

        private static void Escrever(byte[] resposta, int inicio, string texto)
        {
            Encoding.ASCII.GetBytes(texto, 0, texto.Length, resposta, inicio);
        }
    }
}
