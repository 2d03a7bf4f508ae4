using DataAccessLayer;
using System;
using System.Drawing;
using System.Threading.Tasks;
using AForge.Imaging.Filters;
using AForge.Video.DirectShow;

namespace Service_Evsalia {
    /// <summary>
    /// Wraps a DirectShow capture device and keeps a vertical offset that CutArea uses to move a
    /// fixed-size crop window over each frame.
    /// </summary>
    public class Camera {

        private EvsaliaDictionary dictionary;
        public enum Movimment {
            Stoped, GoingUp, GoingDown
        };

        public Movimment StatusMov { get; private set; }
        public FilterInfoCollection VideoDevices { get; set; }
        public VideoCaptureDevice VideoDevice { get; set; }
        public int Tick { get; set; }
        private int position = 0;
        private bool movendo = false;

        /// <summary>
        /// Inicia variaveis globais e procura por dispositivos de captura de vídeo.
        /// </summary>
        public Camera(EvsaliaDictionary dictionary) {
            this.dictionary = dictionary;
            VideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            Tick = 1;
        }
        /// <summary>
        /// Seleciona o dispositivo de acordo com sua identificação.
        /// </summary>
        public Camera(string monikerString) {
            VideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // Tick is set to 1 only when at least one capture device exists. The dictionary is
            // never set by this constructor, so the error paths of StartCamera and StopCamera
            // give their messages untranslated.
            foreach(FilterInfo d in VideoDevices) {
                if(d.MonikerString.Contains(monikerString))
                    VideoDevice = new VideoCaptureDevice(d.MonikerString);
                Tick = 1;
            }
        }

        /// <summary>
        /// Inicia a captura.
        /// </summary>
        public void StartCamera() {
            // VideoDevice must already be assigned; when it is null this line throws before the
            // message is built.
            if(this.VideoDevice.IsRunning) throw new Exception(dictionary == null ? "A camera já está sendo usada." : dictionary.getTranslation("A camera já está sendo usada."));
            VideoDevice.Start();
        }
        /// <summary>
        /// Para a captura.
        /// </summary>
        public void StopCamera() {
            if(VideoDevice == null) throw new Exception(dictionary == null ? "A camera não foi iniciada." : dictionary.getTranslation("A camera não foi iniciada."));
            // Signals the capture thread to stop and waits for it before the final Stop call.
            VideoDevice.SignalToStop();
            VideoDevice.WaitForStop();
            VideoDevice.Stop();
        }
        /// <summary>
        /// Modifica a área de captura subindo-a.
        /// </summary>
        public async void UpRegionCamera() {
            StatusMov = Movimment.GoingUp;
            await ChangeRegionCamera();
        }
        /// <summary>
        /// Modifica a área de captura descendo-a.
        /// </summary>
        public async void DownRegionCamera() {
            StatusMov = Movimment.GoingDown;
            await ChangeRegionCamera();
        }
        /// <summary>
        /// Interrompe o movimento da área de captura.
        /// </summary>
        public void StopMovimment() {
            StatusMov = Movimment.Stoped;
        }
        /// <summary>
        /// Reseta a posição do calculo da área de captura.
        /// A nova área de captura será sempre a captura de dentro 
        /// da área de captura quando reseta.
        /// </summary>
        public void ResetPosition() {
            position = 0;
        }

        /// <summary>
        /// Calcula a nova área de captura.
        /// </summary>
        async private Task ChangeRegionCamera() {
            // Runs until StopMovimment sets Stoped, moving position by Tick every 10 ms. Calling
            // Up or Down while a loop is already running only changes its direction.
            if(movendo) return;
            movendo = true;
            while(StatusMov!=Movimment.Stoped) {
                if(StatusMov==Movimment.GoingUp) position -= Tick;
                else position += Tick;
                await Task.Delay(10);
            }
            movendo = false;
        }

        /// <summary>
        /// Verifica o ponto onde ta localizado a posição da imagem e corta e retorna a imagem 
        /// que está dentro da região de captura.
        /// Verifica situação de exceção em que a imagem pode estar maior ou menor que o caminho da área de captura.
        /// </summary>
        public Bitmap CutArea(int width, int height,ref Bitmap image) {
            Bitmap ImagemProcess;
            Point ponto = new Point();
            // Vertical origin that centres the crop window, shifted by the accumulated position.
            // Example: image height 480, window 200, position -30 gives 240 - 100 - 30 = 110.
            int pt = (image.Height / 2) - (height / 2) + position;
            // The window is always centred horizontally; only the vertical origin moves.
            ponto.X = (image.Width / 2) - (width / 2);
            // When the window reaches an edge it is clamped and position is pushed back by one, so
            // a held movement cannot keep growing position past the edge.
            if(pt > 0 && pt < (image.Height - height))
                ponto.Y = pt;
            else if(pt <= 0) {
                ponto.Y = 0;
                position++;
            } else if(pt >= (image.Height - height)) {
                ponto.Y = image.Height - height;
                position--;
            }
            // Crop is applied twice; the caller's image is replaced by the cropped result through
            // the ref parameter, and a separate cropped copy is returned.
            var crop = new Crop(new Rectangle(ponto.X, ponto.Y, width, height));
            ImagemProcess = crop.Apply(image);
            image = crop.Apply(image);
            return ImagemProcess;
        }
    }
}
