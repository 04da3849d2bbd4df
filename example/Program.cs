// Example: a caller's own camera type derived from MVCCamera. No camera device is on hand,
// so SimulatedCamera is a simulation that stands in for one; it talks to no driver.
using System;
using System.Drawing;

using VALLELOR;
using VALLELOR.Configuration;
using VALLELOR.Imaging;

namespace Example
{
    /// <summary>
    /// Frame made by the simulated camera
    /// </summary>
    public class SimulatedImage : IImage
    {
        /// <summary>
        /// exposure time the frame was taken with, in millisecond
        /// </summary>
        public int ExposureTime;

        /// <summary>
        /// size of the frame in pixel
        /// </summary>
        public Size Size;

        /// <summary>
        /// Describes the frame
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}x{1} frame, {2} ms", this.Size.Width, this.Size.Height, this.ExposureTime);
        }
    }

    /// <summary>
    /// Simulated camera that stands in for a device
    /// </summary>
    public class SimulatedCamera : MVCCamera
    {
        /// <summary>
        /// Sets the exposure range, image sizes and type of the simulated device
        /// </summary>
        public override int Initialize()
        {
            this.MinExposureTime = 1;
            this.MaxExposureTime = 10000;
            this.minImageSize = new Size(64, 48);
            this.maxImageSize = new Size(1280, 1024);
            this.cameraType = MVCAPIWrapper.MVCCameraType.Color;
            return 0;
        }

        /// <summary>
        /// Ends the simulated device
        /// </summary>
        public override int UnInitialize()
        {
            this.StopLivePreview();
            this.imageCaptured = null;
            return 0;
        }

        /// <summary>
        /// Starts the preview
        /// </summary>
        public override int StartLivePreview()
        {
            this.IsPreview = true;
            return 0;
        }

        /// <summary>
        /// Starts the preview in the given area
        /// </summary>
        public override int StartLivePreview(IntPtr handle, Rectangle rect)
        {
            this.previewRect.Left = rect.Left;
            this.previewRect.Top = rect.Top;
            this.previewRect.Right = rect.Right;
            this.previewRect.Bottom = rect.Bottom;
            return this.StartLivePreview();
        }

        /// <summary>
        /// Stops the preview
        /// </summary>
        public override void StopLivePreview()
        {
            this.IsPreview = false;
        }

        /// <summary>
        /// Takes one frame with the current exposure time
        /// </summary>
        public override IImage CaptureImage()
        {
            this.IsExposing = true;
            this.imageCaptured = new SimulatedImage { ExposureTime = this.ExposureTime, Size = this.maxImageSize };
            this.IsExposing = false;
            return this.imageCaptured;
        }

        /// <summary>
        /// Describes the camera's state
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0} camera: preview {1}, exposing {2}, exposure {3} ms in [{4}, {5}], preview area ({6},{7})-({8},{9}), frame: {10}",
                this.cameraType, this.IsPreview, this.IsExposing, this.ExposureTime, this.MinExposureTime, this.MaxExposureTime,
                this.previewRect.Left, this.previewRect.Top, this.previewRect.Right, this.previewRect.Bottom,
                this.imageCaptured == null ? "none" : this.imageCaptured.ToString());
        }
    }

    /// <summary>
    /// Captures one frame for each exposure time given in millisecond
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Entry point
        /// </summary>
        public static void Main(string[] args)
        {
            MVCCamera camera = new SimulatedCamera();
            camera.Initialize();
            Console.WriteLine("Initialize: " + camera);
            camera.StartLivePreview(IntPtr.Zero, new Rectangle(0, 0, 640, 480));
            Console.WriteLine("StartLivePreview: " + camera);
            foreach (string arg in args)
            {
                camera.ExposureTime = int.Parse(arg);
                camera.CaptureImage();
                Console.WriteLine("CaptureImage: " + camera);
            }

            camera.StopLivePreview();
            Console.WriteLine("StopLivePreview: " + camera);
            camera.UnInitialize();
            Console.WriteLine("UnInitialize: " + camera);
        }
    }
}
