using System;
using System.Text;

namespace Service_Evsalia
{
    /// <summary>
    /// Holds each axis as a five-byte ASCII field, sign plus four digits, ready to copy into serial
    /// frames.
    /// </summary>
    public struct Coordenada
    {
        private byte[] x;
        private byte[] y;

        /// <summary>
        /// Construtor que aceita coordenadas no plano RCXY (-XxY)
        /// </summary>
        /// <param name="_x"></param>
        /// <param name="_y"></param>
        public Coordenada(int _x, int _y)
        {
            x = ConverterCoordenada(_x);
            y = ConverterCoordenada(_y);
        }
        /// <summary>
        /// Coordenada X no plano XY (+XxY)
        /// </summary>
        public int X
        {
            // Parses the stored text each time, so reading X costs a string conversion.
            get { return Convert.ToInt32(Encoding.UTF8.GetString(x)); }
            set { x = ConverterCoordenada(value); }
        }
        /// <summary>
        /// Coordenada Y no plano XY (+XxY)
        /// </summary>
        public int Y
        {
            get { return Convert.ToInt32(Encoding.UTF8.GetString(y)); }
            set { y = ConverterCoordenada(value); }
        }
        /// <summary>
        /// Coordenada X no plano RCXY (-XxY)
        /// </summary>
        public byte[] BX { get { return x; } }
        /// <summary>
        /// Coordenada Y no plano RCXY (-XxY)
        /// </summary>
        public byte[] BY { get { return y; } }
        /// <summary>
        /// Converte as coordenadas para bytes cujo convenção é do plano RCXY (-XxY)
        /// </summary>
        /// <param name="coord">Coordenada para converter</param>
        /// <returns>Coordenada convertida em bytes no formato +XXXX</returns>
        private static byte[] ConverterCoordenada(int coord)
        {
            byte[] c = new byte[5];
            // Format "0000" pads to four digits, e.g. 42 gives "0042" and -42 gives "-0042", whose
            // sign is skipped.
            string s = coord.ToString("0000");
            if (!(coord < 0))
            {
                c[0] = (byte)'+';
                // Values above 9999 or below -9999 produce more digits than fit, and the extra
                // ones are cut off.
                for (int i = 1; i < 5; i++) c[i] = (byte)s[i - 1];
            }
            else
            {
                c[0] = (byte)'-';
                for (int i = 1; i < 5; i++) c[i] = (byte)s[i];
            }
            return c;
        }
        public override string ToString()
        {
            return "(" + Encoding.UTF8.GetString(x) + ", " + Encoding.UTF8.GetString(y) + ")";
        }
    }
}
