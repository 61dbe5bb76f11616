/*
 * Supplies a fixed set of stock images embedded in the assembly. Each one is a lazily created,
 * cached ImageInfo with its pixel size set. Every URL is built through the Resources action of
 * ZI68343PRE3243Controller from /EmbeddedResources/images/ plus the file name. The URL is built
 * from the current request on first use and then kept in a static field. Later requests therefore
 * reuse that first URL. Changing Height or Width on one of these instances affects every caller.
 */
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    /// <summary>
    /// Standard set of images that can be used in the design
    /// It ensures that all the images are uniform across the board and not too many stock images are used
    /// </summary>
    public class Images
    {
        /// <summary>
        /// Needs HttpContext.Current to have an MvcHandler, because Utils.GetRelativeUrl casts the
        /// handler.
        /// </summary>
        static string getImageUrl(string fileName)
        {
            return
                Utils.GetRelativeUrl(ResourceMaping.ResourceActionName,
                                     ResourceMaping.ResourceControllerName,
                                     new
                                     {
                                         resource = "/EmbeddedResources/images/" + fileName
                                     });
        }

        /// <summary>
        /// Each backing field starts as null and is filled by its property getter on first access.
        /// </summary>
        private static ImageInfo _progress32;
        /// <summary>
        /// SmartDeleteControl renders Progress32, hidden, as its in-progress indicator.
        /// </summary>
        public static ImageInfo Progress32
        {
            get
            {
                // The instance is created only while the field is null. After that, the cached one
                // is returned.
                return _progress32 ?? (_progress32 = new ImageInfo(getImageUrl("progress32.gif"))
                {
                    Height = 32,
                    Width = 32

                });
            }
        }

        private static ImageInfo _ajaxLoader100;
        public static ImageInfo AjaxLoader100
        {
            get
            {
                return _ajaxLoader100 ?? (_ajaxLoader100 = new ImageInfo(getImageUrl("ajax-loader.gif"))
                {
                    Height = 100,
                    Width = 100

                });
            }
        }

        private static ImageInfo _add16;
        public static ImageInfo Add16
        {
            get
            {
                return _add16 ?? (_add16 = new ImageInfo(getImageUrl("add16.png"))
                {
                    Height = 16,
                    Width = 16
                });
            }
        }

        private static ImageInfo _add32;
        public static ImageInfo Add32
        {
            get
            {
                // The file name here uses an underscore, unlike add16.png. Names must match the
                // embedded files exactly, because the controller maps them to manifest names.
                return _add32 ?? (_add32 = new ImageInfo(getImageUrl("add_32.png"))
                {
                    Height = 32,
                    Width = 32
                });
            }
        }

        private static ImageInfo _edit16;
        public static ImageInfo Edit16
        {
            // Edit.png is capitalised, and manifest resource lookup is case-sensitive, so this
            // casing must match the embedded file.
            get { return _edit16 ?? (_edit16 = new ImageInfo(getImageUrl("Edit.png"))
            {
                Height = 16,
                Width = 16
            }); }
        }

        private static ImageInfo _edit32;
        public static ImageInfo Edit32
        {
            get
            {
                return _edit32 ?? (_edit32 = new ImageInfo(getImageUrl("Edit32.png"))
                {
                    Height = 32,
                    Width = 32
                });
            }
        }

        private static ImageInfo _editWithText;
        
        /// <summary>
        /// This has 'Edit' in written in the image which makes it unsuitable for localized sites.
        /// Use this image only when you are sure that the application will be in English only.
        /// </summary>
        public static ImageInfo EditWithText
        {
            get
            {
                // This is the only non-square image: 39 pixels wide by 19 high.
                return _editWithText ?? (_editWithText = new ImageInfo(getImageUrl("edit_with_text.gif"))
                {
                    Height = 19,
                    Width = 39
                });
            }
        }


        private static ImageInfo _delete16;
        public static ImageInfo Delete16
        {
            get
            {
                return _delete16 ?? (_delete16 = new ImageInfo(getImageUrl("delete16.png"))
                {
                    Height = 16,
                    Width = 16
                });
            }
        }

        private static ImageInfo _delete32;
        public static ImageInfo Delete32
        {
            get
            {
                return _delete32 ?? (_delete32 = new ImageInfo(getImageUrl("delete32.png"))
                {
                    Height = 32,
                    Width = 32
                });
            }
        }

        /// <summary>
        /// The Ok16 URL is passed to the client message box calls in JS, SmartDeleteControl and
        /// SmartMessageBoxControl.
        /// </summary>
        private static ImageInfo _ok16;
        public static ImageInfo Ok16
        {
            get
            {
                return _ok16 ?? (_ok16 = new ImageInfo(getImageUrl("ok16.png"))
                {
                    Height = 16,
                    Width = 16
                });
            }
        }

        private static ImageInfo _cancel16;
        public static ImageInfo Cancel16
        {
            get
            {
                return _cancel16 ?? (_cancel16 = new ImageInfo( getImageUrl("cancel16.png"))
                {
                    Height = 16,
                    Width = 16
                });
            }
        }
    }
}
