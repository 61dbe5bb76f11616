/*
 * Describes an image by URL and optional size, and renders it as a self-closing img tag. Height
 * and Width use -1 to mean unset, and an unset dimension is left out of the tag. ToHtmlString adds
 * style, title, alt and id. ToMvcHtmlString wraps that same markup, and Render writes it.
 */
using System.Globalization;
using System.Web.Mvc;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    public class ImageInfo
    {

        public ImageInfo(string url)
        {
            Url = url;
            // -1 marks the dimension as unset. A value of 0 is treated as real and is written out.
            Height = -1;
            Width = -1;
        }

        public string Url { get; private set; }

        public int Height { get; set; }

        public int Width { get; set; }

        public override string ToString()
        {
            TagBuilder tb = new TagBuilder("img");
            tb.MergeAttribute("src", Url);
            if (Height != -1)
            {
                tb.MergeAttribute("height", Height.ToString(CultureInfo.InvariantCulture));
            }
            if (Width != -1)
            {
                tb.MergeAttribute("width", Width.ToString(CultureInfo.InvariantCulture));
            }

            return tb.ToString(TagRenderMode.SelfClosing);
        }

        public string ToHtmlString(string title, string cssStyle = null, string id = null)
        {
            TagBuilder tb = new TagBuilder("img");
            tb.MergeAttribute("src", Url);
            // A null style falls back to the default padding and alignment. An empty string is
            // kept as it is.
            tb.MergeAttribute("style", cssStyle ??  "padding-bottom:4px;vertical-align:middle;");
            // The title "-" sets alt to "-" but adds no title tooltip. A null or empty title adds
            // neither attribute.
            if (!string.IsNullOrEmpty(title))
            {
                //support hidden title
                if(title != "-") tb.MergeAttribute("title", title);
                tb.MergeAttribute("alt", title);
            }
            if (id != null)
            {
                tb.MergeAttribute("id", id);
            }

            if (Height != -1)
            {
                tb.MergeAttribute("height", Height.ToString(CultureInfo.InvariantCulture));
            }
            if (Width != -1)
            {
                tb.MergeAttribute("width", Width.ToString(CultureInfo.InvariantCulture));
            }

            return tb.ToString(TagRenderMode.SelfClosing);
        }

        public MvcHtmlString ToMvcHtmlString(string title, string cssStyle = null, string id = null)
        {
            return new MvcHtmlString(ToHtmlString(title, cssStyle, id));
        }

        public void Render(string title = null, string cssStyle= null, string id = null)
        {
            // Writes directly to the current HTTP response, so it needs an active request.
            System.Web.HttpContext.Current.Response.Write(ToHtmlString(title, cssStyle, id));
        }
    }
}
