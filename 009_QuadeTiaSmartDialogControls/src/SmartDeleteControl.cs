/*
 * Renders a delete button as a clickable img. Its onClick calls spice_controls_SmartDelete with
 * the delete URL, the control id, the key value, the confirm flag and the Ok and Cancel image
 * URLs. Beside the button it places a hidden progress image with id "<id>_Progress" and a hidden
 * div "<id>_afterTask" holding the after-delete task's JSON. The client can find both by the
 * control id. DeleteControlSetting carries these options and their defaults.
 */
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.AfterServerResponseTasks;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls
{
    public class SmartDeleteControl
    {
        public class DeleteControlSetting
        {
            public string id { get; set; }
            public DeleteControlSetting(string deleteActionUrl)
            {
                ShowConfirmDialog = true;
                Method = SubmitMethod.Post;
                ButtonTitle = "Delete";
                DeleteActionUrl = deleteActionUrl;
                // By default the after-delete task hides the element matched by "tr", using the
                // Closest selection type.
                AfterDeleteAction = new HideElementTask("tr");
            }

            public string DeleteActionUrl { get; private set; }

            public bool ShowConfirmDialog { get; set; }

            public string ButtonTitle { get; set; }

            public ImageInfo imageSrc { get; set; }

            public IAfterServerResponseTask AfterDeleteAction { get; set; }

            public SubmitMethod Method { get; set; }

            public enum SubmitMethod
            {
                Get, Post
            }

            public string KeyName{get;set;}

            public string KeyValue{get;set;}
        }

        public MvcHtmlString RenderControl(HtmlHelper helper, DeleteControlSetting setting)
        {

            if (string.IsNullOrEmpty(setting.id))
            {
                // The generated id is written back into the setting, so the caller's object keeps
                // it after rendering.
                setting.id = RandomWord.Generate(15);
            }

            string deleteActionUrl = setting.DeleteActionUrl;
            if (!string.IsNullOrEmpty(setting.KeyName))
            {
                // Appends the key as a query parameter. With KeyName id and KeyValue 5,
                // /Item/Delete becomes /Item/Delete?id=5, and /Item/Delete?x=1 becomes
                // /Item/Delete?x=1&id=5.
                string separator = setting.DeleteActionUrl.Contains("?") ? "&" : "?";
                deleteActionUrl = string.Format("{0}{1}{2}={3}", setting.DeleteActionUrl, separator, setting.KeyName, HttpUtility.UrlEncode(setting.KeyValue));
            }

            // ShowConfirmDialog formats as True or False, so the client receives the string 'True'
            // or 'False'.
            string action = string.Format("spice_controls_SmartDelete('{0}', '{1}','{2}', '{3}', '{4}', '{5}');",
                                          HttpUtility.JavaScriptStringEncode(deleteActionUrl),
                                          HttpUtility.JavaScriptStringEncode(setting.id),
                                          HttpUtility.JavaScriptStringEncode(setting.KeyValue),
                                          setting.ShowConfirmDialog,
                                          HttpUtility.JavaScriptStringEncode(Images.Ok16.Url),
                                          HttpUtility.JavaScriptStringEncode(Images.Cancel16.Url));

            // A custom image whose size is unset (-1) gets no height or width attribute below.
            var image = setting.imageSrc ?? Images.Delete16;

            //Generate the delete image
            TagBuilder tb = new TagBuilder("img");
            tb.MergeAttribute("src", image.Url);
            tb.MergeAttribute("alt", setting.ButtonTitle);
            tb.MergeAttribute("title", setting.ButtonTitle);
            tb.MergeAttribute("id", setting.id);
            tb.MergeAttribute("style", "cursor:pointer;");
            tb.MergeAttribute("onClick", action);

            if (image.Height != -1)
            {
                tb.MergeAttribute("height", image.Height.ToString(CultureInfo.InvariantCulture));
            }
            if (image.Width != -1)
            {
                tb.MergeAttribute("width", image.Width.ToString(CultureInfo.InvariantCulture));
            }

            //A progress image
            string imageProgress = Images.Progress32.ToHtmlString("Delete in progress ....", "display:none;", setting.id + "_Progress");

            // The task is formatted through its ToString, giving its JSON. A null task yields an
            // empty div.
            string afterTask = string.Format("<div style=\"display:none;\" id=\"{0}_afterTask\">{1}</div>", setting.id, setting.AfterDeleteAction);
            //Since this control does not have a form, we need to remember the task with each control
            //this will be read later

            return MvcHtmlString.Create(tb.ToString(TagRenderMode.SelfClosing) + imageProgress + afterTask);
        }
    }
}
