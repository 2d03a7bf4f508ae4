/*
 * A mutable value type that holds a sensor's integer grid position and a boolean status, and also
 * lets the position be read or set as one Coordenada.
 */
namespace Service_Evsalia
{
    public struct EstSensor
    {
        private int x;
        private int y;
        private bool status;

        public int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Each read builds a new Coordenada from x and y, so changing the returned value leaves
        /// the sensor unmoved; the setter copies its X and Y back.
        /// </summary>
        public Coordenada Coordenada
        {
            get
            {
                return new Coordenada(x, y);
            }
            set
            {
                x = value.X;
                y = value.Y;
            }
        }

        /// <summary>
        /// Without this constructor, default(EstSensor) gives position 0,0 with status false.
        /// </summary>
        public EstSensor(int x, int y, bool status)
        {
            this.x = x;
            this.y = y;
            this.status = status;
        }
    }
}
