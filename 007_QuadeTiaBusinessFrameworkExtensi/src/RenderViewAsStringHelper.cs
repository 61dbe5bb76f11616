namespace QuadeTia.Business.FrameworkExtensions {
  using Properties;
  using System.Collections.Generic;
  using System.Text;
  using System.Web;
  using System.Web.Mvc;
  using System.Web.Mvc.Html;

  /// <summary>
  ///   Class for render view as string extention methods</summary>
  public static class RenderViewAsStringHelper {

    /// <summary>
    ///   Renders the view to string.</summary>
    /// <param name="html">The HTML.</param>
    /// <param name="viewName">Name of the view.</param>
    /// <param name="model">The model.</param>
    /// <param name="additionalViewData">The additional view data.</param>
    /// <returns></returns>
    public static string RenderViewToString(this HtmlHelper html, string viewName, object model, Dictionary<string, object> additionalViewData) {
      // Rendering uses the controller context of the controller that owns the current view.
      return html.ViewContext.Controller.ControllerContext.RenderViewToString(viewName, model, additionalViewData);
    }

    /// <summary>
    ///   Renders the view to string.</summary>
    /// <param name="controller">The controller.</param>
    /// <param name="viewName">Name of the view.</param>
    /// <param name="model">The model.</param>
    /// <param name="additionalViewData">The additional view data.</param>
    /// <returns></returns>
    public static string RenderViewToString(this Controller controller, string viewName, object model, Dictionary<string, object> additionalViewData = null) {
      return controller.ControllerContext.RenderViewToString(viewName, model, additionalViewData);
    }

    /// <summary>
    ///   Renders the view to string.</summary>
    /// <param name="context">The context.</param>
    /// <param name="viewName">Name of the view.</param>
    /// <param name="model">The model.</param>
    /// <param name="additionalViewData">Additional info to send to the view.</param>
    /// <returns>The rendered string.</returns>
    private static string RenderViewToString(this ControllerContext context, string viewName, object model, Dictionary<string, object> additionalViewData) {
      // The principal is read before the swap so that the view sees the same user.
      var iPrincipal = context.HttpContext.User;
      var stringBuilder = new StringBuilder();
      var stringWriter = new System.IO.StringWriter(stringBuilder);
      // Everything the view writes goes to stringBuilder instead of the real response.
      var response = new HttpResponse(stringWriter);
      // The current request is reused, so this only works while HttpContext.Current is set.
      var tmpContext = new HttpContext(HttpContext.Current.Request, response);
      var tmpControllerContext = new ControllerContext(new HttpContextWrapper(tmpContext), context.RouteData, context.Controller);
      tmpContext.User = iPrincipal;
      var oldContext = HttpContext.Current;
      // HttpContext.Current is swapped so that view code using it writes to the temporary
      // response. The finally block restores it even if rendering throws.
      HttpContext.Current = tmpContext;
      try {
        // ViewData starts empty, so the caller's ViewData is not passed on. Only the model and
        // additionalViewData reach the view.
        var htmlHelper = new HtmlHelper(new ViewContext(tmpControllerContext, new WebFormView(tmpControllerContext, viewName), new ViewDataDictionary(), new TempDataDictionary(), stringWriter), new ViewPage());
        if (additionalViewData != null && additionalViewData.Count > 0) {
          foreach (var entry in additionalViewData) htmlHelper.ViewData.Add(entry.Key, entry.Value);
        }
        htmlHelper.RenderPartial(viewName, model);
      } finally {
        HttpContext.Current = oldContext;
      }
      // The writer is flushed before the builder is read.
      stringWriter.Flush();
      return stringBuilder.ToString();
    }

  }

}
