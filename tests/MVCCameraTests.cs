using System;
using System.Drawing;

using VALLELOR;
using VALLELOR.Imaging;
using Xunit;

namespace VALLELOR.Tests
{
    /// <summary>
    /// Tests of the camera base class
    /// </summary>
    public class MVCCameraTests
    {
        /// <summary>
        /// Minimal camera type, so the base can be made
        /// </summary>
        private class TestCamera : MVCCamera
        {
            /// <summary>
            /// filter name, which the base keeps protected
            /// </summary>
            public string Filter
            {
                get
                {
                    return this.FilterName;
                }
            }

            public override int Initialize()
            {
                return 0;
            }

            public override int UnInitialize()
            {
                return 0;
            }

            public override int StartLivePreview()
            {
                return 0;
            }

            public override int StartLivePreview(IntPtr handle, Rectangle rect)
            {
                return 0;
            }

            public override void StopLivePreview()
            {
            }

            public override IImage CaptureImage()
            {
                return null;
            }
        }

        /// <summary>
        /// A new camera is idle, and an exposure time beyond the maximum is kept as given
        /// </summary>
        [Fact]
        public void NewCameraIsIdleAndExposureTimeIsNotClamped()
        {
            TestCamera camera = new TestCamera();

            Assert.False(camera.IsPreview);
            Assert.False(camera.IsPaused);
            Assert.False(camera.IsAutoExpose);
            Assert.False(camera.IsExposing);
            Assert.False(camera.IsAborting);
            Assert.Equal(string.Empty, camera.Filter);
            Assert.Equal(0, camera.ExposureTime);
            Assert.Equal(0, camera.MinExposureTime);
            Assert.Equal(0, camera.MaxExposureTime);
            Assert.Equal(IntPtr.Zero, camera.HandleMVC);

            camera.MaxExposureTime = 1000;
            camera.ExposureTime = 5000;
            Assert.Equal(5000, camera.ExposureTime);
        }
    }
}
