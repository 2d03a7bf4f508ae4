namespace BusinessLogicLayer
{
    /// <summary>
    /// Dados de uma superfície 3D: grade de XNumber x YNumber pontos preenchida por
    /// ChartFunctions.DataFill e estilo das linhas das células.
    /// </summary>
    public class DataSeries
    {
        public LineStyle LineStyle { get; set; }

        //tamanho da grade (10 x 10 pontos do exame)
        public int XNumber { get; set; }

        public int YNumber { get; set; }

        //início da grade
        public float XDataMin { get; set; }

        public float YDataMin { get; set; }

        public float XSpacing { get; set; }

        public float YSpacing { get; set; }

        public Point3[,] PointArray { get; set; }

        public DataSeries()
        {
            LineStyle = new LineStyle();
            XNumber = 10;
            YNumber = 10;
        }
    }
}
