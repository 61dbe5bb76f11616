using System.Collections.Generic;
using System.Web.Mvc;
using QuadeTia.Business.FrameworkExtensions;

namespace SmartDialogControlsSite.Controllers
{
    /// <summary>A word of a vocabulary list, shown by the page of part 007's helpers.</summary>
    public class WordEntry
    {
        public string Word { get; set; }
        public string Meaning { get; set; }
        public int Level { get; set; }
    }

    /// <summary>
    /// Part 007 (business framework extensions): a page with its MVC helpers, text helpers, URL helpers and
    /// embedded icons (served by the library's Z4AABLATCHAL2 controller), and a partial view rendered to a string.
    /// </summary>
    public class FrameworkExtensionsController : Controller
    {
        static readonly WordEntry Sample = new WordEntry { Word = "serendipity", Meaning = "Luck in finding <good> things\nsee http://example.com/words.", Level = 3 };

        public ActionResult Index()
        {
            ViewData["Partial"] = this.RenderViewToString("_Word", Sample, new Dictionary<string, object> { { "Note", "rendered to a string" } });
            return View(Sample);
        }

        // The partial view "_Word" rendered to a string by RenderViewAsStringHelper, sent as text.
        public ActionResult Partial(string word = null)
        {
            var entry = word == null ? Sample : new WordEntry { Word = word, Meaning = "", Level = 1 };
            return Content(this.RenderViewToString("_Word", entry, new Dictionary<string, object> { { "Note", "rendered to a string" } }), "text/plain");
        }
    }
}
