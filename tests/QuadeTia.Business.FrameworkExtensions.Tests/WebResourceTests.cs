/*
 * Checks the URLs of the built-in icons and images and how the resources controller serves them.
 * Serve passes the resource path from an image URL to the controller. Header checks the file
 * result's content type and reads its first bytes, so they can be compared with the PNG and GIF
 * file signatures. Names that are not held give a 404 result.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using QuadeTia.Business.FrameworkExtensions.WebResourceManager;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class WebResourceTests
    {
        /// <summary>
        /// Every image URL starts with this prefix, followed by the path under images/.
        /// </summary>
        const string Folder = HostingSetup.AppPath + "/Z4AABLATCHAL2/Resources?resource=/WebResources/images/";

        /// <summary>
        /// xUnit makes a new instance for each test, so Init runs before every test.
        /// </summary>
        public WebResourceTests()
        {
            HostingSetup.Init();
        }

        /// <summary>
        /// Takes everything after the first '=', which in these URLs is the resource path.
        /// </summary>
        static ActionResult Serve(string url)
        {
            // the resources controller gets the "resource" query value of the image URL
            return new Z4AABLATCHAL2Controller().Resources(url.Substring(url.IndexOf('=') + 1));
        }

        static string Header(ActionResult result, string contentType)
        {
            // The result must be a file stream with the given content type.
            var file = Assert.IsType<FileStreamResult>(result);
            Assert.Equal(contentType, file.ContentType);
            var bytes = new byte[6];
            file.FileStream.Read(bytes, 0, 6);
            // Latin-1 maps each byte to one character, so binary bytes compare as text.
            return Encoding.GetEncoding("iso-8859-1").GetString(bytes);
        }

        [Fact]
        public void IconAndImageUrlsAreServedByTheResourcesController()
        {
            Assert.Equal(Folder + "icons/Edit.png", Icons.Edit16.Url);
            Assert.Equal(Folder + "ajax-loader.gif", Images.Loading.Url);
            Assert.Equal("\x89PNG\r\n", Header(Serve(Icons.Edit16.Url), "Image/png"));
            Assert.Equal("GIF89a", Header(Serve(Images.Loading.Url), "Image/gif"));
        }

        [Fact]
        public void FileTypeIconsForExtensionsAndFileNames()
        {
            Assert.Equal(Folder + "fileTypes/zip.gif", Icons.GetFileTypeIconForExtension("zip").Url);
            // A leading dot and uppercase letters are both accepted, and XLSX maps to the excel
            // icon.
            Assert.Equal(Folder + "fileTypes/excel.gif", Icons.GetFileTypeIconForExtension(".XLSX").Url);
            // Only the last extension of the name counts.
            Assert.Equal(Folder + "fileTypes/pdf.png", Icons.GetFileTypeIconForFileName("/docs/report.v2.pdf").Url);
            // A name without an extension gets the unknown icon.
            Assert.Equal(Folder + "fileTypes/unknown.gif", Icons.GetFileTypeIconForFileName("README").Url);
            // A null extension gives an empty URL.
            Assert.Equal("", Icons.GetFileTypeIconForExtension(null).Url);
            // An unknown extension still gives an icon that the controller serves.
            Assert.Equal("GIF89a", Header(Serve(Icons.GetFileTypeIconForExtension("qqq").Url), "Image/gif"));
            Assert.Equal("GIF89a", Header(Serve(Icons.GetIconByFileName("print.gif").Url), "Image/gif"));
        }

        [Fact]
        public void ResourcesNotHeldGive404()
        {
            var controller = new Z4AABLATCHAL2Controller();
            // A missing icon, a file outside the held images and a name that differs only in case
            // all give 404.
            foreach (var missing in new[] { "/WebResources/images/icons/none.png", "/WebResources/site.css", "/WebResources/images/icons/edit.png" })
                Assert.Equal(404, Assert.IsType<HttpStatusCodeResult>(controller.Resources(missing)).StatusCode);
            // a resource name without the leading slash is found too
            Assert.Equal("\x89PNG\r\n", Header(controller.Resources("WebResources/images/icons/Edit.png"), "Image/png"));
        }
    }
}
