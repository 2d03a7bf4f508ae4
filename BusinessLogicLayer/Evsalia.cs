/*
 * Plain data structs shared across the business layer: screen and grid points with integer or
 * float coordinates and a per-point value, a four-value struct, a test point carrying status and
 * index, a patient summary, blind-spot positions, and a calibration point laid out for native
 * interop.
 */
using DataAccessLayer;
using System;
using Service_Evsalia;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public struct CMPoint
    {
        public int X;
        public int Y;
        public float M;
    }

    public struct TMatrizTop
    {
        public int p1;
        public int p2;
        public int p3;
        public int p4;
    }
    public struct Ponto
    {
        public float X;
        public float Y;
        public int coordX;
        public int coordY;
        public int indice;
        public string status;
    }

    /* Acompanhamento do paciente*/
    public struct TDadosPac
    {
        public string nome;
        public DateTime DtNasc;
        public Int32 idade;
    }

    public struct TManchaCega
    {
        public float X;
        public float Y;
        public float F;
    }

    public struct TPosXYF
    {
        public int X;
        public int Y;
        public int F;
    }

    /// <summary>
    /// Define variáveis exclusivas da calibração 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct TPoint
    {
        /// <summary>
        /// Sequential layout with Pack = 1 makes this exactly two adjacent 4-byte floats, 8 bytes,
        /// x then y, so field order and types must stay as they are.
        /// </summary>
        public float x;
        public float y;
    }
}
