/*
 * Provides lazily created, shared ImageInfo descriptors for loading, progress and background
 * images. These sit directly in ResourceMaping.imageFolder rather than in the icons subfolder that
 * Icons uses. Each getter builds its object on first read with fixed dimensions, stores it in a
 * static field and returns that same object on every later read.
 */
namespace QuadeTia.Business.FrameworkExtensions.WebResourceManager
{
    using QuadeTia.SmartDialogControls.Infrastructure;
    public class Images
    {
        static ImageInfo _loading;
        public static ImageInfo Loading
        {
            get
            {
                var image = _loading;
                if (image == null)
                {
                    // Resolves to the image folder plus 'ajax-loader.gif'. The controller maps it
                    // to the embedded resource
                    // 'QuadeTia.Business.FrameworkExtensions.WebResources.images.ajax-loader.gif'.
                    image = new ImageInfo(string.Format("{0}ajax-loader.gif", ResourceMaping.imageFolder))
                    {
                        Height = 100,
                        Width = 100
                    };
                    _loading = image;
                }
                return image;
            }
        }

        static ImageInfo _progress32;
        public static ImageInfo Progress32
        {
            get
            {
                var image = _progress32;
                if (image == null)
                {
                    // Progress32 and Progress48 are separate GIF files, not one image rescaled;
                    // each declared size belongs to its own file.
                    image = new ImageInfo(string.Format("{0}progress32.gif", ResourceMaping.imageFolder))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _progress32 = image;
                }
                return image;
            }
        }

        static ImageInfo _progress48;
        public static ImageInfo Progress48
        {
            get
            {
                var image = _progress48;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}progress48.gif", ResourceMaping.imageFolder))
                    {
                        Height = 48,
                        Width = 48
                    };
                    _progress48 = image;
                }
                return image;
            }
        }

        static ImageInfo _transparentBack;
        public static ImageInfo TransparentBack
        {
            get
            {
                var image = _transparentBack;
                if (image == null)
                {
                    // Declared as 100 by 100, the same size as Loading. The numbers are set here,
                    // not read from the PNG.
                    image = new ImageInfo(string.Format("{0}transparent_back.png", ResourceMaping.imageFolder))
                    {
                        Height = 100,
                        Width = 100
                    };
                    _transparentBack = image;
                }
                return image;
            }
        }
    }
}
