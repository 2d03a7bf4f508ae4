using System;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Matriz 4 x 4 de transformação dos pontos do gráfico 3D.
    /// </summary>
    public class Matrix3
    {
        public float[,] M = new float[4, 4];

        public Matrix3()
        {
            //matriz identidade
            for (int i = 0; i < 4; i++)
                M[i, i] = 1;
        }

        /// <summary>
        /// Multiplica a matriz pelo vetor coluna v (x, y, z, w) e devolve um novo vetor.
        /// </summary>
        public float[] VectorMultiply(float[] v)
        {
            float[] result = new float[4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    result[i] += M[i, j] * v[j];
            return result;
        }

        /// <summary>
        /// Rotação de visualização com ângulos em graus: azimute em torno do eixo Z (vertical)
        /// e elevação acima do plano XY. A linha 0 dá a direita da tela, a linha 1 o alto da tela
        /// (onde entra o Z) e a linha 2 a profundidade.
        /// </summary>
        public static Matrix3 AzimuthElevation(float elevation, float azimuth)
        {
            Matrix3 result = new Matrix3();
            double a = azimuth * Math.PI / 180;
            double e = elevation * Math.PI / 180;
            float sna = (float)Math.Sin(a);
            float csa = (float)Math.Cos(a);
            float sne = (float)Math.Sin(e);
            float cse = (float)Math.Cos(e);

            result.M[0, 0] = csa;
            result.M[0, 1] = sna;
            result.M[0, 2] = 0;
            result.M[1, 0] = -sne * sna;
            result.M[1, 1] = sne * csa;
            result.M[1, 2] = cse;
            result.M[2, 0] = cse * sna;
            result.M[2, 1] = -cse * csa;
            result.M[2, 2] = sne;
            return result;
        }
    }
}
