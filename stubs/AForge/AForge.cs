// Substituto da biblioteca de câmera AForge (AForge.Video.DirectShow e AForge.Imaging.Filters), que não se
// obtém aqui: só os membros que Camera.cs e CameraClass.cs chamam. A lista de dispositivos de vídeo tem uma
// câmera simulada; Crop recorta a imagem de verdade.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = Guid.NewGuid();
    }

    public class FilterInfo
    {
        public string MonikerString { get; private set; }

        public FilterInfo(string monikerString) { MonikerString = monikerString; }
    }

    public class FilterInfoCollection : IEnumerable
    {
        private List<FilterInfo> dispositivos = new List<FilterInfo>();

        public FilterInfoCollection(Guid categoria)
        {
            if (categoria == FilterCategory.VideoInputDevice)
                dispositivos.Add(new FilterInfo("@simulada\\camera0"));
        }

        public int Count { get { return dispositivos.Count; } }

        public IEnumerator GetEnumerator() { return dispositivos.GetEnumerator(); }
    }

    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string monikerString) { }

        public bool IsRunning { get; private set; }

        public void Start() { IsRunning = true; }
        public void SignalToStop() { IsRunning = false; }
        public void WaitForStop() { }
        public void Stop() { IsRunning = false; }
    }
}

namespace AForge.Imaging.Filters
{
    public class Crop
    {
        private Rectangle retangulo;

        public Crop(Rectangle retangulo) { this.retangulo = retangulo; }

        public Bitmap Apply(Bitmap imagem) { return imagem.Clone(retangulo, imagem.PixelFormat); }
    }
}
