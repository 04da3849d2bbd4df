using System.Runtime.InteropServices;

namespace VALLELOR.Configuration
{
    /// <summary>
    /// Types shared with the camera driver
    /// </summary>
    public class MVCAPIWrapper
    {
        /// <summary>
        /// preview area
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MVRECT
        {
            /// <summary>
            /// left edge
            /// </summary>
            public int Left;

            /// <summary>
            /// top edge
            /// </summary>
            public int Top;

            /// <summary>
            /// right edge
            /// </summary>
            public int Right;

            /// <summary>
            /// bottom edge
            /// </summary>
            public int Bottom;
        }

        /// <summary>
        /// type of the camera device
        /// </summary>
        public enum MVCCameraType
        {
            /// <summary>
            /// color camera
            /// </summary>
            Color,

            /// <summary>
            /// monochrome camera, which may use a filter
            /// </summary>
            Monochrome
        }
    }
}
