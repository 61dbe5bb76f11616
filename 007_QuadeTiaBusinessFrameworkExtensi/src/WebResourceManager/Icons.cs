/*
 * Provides lazily built, process-wide ImageInfo descriptors for icon images, plus helpers that
 * pick a file-type icon from an extension or file name. Every URL starts from
 * ResourceMaping.imageFolder, whose URLs name the Resources action of the Z4AABLATCHAL2
 * controller, which reads resources embedded in the assembly. Each named property follows one
 * pattern. A static backing field starts as null, and the getter builds the ImageInfo on first
 * read with fixed Height and Width. It then stores the object and returns that same object on
 * every later read. The helper methods instead build a new ImageInfo on each call and cache
 * nothing.
 */
namespace QuadeTia.Business.FrameworkExtensions.WebResourceManager
{
    using System.IO;
    using QuadeTia.SmartDialogControls.Infrastructure;

    public class Icons
    {
        /// <summary>
        /// Resolves to ResourceMaping.imageFolder plus 'icons/': the application root prefix
        /// followed by '/Z4AABLATCHAL2/Resources?resource=/WebResources/images/icons/'. A property
        /// appends its file name, and the controller turns 'comments16.png' into the embedded
        /// resource key
        /// 'QuadeTia.Business.FrameworkExtensions.WebResources.images.icons.comments16.png'.
        /// </summary>
        readonly static string iconFolderUrl = ResourceMaping.imageFolder + "icons/";
        /// <summary>
        /// Folder for the file-type images chosen by getImageIconRelativeUrlForExtension. It has
        /// the same prefix as iconFolderUrl but ends in 'fileTypes/'. Both fields are read from
        /// imageFolder once, when this type is initialized.
        /// </summary>
        readonly static string fileTypeFolderUrl = ResourceMaping.imageFolder + "fileTypes/";


        /// <summary>
        /// Cache for Comments16. The Height and Width set in each getter are fixed declarations,
        /// not read from the image. If a file is replaced with one of another size, the numbers
        /// must be edited as well.
        /// </summary>
        static ImageInfo _comments16;
        public static ImageInfo Comments16
        {
            get
            {
                // Reading the field into a local once keeps the null test and the returned
                // reference on the same value.
                var image = _comments16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}comments16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    // Writing back is what makes every later read return this instance. The object
                    // is shared by all callers and its Height and Width are settable, so a caller
                    // that changes them changes them for everyone.
                    _comments16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Edit.png, with a capital E, is a separate file from the edit.gif behind EditWithText;
        /// the two differ only by case and extension. The controller keeps the case as written, and
        /// manifest resource lookup is case-sensitive.
        /// </summary>
        static ImageInfo _edit16;
        public static ImageInfo Edit16
        {
            get
            {

                ImageInfo image = _edit16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}Edit.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _edit16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// 32-pixel partner of Edit16, read from Edit32.png, which also starts with a capital E.
        /// </summary>
        static ImageInfo _edit32;
        public static ImageInfo Edit32
        {
            get
            {
                ImageInfo image = _edit32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}Edit32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _edit32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Delete.png is the 16-pixel delete icon. Delete32 further down uses the lower-case
        /// delete32.png, and Delete7271 uses a third file.
        /// </summary>
        static ImageInfo _delete16;
        public static ImageInfo Delete16
        {
            get
            {
                ImageInfo image = _delete16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}Delete.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _delete16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// The only non-square delete image: 72 wide by 71 high, matching delete72_71.png, where
        /// the width comes first in the name. The initializer lists Height before Width, so keep
        /// the two numbers apart when editing.
        /// </summary>
        static ImageInfo _delete7271;
        public static ImageInfo Delete7271
        {
            get
            {
                ImageInfo image = _delete7271;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}delete72_71.png", iconFolderUrl))
                    {
                        Height = 71,
                        Width = 72
                    };
                    _delete7271 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// The field drops the size suffix that the property carries. The file calendar.gif has no
        /// size in its name, so 16 by 16 here is the only record of its dimensions.
        /// </summary>
        static ImageInfo _calendar;
        public static ImageInfo Calendar16
        {
            get
            {
                ImageInfo image = _calendar;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}calendar.gif", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _calendar = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 32-pixel save icon; Save16 further down is its 16-pixel partner, read from save16.png.
        /// </summary>
        static ImageInfo _save32;
        public static ImageInfo Save32
        {
            get
            {
                ImageInfo image = _save32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}save32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _save32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 16-pixel confirm icon from ok16.png. There is no 32-pixel partner in this class.
        /// </summary>
        static ImageInfo _ok16;
        public static ImageInfo Ok16
        {
            get
            {
                ImageInfo image = _ok16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}ok16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _ok16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Pairs with Cancel16 below. Both come from PNG files whose names carry the size.
        /// </summary>
        static ImageInfo _cancel32;
        public static ImageInfo Cancel32
        {
            get
            {
                ImageInfo image = _cancel32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}cancel32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _cancel32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Only a 32-pixel home icon is defined in this class.
        /// </summary>
        static ImageInfo _home32;
        public static ImageInfo Home32
        {
            get
            {
                ImageInfo image = _home32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}home32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _home32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// The property name carries no size, but the image is declared as 24 by 24, the only
        /// 24-pixel icon in this class.
        /// </summary>
        static ImageInfo _print;
        public static ImageInfo Print
        {
            get
            {
                ImageInfo image = _print;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}print.gif", iconFolderUrl))
                    {
                        Height = 24,
                        Width = 24
                    };
                    _print = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 16-pixel partner of Save32, following the same name-plus-size PNG scheme.
        /// </summary>
        static ImageInfo _save16;
        public static ImageInfo Save16
        {
            get
            {
                ImageInfo image = _save16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}save16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _save16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 16-pixel partner of Cancel32.
        /// </summary>
        static ImageInfo _cancel16;
        public static ImageInfo Cancel16
        {
            get
            {
                ImageInfo image = _cancel16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}cancel16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _cancel16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// The file name add_32.png has an underscore that add16.png, used by Add16, lacks. The
        /// names follow no shared pattern, so each must match its resource exactly.
        /// </summary>
        static ImageInfo _add32;
        public static ImageInfo Add32
        {
            get
            {
                ImageInfo image = _add32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}add_32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _add32 = image;
                }
                return image;
            }
        }
        static ImageInfo _add16;
        public static ImageInfo Add16
        {
            get
            {
                ImageInfo image = _add16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}add16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _add16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Pairs with Back16 further down; both read PNG files named with their size.
        /// </summary>
        static ImageInfo _back32;
        public static ImageInfo Back32
        {
            get
            {
                ImageInfo image = _back32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}back32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _back32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// Read from i_like16.png. LikePress below is a separate, larger image from Like.png.
        /// </summary>
        static ImageInfo _like16;
        public static ImageInfo Like16
        {
            get
            {
                ImageInfo image = _like16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}i_like16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _like16 = image;
                }
                return image;
            }
        }


        /// <summary>
        /// GIF source. Only the extension differs from the PNG-based icons; the caching is
        /// identical.
        /// </summary>
        static ImageInfo _priority16;
        public static ImageInfo Priority16
        {
            get
            {
                ImageInfo image = _priority16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}priority16.gif", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _priority16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// search16.gif serves 16 pixels while Search32 uses search32.png, so the two sizes are
        /// different formats.
        /// </summary>
        static ImageInfo _search16;
        public static ImageInfo Search16
        {
            get
            {
                ImageInfo image = _search16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}search16.gif", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _search16 = image;
                }
                return image;
            }
        }


        /// <summary>
        /// 16-pixel clear icon from clear16.png.
        /// </summary>
        static ImageInfo _clear16;
        public static ImageInfo Clear16
        {
            get
            {
                ImageInfo image = _clear16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}clear16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _clear16 = image;
                }
                return image;
            }
        }


        /// <summary>
        /// delete32.png is lower case, unlike Delete.png behind Delete16; the case in each string
        /// must match its resource.
        /// </summary>
        static ImageInfo _delete32;
        public static ImageInfo Delete32
        {
            get
            {
                ImageInfo image = _delete32;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}delete32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _delete32 = image;
                }
                return image;
            }
        }


        /// <summary>
        /// Close16 and Close32 share one naming scheme: 'close', then the size, then '.png'.
        /// </summary>
        static ImageInfo _close16;
        public static ImageInfo Close16
        {
            get
            {
                ImageInfo image = _close16;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}close16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _close16 = image;
                }
                return image;
            }
        }
        static ImageInfo _close32;
        public static ImageInfo Close32
        {
            get
            {
                ImageInfo image = _close32;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}close32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _close32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// The property is spelled ReOpen, while the field and the files use 'reopen'. Only the
        /// file string matters for lookup.
        /// </summary>
        static ImageInfo _reopen16;
        public static ImageInfo ReOpen16
        {
            get
            {
                ImageInfo image = _reopen16;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}reopen16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _reopen16 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 32-pixel partner of ReOpen16, from reopen32.png.
        /// </summary>
        static ImageInfo _reopen32;
        public static ImageInfo ReOpen32
        {
            get
            {
                ImageInfo image = _reopen32;
                if (image == null)
                {
                    image = new
                        ImageInfo(string.Format("{0}reopen32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _reopen32 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// PNG, unlike the GIF behind Search16.
        /// </summary>
        static ImageInfo _search32;
        public static ImageInfo Search32
        {
            get
            {
                ImageInfo image = _search32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}search32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _search32 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// reset32.gif is declared as 32 by 32. There is no 16-pixel reset icon in this class.
        /// </summary>
        static ImageInfo _reset32;
        public static ImageInfo Reset32
        {
            get
            {
                ImageInfo image = _reset32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}reset32.gif", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _reset32 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// 16-pixel partner of Back32.
        /// </summary>
        static ImageInfo _back16;
        public static ImageInfo Back16
        {
            get
            {
                ImageInfo image = _back16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}back16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _back16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// The file name uses underscores, reply_to_post16.gif, while the property uses camel case.
        /// </summary>
        static ImageInfo _replyToPost16;
        public static ImageInfo ReplyToPost16
        {
            get
            {
                ImageInfo image = _replyToPost16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}reply_to_post16.gif", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _replyToPost16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// GIF download icon, declared as 16 by 16.
        /// </summary>
        static ImageInfo _download16;
        public static ImageInfo Download16
        {
            get
            {
                ImageInfo image = _download16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}download16.gif", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _download16 = image;
                }
                return image;
            }
        }


        /// <summary>
        /// addBug32.png keeps camel case inside the file name, and resource lookup must match it
        /// exactly.
        /// </summary>
        static ImageInfo _addBug32;
        public static ImageInfo AddBug32
        {
            get
            {
                ImageInfo image = _addBug32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}addBug32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _addBug32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// The property says FeatureReq, but the file is addFeature32.gif. Renaming either side
        /// silently breaks the link, because nothing checks that the file exists.
        /// </summary>
        static ImageInfo _addFeatureReq32;
        public static ImageInfo AddFeatureReq32
        {
            get
            {
                ImageInfo image = _addFeatureReq32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}addFeature32.gif", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _addFeatureReq32 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// 16-pixel top icon from top16.png.
        /// </summary>
        static ImageInfo _top16;
        public static ImageInfo Top16
        {
            get
            {
                ImageInfo image = _top16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}top16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _top16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// A wide 39 by 19 image from edit.gif, as opposed to the square Edit16 and Edit32.
        /// </summary>
        static ImageInfo _editWithText;
        public static ImageInfo EditWithText
        {
            get
            {
                ImageInfo image = _editWithText;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}edit.gif", iconFolderUrl))
                    {
                        Height = 19,
                        Width = 39
                    };
                    _editWithText = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 16-pixel undo icon from undo16.png.
        /// </summary>
        static ImageInfo _undo16;
        public static ImageInfo Undo16
        {
            get
            {
                ImageInfo image = _undo16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}undo16.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _undo16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// 32-pixel RSS icon; there is no smaller variant in this class.
        /// </summary>
        static ImageInfo _rss32;
        public static ImageInfo Rss32
        {
            get
            {
                ImageInfo image = _rss32;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}rss32.png", iconFolderUrl))
                    {
                        Height = 32,
                        Width = 32
                    };
                    _rss32 = image;
                }
                return image;
            }
        }
        /// <summary>
        /// 60 wide by 23 high, from Like.png. This initializer sets Width before Height, the
        /// reverse of most properties above; the order has no effect because both are plain
        /// assignments.
        /// </summary>
        static ImageInfo _likePress;
        public static ImageInfo LikePress
        {
            get
            {
                ImageInfo image = _likePress;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}Like.png", iconFolderUrl))
                    {
                        Width = 60,
                        Height = 23
                    };
                    _likePress = image;
                }
                return image;
            }
        }


        /// <summary>
        /// The name gives no size. Cartb.gif is declared as 20 by 20.
        /// </summary>
        static ImageInfo _cartSmall;
        public static ImageInfo CartSmall
        {
            get
            {
                ImageInfo image = _cartSmall;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}Cartb.gif", iconFolderUrl))
                    {
                        Width = 20,
                        Height = 20
                    };
                    _cartSmall = image;
                }
                return image;
            }
        }


        /// <summary>
        /// 16-pixel send icon from send16.png.
        /// </summary>
        static ImageInfo _send16;
        public static ImageInfo Send16
        {
            get
            {
                ImageInfo image = _send16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}send16.png", iconFolderUrl))
                    {
                        Width = 16,
                        Height = 16
                    };
                    _send16 = image;
                }
                return image;
            }
        }

        #region  Helpers
        /// <summary>
        /// Builds an uncached ImageInfo with no Height or Width set. fileName is appended to
        /// iconFolderUrl as given, so 'save16.png' yields the same URL as Save16 but a new object.
        /// </summary>
        public static ImageInfo GetIconByFileName(string fileName)
        {
            return new ImageInfo(string.Format("{0}{1}", iconFolderUrl, fileName));
        }

        /// <summary>
        /// Accepts extension with or without dot. But always without dot is preferred.
        /// </summary>
        public static ImageInfo GetFileTypeIconForExtension(string extension)
        {
            // The lookup returns null only when extension is null. Any other input, even an empty
            // string, maps to at least unknown.gif.
            string urlRelative = getImageIconRelativeUrlForExtension(extension);
            // A null extension gives an ImageInfo with an empty URL and no size rather than a null
            // reference, so callers can dereference the result.
            if (urlRelative == null)
                return new ImageInfo("");
            return new ImageInfo(urlRelative) { Height = 16, Width = 16 };
        }

        /// <summary>
        /// Works like GetFileTypeIconForExtension but takes a whole file name. For 'Report.DOCX',
        /// Path.GetExtension gives '.DOCX', which the lookup lowercases to '.docx' and maps to
        /// doc.gif.
        /// </summary>
        public static ImageInfo GetFileTypeIconForFileName(string fileName)
        {
            // A name without an extension yields an empty string, not null, so 'README' ends at
            // unknown.gif. A null fileName yields null here.
            var extension = Path.GetExtension(fileName);
            string urlRelative = extension == null ? null : getImageIconRelativeUrlForExtension(extension);
            if (urlRelative == null)
                return new ImageInfo("");
            return new ImageInfo(urlRelative) { Height = 16, Width = 16 };
        }

        /// <summary>
        /// Maps an extension, with or without its dot and in any letter case, to a URL under
        /// fileTypeFolderUrl. It returns null only for null input.
        /// </summary>
        static string getImageIconRelativeUrlForExtension(string extension)
        {
            if (extension == null)
                return null;
            // Normalises to exactly one leading dot in lower case: 'PDF', '.pdf' and '..pdf' all
            // become '.pdf'. An empty string becomes '.', which reaches the default branch.
            extension = "." + extension.ToLower().TrimStart('.');
            string urlRelative;
            // Only the exact strings in the case labels match. Several share one image, for
            // example .doc and .docx both use doc.gif.
            switch (extension)
            {
                case ".zip":
                    urlRelative = fileTypeFolderUrl + "zip.gif";
                    break;
                case ".doc":
                case ".docx":
                    urlRelative = fileTypeFolderUrl + "doc.gif";
                    break;
                case ".ppt":
                    urlRelative = fileTypeFolderUrl + "ppt.gif";
                    break;
                case ".xls":
                case ".xlsx":
                    urlRelative = fileTypeFolderUrl + "excel.gif";
                    break;
                case ".txt":
                    urlRelative = fileTypeFolderUrl + "text.gif";
                    break;
                case ".cs":
                    urlRelative = fileTypeFolderUrl + "cs.gif";
                    break;
                case ".vb":
                    urlRelative = fileTypeFolderUrl + "vb.gif";
                    break;
                case ".aspx":
                    urlRelative = fileTypeFolderUrl + "aspx.gif";
                    break;
                case ".asmx":
                    urlRelative = fileTypeFolderUrl + "asmx.gif";
                    break;
                // All four listed raster formats share image.png, which is a PNG even when the
                // file being described is a GIF or BMP.
                case ".jpg":
                case ".bmp":
                case ".png":
                case ".gif":
                    urlRelative = fileTypeFolderUrl + "image.png";
                    break;
                case ".pdf":
                    urlRelative = fileTypeFolderUrl + "pdf.png";
                    break;
                case ".sql":
                    urlRelative = fileTypeFolderUrl + "sql.gif";
                    break;
                case ".mov":
                case ".avi":
                case ".mpeg":
                case ".mpg":
                    urlRelative = fileTypeFolderUrl + "video.gif";
                    break;
                case ".mp3":
                case ".wav":
                    urlRelative = fileTypeFolderUrl + "sound.png";
                    break;
                case ".html":
                case ".htm":
                    urlRelative = fileTypeFolderUrl + "html.png";
                    break;
                case ".chm":
                    urlRelative = fileTypeFolderUrl + "chm.png";
                    break;
                case ".swf":
                    urlRelative = fileTypeFolderUrl + "swf.gif";
                    break;
                case ".fla":
                    urlRelative = fileTypeFolderUrl + "fla.gif";
                    break;
                case ".exe":
                    urlRelative = fileTypeFolderUrl + "exe.gif";
                    break;
                case ".dll":
                    urlRelative = fileTypeFolderUrl + "dll.png";
                    break;

                case ".css":
                    urlRelative = fileTypeFolderUrl + "css.png";
                    break;
                case ".xml":
                    urlRelative = fileTypeFolderUrl + "xml.gif";
                    break;


                // Every unlisted extension lands here, which is why the method returns a URL for
                // any non-null input.
                default:
                    urlRelative = fileTypeFolderUrl + "unknown.gif";
                    break;
            }
            return urlRelative;
        }
        #endregion

        /// <summary>
        /// The file names start with a digit, 2leftarrow.png and 2rightarrow.png, which the
        /// property names spell as Two.
        /// </summary>
        static ImageInfo _twoLeftArrow16;
        public static ImageInfo TwoLeftArrow16
        {
            get
            {
                ImageInfo image = _twoLeftArrow16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}2leftarrow.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _twoLeftArrow16 = image;
                }
                return image;
            }
        }

        static ImageInfo _twoRightArrow16;
        public static ImageInfo TwoRightArrow16
        {
            get
            {
                ImageInfo image = _twoRightArrow16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}2rightarrow.png", iconFolderUrl))
                    {
                        Height = 16,
                        Width = 16
                    };
                    _twoRightArrow16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// Declared as 22 by 22, a size used by no other icon in this class.
        /// </summary>
        static ImageInfo _favourite22;
        public static ImageInfo Favourite22
        {
            get 
            {
                ImageInfo image = _favourite22;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}favourite22.png", iconFolderUrl))
                    {
                        Width = 22,
                        Height = 22
                    };
                    _favourite22 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// 16-pixel phone icon from phone16.png.
        /// </summary>
        static ImageInfo _phone16;
        public static ImageInfo Phone16
        {
            get
            {
                ImageInfo image = _phone16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}phone16.png", iconFolderUrl))
                    {
                        Width = 16,
                        Height = 16
                    };
                    _phone16 = image;
                }
                return image;
            }
        }

        /// <summary>
        /// The file email.gif carries no size in its name, even though the property does. The 16 by
        /// 16 here is the only record of it.
        /// </summary>
        static ImageInfo _email16;
        public static ImageInfo Email16
        {
            get
            {
                ImageInfo image = _email16;
                if (image == null)
                {
                    image = new ImageInfo(string.Format("{0}email.gif", iconFolderUrl))
                    {
                        Width = 16,
                        Height = 16
                    };
                    _email16 = image;
                }
                return image;
            }
        }
    }
}
