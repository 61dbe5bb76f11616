/*
 * Sanitizes user-supplied HTML against fixed allow-lists and returns only the body's inner markup.
 * CleanBodyHtml wraps bare fragments in an html/body shell, parses them with HtmlAgilityPack,
 * strips comments, then hands the tree to processNode. processNode recurses through allowed
 * elements, keeping only listed attributes; it passes style values to cleanStyle and URL
 * attributes to isAllowedUrl. Disallowed elements are emptied and renamed PRE, and blank PRE nodes
 * directly under body are dropped before the body's inner HTML is returned trimmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace QuadeTia.Business.FrameworkExtensions.InputFilters {
  public static class SafeHtml {

    #region allowedElements
    /// <summary>
    /// Must stay sorted by the default string comparer, because processNode looks names up with
    /// Array.BinarySearch and an out-of-order entry would be reported as missing.
    /// </summary>
    private static readonly string[] allowedElements = {
      "!DOCTYPE",
      "#DOCUMENT",
      "#TEXT",
      "A",
      "ACRONYM",
      "ADDRESS",
      "AREA",
      "B",
      "BASEFONT",
      "BDO",
      "BIG",
      "BLOCKQUOTE",
      "BODY",
      "BR",
      "CAPTION",
      "CENTER",
      "CITE",
      "CODE",
      "COL",
      "COLGROUP",
      "DD",
      "DEL",
      "DFN",
      "DIR",
      "DIV",
      "DL",
      "EM",
      "FONT",
      "H1",
      "H2",
      "H3",
      "H4",
      "H5",
      "H6",
      "HEAD",
      "HR",
      "HTML",
      "I",
      "IMG",
      "INS",
      "KBD",
      "LABEL",
      "LI",
      "LISTING",
      "MAP",
      "MARQUEE",
      "MENU",
      "NOBR",
      "NOSCRIPT",
      "OL",
      "P",
      "PRE",
      "Q",
      "RT",
      "RUBY",
      "S",
      "SAMP",
      "SMALL",
      "SPAN",
      "STRIKE",
      "STRONG",
      "SUB",
      "SUP",
      "TABLE",
      "TBODY",
      "TD",
      "TFOOT",
      "TH",
      "THEAD",
      "TITLE",
      "TR",
      "TT",
      "U",
      "UL",
      "VAR",
      "WBR",
      "XMP"
    };
    #endregion

    #region allowedAttributes
    /// <summary>
    /// Same sorting rule as allowedElements, since attribute names are also found with
    /// Array.BinarySearch after ToUpperInvariant.
    /// </summary>
    private static readonly string[] allowedAttributes = {
      "ABBR",
      "ADDITIVE",
      "ALIGN",
      "ALLOWTRANSPARENCY",
      "ALT",
      "ATOMICSELECTION",
      "AXIS",
      "BACKGROUND",
      "BGCOLOR",
      "BGPROPERTIES",
      "BORDER",
      "BORDERCOLOR",
      "CAPTION",
      "CELLPADDING",
      "CELLSPACING",
      "CITE",
      "CLEAR",
      "COLOR",
      "COLS",
      "COLSPAN",
      "COMPACT",
      "COORDS",
      "DIR",
      "DISABLED",
      "DYNSRC",
      "FACE",
      "FGCOLOR",
      "FONT",
      "HEADERS",
      "HEIGHT",
      "HREF",
      "HREFLANG",
      "HSPACE",
      "ID",
      "LENGTH",
      "LINK",
      "LOWSRC",
      "MEDIA",
      "NAME",
      "NOHREF",
      "NOSHADE",
      "NOWRAP",
      "REL",
      "REV",
      "ROWS",
      "ROWSPAN",
      "SCROLL",
      "SHAPE",
      "SIZE",
      "SPAN",
      "SRC",
      "START",
      "STYLE",
      "TARGET",
      "TEXT",
      "TITLE",
      "TYPE",
      "UNSELECTABLE",
      "URN",
      "VALIGN",
      "VALUE",
      "VSPACE",
      "WIDTH",
      "WRAP"
    };
    #endregion

    /// <summary>
    /// Looked up with Array.IndexOf, so order does not matter here.
    /// </summary>
    private static readonly string[] urlAttributes = { "BACKGROUND", "DYNSRC", "HREF", "LOWSRC", "SRC" };

    /// <summary>
    /// isAllowedUrl compares these against the scheme case-insensitively.
    /// </summary>
    private static readonly string[] allowedUrlSchemes = { Uri.UriSchemeHttp, Uri.UriSchemeHttps, Uri.UriSchemeFtp, Uri.UriSchemeMailto };

    // The properties behavior, position, top and left (not margin-top or text-align:left) and script in styles.
    private static readonly Regex unsafeStyleFeatures = new Regex(@"(?<![-\w])(behavior|position|top|left)(?=\s*:)|expression\s*\(|-moz-binding|(java|vb)script\s*:", RegexOptions.IgnoreCase);
    
    /// <summary>
    ///   Removes everything except allowed elements and allowed attributes from HTML.
    ///   Removes not allowed elements and not allowed attributes;
    ///   Removes body element.
    ///   Copies all allowed elements to result.
    ///   Adds rel="nofollow" to all "a" elements.
    ///</summary>
    ///<param name="html">Source HTML to clean.</param>
    public static string CleanBodyHtml(string html) {
      // The check is a case-sensitive substring test anywhere in the input, so only text
      // containing "<html" is parsed as a full document.
      if (!html.Contains("<html"))  html = string.Format("<html><head></head><body>{0}</body></html>", html);
      var htmlDoc = new HtmlDocument();
      htmlDoc.LoadHtml(html);
      // Comment nodes are named "#comment", which is not in allowedElements, so removing them
      // first keeps them from being turned into PRE nodes.
      foreach (var comment in htmlDoc.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Comment).ToList()) comment.Remove();
      processNode(htmlDoc.DocumentNode);
      var bodyNode = htmlDoc.DocumentNode.SelectSingleNode("/html/body");
      // A document that contains "<html" but has no body element yields an empty string.
      if (bodyNode == null)  return string.Empty;
      // Only PRE nodes that are direct children of body are checked; blank PRE nodes nested deeper
      // are kept.
      var prenodes = htmlDoc.DocumentNode.SelectNodes("/html/body/pre");
      if (prenodes != null) {
        foreach(var node in prenodes) if (string.IsNullOrWhiteSpace(node.InnerHtml)) node.Remove();
      }
      return bodyNode.InnerHtml.Trim();
    }

    /// <summary>
    ///   Processes the node.
    ///   Removes not allowed attributes;
    ///   Fix style attribute - remove features available in IE only and script features.
    ///</summary>
    ///<param name="node">
    ///   Node to process.</param>
    private static void processNode(HtmlNode node) {
      // Any existing rel on an anchor is replaced, so every kept link ends up with rel="nofollow".
      if (node.Name.Equals("a", StringComparison.OrdinalIgnoreCase)) {
        if (node.Attributes.Contains("rel"))  node.Attributes.Remove("rel");
        node.Attributes.Add("rel", "nofollow");
      }
      // RemoveAll drops the children and attributes, so the element's content is discarded and
      // never visited; for example <script>x</script> becomes an empty PRE.
      if (Array.BinarySearch(allowedElements, node.Name.ToUpperInvariant()) < 0) {
        node.Name = "PRE";
        node.RemoveAll();
      } else {
        // Removals are collected and applied after the loop so the attribute collection is not
        // changed while it is being enumerated.
        var delAttributes = new List<HtmlAttribute>();
        HtmlAttribute atr;
        foreach (var attribute in node.Attributes) {
          atr = attribute;
          if (Array.BinarySearch(allowedAttributes, atr.Name.ToUpperInvariant()) < 0)  delAttributes.Add(atr);
          else {
            if (atr.Name.ToUpperInvariant() == "STYLE") cleanStyle(atr);
            else if (Array.IndexOf(urlAttributes, atr.Name.ToUpperInvariant()) >= 0 && !isAllowedUrl(atr.Value)) delAttributes.Add(atr);
          }
        }
        foreach (var delAttribute in delAttributes) {
          node.Attributes.Remove(delAttribute);
        }
        // Recursion happens only for allowed elements, since disallowed ones were emptied above.
        foreach (var childNode in node.ChildNodes)  processNode(childNode);
      }
    }

    /// <summary>
    ///   Checks that a URL is relative or uses a web or mail scheme.
    /// </summary>
    private static bool isAllowedUrl(string value) {
      if (string.IsNullOrEmpty(value)) return true;
      // Entities are decoded and every character up to and including space is dropped, so
      // "java&#9;script:x" becomes "javascript:x" before the scheme test.
      var url = new string(HtmlEntity.DeEntitize(value).Where(c => c > ' ').ToArray());
      var colon = url.IndexOf(':');
      if (colon < 0) return true;
      var end = url.IndexOfAny(new[] { '/', '?', '#' });
      // A '/', '?' or '#' before the first colon means the colon belongs to the path, query or
      // fragment; "/a:b" gives end 0, colon 2, so it counts as relative.
      if (end >= 0 && end < colon) return true;
      var scheme = url.Substring(0, colon);
      return allowedUrlSchemes.Contains(scheme, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    ///   Clean style (remove features available in IE only and script features).
    /// </summary>
    private static void cleanStyle(HtmlAttribute styleAttribute) {
      var styleValue = styleAttribute.Value;
      while (unsafeStyleFeatures.IsMatch(styleValue)) styleValue = unsafeStyleFeatures.Replace(styleValue, "");
      styleAttribute.Value = styleValue;
    }

  }
}
