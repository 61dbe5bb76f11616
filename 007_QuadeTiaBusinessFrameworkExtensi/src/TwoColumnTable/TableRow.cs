/*
 * Provides the chainable object returned by the TwoColumnTable helper. Each Add call forwards its
 * expression, its options and the view's HtmlHelper to the shared TwoColumnFormTableBuilder, then
 * returns a new TableRow over the same builder and helper. Because every instance in a chain
 * shares that builder, rows accumulate in call order whichever returned instance is used next. As
 * an IHtmlString the chain can be written directly into a Razor view, which takes the builder's
 * ToString output without HTML-encoding it.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace QuadeTia.Business.FrameworkExtensions.TwoColumnTable {

    public class TableRow<TModel> : IHtmlString{
        /// <summary>
        /// This one builder, shared by every TableRow in a chain, collects all added rows.
        /// </summary>
        readonly TwoColumnFormTableBuilder _colBldr;
        readonly HtmlHelper<TModel> _htmlHelper;

        public TableRow(TwoColumnFormTableBuilder colBldr, HtmlHelper<TModel> htmlHelper) {
            _colBldr = colBldr;
            _htmlHelper = htmlHelper;
        }

        /// <summary>
        /// htmlEncode defaults to false, so encoding must be requested explicitly.
        /// </summary>
        public TableRow<TModel> AddDisplayRow<TValue>(Expression<Func<TModel, TValue>> expression, 
            bool showLabelColumn = true,bool htmlEncode = false) {
            _colBldr.AddDisplayRow(_htmlHelper, expression, showLabelColumn,htmlEncode);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        /// <summary>
        /// Caller-built markup is forwarded along with the expression instead of being generated
        /// from the model.
        /// </summary>
        public TableRow<TModel> AddDisplayRow<TValue>(Expression<Func<TModel, TValue>> expression,
            MvcHtmlString displayHtml, bool showLabelColumn = true) {
            _colBldr.AddDisplayRow<TModel, TValue>(_htmlHelper, expression, displayHtml, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        /// <summary>
        /// Forwards a named display template and extra view data for that template.
        /// </summary>
        public TableRow<TModel> AddDisplayRow<TValue>(Expression<Func<TModel, TValue>> expression,
            object additionalViewData, string displayTemplateName, bool showLabelColumn = true) {
            _colBldr.AddDisplayRow(_htmlHelper, expression, additionalViewData, displayTemplateName, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        public TableRow<TModel> AddDisplayRow<TValue>(Expression<Func<TModel, TValue>> expression,
            string displayHtml, bool showLabelColumn = true) {
            _colBldr.AddDisplayRow(_htmlHelper, expression, displayHtml, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }

        /// <summary>
        /// The validation message and the label column are both on unless turned off.
        /// </summary>
        public TableRow<TModel> AddEditorRow<TValue>(Expression<Func<TModel, TValue>> expression, 
            bool showValidationMessage = true, bool showLabelColumn = true) {
            _colBldr.AddEditorRow(_htmlHelper, expression, showValidationMessage, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        public TableRow<TModel> AddEditorRow<TValue>(Expression<Func<TModel, TValue>> expression,
            MvcHtmlString editorHtml, bool showValidationMessage = true, bool showLabelColumn = true) {
            _colBldr.AddEditorRow<TModel, TValue>(_htmlHelper, expression, editorHtml, showValidationMessage, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        /// <summary>
        /// Forwards a named editor template and extra view data for that template.
        /// </summary>
        public TableRow<TModel> AddEditorRow<TValue>(Expression<Func<TModel, TValue>> expression,
            object additionalViewData, string editorTemplateName,bool showValidationMessage = true, bool showLabelColumn = true) {
            _colBldr.AddEditorRow(_htmlHelper, expression,additionalViewData, editorTemplateName,showValidationMessage,showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }
        public TableRow<TModel> AddEditorRow<TValue>(Expression<Func<TModel, TValue>> expression,
            string editorHtml, bool showValidationMessage = true, bool showLabelColumn = true) {
            _colBldr.AddEditorRow(_htmlHelper, expression, editorHtml, showValidationMessage, showLabelColumn);
            return new TableRow<TModel>(_colBldr, _htmlHelper);
        }

        /// <summary>
        /// Returns the builder's own MvcHtmlString, for callers that need that type instead of
        /// IHtmlString.
        /// </summary>
        public MvcHtmlString ToMvcHtmlString() {
            return _colBldr.ToMvcHtmlString();
        }
        /// <summary>
        /// Razor calls this member of IHtmlString when rendering the chain.
        /// </summary>
        public string ToHtmlString() {
            return _colBldr.ToString();
        }
    }
}
