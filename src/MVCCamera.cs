using System;
using System.Drawing;
using System.Windows.Forms;

using VALLELOR.Configuration;
using VALLELOR.Imaging;

namespace VALLELOR
{
    /// <summary>
    /// Abstract class for all camera types
    /// </summary>
    public abstract class MVCCamera
    {
        #region Members
        /// <summary>
        /// a pointer to a diMVCapi instance
        /// </summary>
        protected IntPtr handleMVC = IntPtr.Zero;

        /// <summary>
        /// image buffer pointer
        /// </summary>
        protected IImage cameraBuffer = null;

        /// <summary>
        /// frame snapped, will be saved to file
        /// </summary>
        protected IImage imageCaptured = null;

        /// <summary>
        /// preview area
        /// </summary>
        protected MVCAPIWrapper.MVRECT previewRect;

        /// <summary>
        /// max image size supported (in pixel)
        /// </summary>
        protected System.Drawing.Size maxImageSize;

        /// <summary>
        /// min image size support (in pixel)
        /// </summary>
        protected System.Drawing.Size minImageSize;

        /// <summary>
        /// type of the camera device
        /// </summary>
        protected MVCAPIWrapper.MVCCameraType cameraType;

        /// <summary>
        /// in preview mode or not
        /// </summary>
        bool isPreview;

        /// <summary>
        /// pause preview or not.
        /// </summary>
        bool isPaused;

        /// <summary>
        /// is in AEC mode or not
        /// </summary>
        bool isAutoExpose;

        /// <summary>
        /// is camera currently doing exposure
        /// </summary>
        bool isExposing;

        /// <summary>
        /// is abourting exposure
        /// </summary>
        bool isAborting;

        /// <summary>
        /// filter name used in monochrome camera
        /// </summary>
        string filterName;

        /// <summary>
        /// Desired exposure time of singal exposure
        /// </summary>
        int exposureTime;

        /// <summary>
        /// minimum exposure time of the camera in millisecond
        /// </summary>
        int minExposureTime;

        /// <summary>
        /// maximum exposure time in millisecond
        /// </summary>
        int maxExposureTime;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the preview, pause, auto-exposure and filter name are set here; the exposing and
        /// aborting flags and the three exposure times keep their field defaults of false and zero.
        /// </summary>
        public MVCCamera()
        {
            this.IsPreview = false;
            this.IsPaused = false;
            this.IsAutoExpose = false;
            // Starts as an empty string rather than null, although the setter later accepts any
            // value, null included.
            this.FilterName = string.Empty;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Handle to the underlying camera driver
        /// </summary>
        public IntPtr HandleMVC
        {
            get
            {
                return this.handleMVC;
            }
           
            set
            {
                // Stores the handle exactly as given; nothing in this class opens, checks or
                // releases it.
                this.handleMVC = value;
            }
        }


        /// <summary>
        /// is in preview mode or not
        /// </summary>
        public bool IsPreview
        {
            get
            {
                return this.isPreview;
            }
            set
            {
                // Only records the state; setting it neither starts nor stops a preview on the
                // device.
                this.isPreview = value;
            }
        }

        /// <summary>
        /// whether is preview or not.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                return this.isPaused;
            }
            set
            {
                // Kept apart from IsPreview, so it can be true while no preview is running.
                this.isPaused = value;
            }
        }

        /// <summary>
        /// is in AEC mode or not
        /// </summary>
        public bool IsAutoExpose
        {
            get
            {
                return this.isAutoExpose;
            }
            set
            {
                this.isAutoExpose = value;
            }
        }

        /// <summary>
        /// is camera currently do exposure or not
        /// </summary>
        public bool IsExposing
        {
            get
            {
                return this.isExposing;
            }
            set
            {
                // Each flag is written on its own, and nothing here keeps IsExposing and
                // IsAborting consistent with each other.
                this.isExposing = value;
            }
        }

        /// <summary>
        /// is abourting exposure or not
        /// </summary>
        public bool IsAborting
        {
            get
            {
                return this.isAborting;
            }
            set
            {
                this.isAborting = value;
            }
        }

        /// <summary>
        /// filter name used in monochrome camera
        /// </summary>
        protected string FilterName
        {
            get
            {
                return this.filterName;
            }
            set
            {
                this.filterName = value;
            }
        }

        /// <summary>
        /// Desired exposure time of singal exposure
        /// </summary>
        public int ExposureTime
        {
            get
            {
                return this.exposureTime;
            }
            set
            {
                // No clamping to MinExposureTime or MaxExposureTime, so zero, negative or
                // out-of-range values are stored as they are.
                this.exposureTime = value;
            }
        }

        /// <summary>
        /// minimum exposure time of the camera in millisecond
        /// </summary>
        public int MinExposureTime
        {
            get
            {
                return this.minExposureTime;
            }
            set
            {
                // No check is made against MaxExposureTime, so the minimum may end up larger than
                // the maximum.
                this.minExposureTime = value;
            }
        }

        /// <summary>
        /// maximum exposure time in millisecond
        /// </summary>
        public int MaxExposureTime
        {
            get
            {
                return this.maxExposureTime;
            }
            set
            {
                this.maxExposureTime = value;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Every concrete camera must supply its own start-up and report an int result whose
        /// meaning it defines.
        /// </summary>
        public abstract int Initialize();

        public abstract int UnInitialize();

        public abstract int StartLivePreview();

        /// <summary>
        /// This overload is given a target window handle and rectangle, unlike the parameterless
        /// one.
        /// </summary>
        public abstract int StartLivePreview(IntPtr handle, System.Drawing.Rectangle rect);

        public abstract void StopLivePreview();

        public abstract VALLELOR.Imaging.IImage CaptureImage();

        #endregion
    }
}
