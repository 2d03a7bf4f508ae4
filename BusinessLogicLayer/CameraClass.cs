/*
 * Detects whether any DirectShow video input device is present and stops a running capture source.
 * conectCamera stores the device list in videoDevices and returns the result, and CloseVideoSource
 * works on whatever videoSource holds at that moment.
 */
using System;

using AForge.Video;
using AForge.Video.DirectShow;

namespace BusinessLogicLayer
{
    public class CameraClass
    {

        public FilterInfoCollection videoDevices;
        public AForge.Video.DirectShow.VideoCaptureDevice videoSource = null;

       

        private Boolean DeviceExist = false;

        public Boolean conectCamera()
        {
            
            try
            {
                videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);

                // An empty list is reported by throwing and catching ApplicationException, which
                // leaves DeviceExist false.
                if (videoDevices.Count == 0)
                {
                    throw new ApplicationException();
                }
                DeviceExist = true;
            }
            catch(ApplicationException)
            {
                DeviceExist = false;
            }

            return DeviceExist;
           
        }


        public void CloseVideoSource()
        {
            // quando fecha o programa para a camera e verifica se a camera esta rodando antes de fecha-la.
            if (videoSource != null)
                if (videoSource.IsRunning)
                {
                    // Stops and waits before dropping the reference; a source that is not running
                    // keeps its reference.
                    videoSource.SignalToStop();
                    videoSource.WaitForStop();
                    videoSource = null;
                }
        }
    }
}
