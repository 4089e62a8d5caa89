/*
 * Checks the routing and startup of the translator web application without a web server. A private
 * subclass exposes the protected RegisterRoutes and Application_Start, and a minimal request and
 * context feed each URL into a fresh RouteCollection. The theories compare the area, controller,
 * action, objectid and namespace tokens per URL, check that ignored paths end in
 * StopRoutingHandler, and check that unmatched URLs give null. The startup fact reads the static
 * company list, which each Start call replaces.
 */
using System.Web;
using System.Web.Routing;
using Fenlalio.CommonLibrary.MvcBase;
using Xunit;

namespace AlneDex.Web.Translator.Tests {
    public class ApplicationTests {
        private const string Shared = "Fenlalio.Translator.Mvc.Legal.Controllers,Fenlalio.CommonLibrary.MvcBase.Archive.Controllers,"
            + "Fenlalio.Translator.Mvc.Editors.Controllers,Fenlalio.Translator.Mvc.Core.Controllers,"
            + "Fenlalio.CommonLibrary.MvcBase.Common.Controllers,Fenlalio.CommonLibrary.MvcBase.Documents.Controllers";

        /// <summary>
        /// Subclasses MvcApplication only to reach its protected members from the tests.
        /// </summary>
        private class Application : MvcApplication {
            public RouteData Route(string url)
            {
                // A new collection per call keeps the tests off the global RouteTable.Routes, so
                // repeated calls never register duplicate routes.
                RouteCollection routes = new RouteCollection();
                RegisterRoutes(routes);
                return routes.GetRouteData(new Context(url));
            }

            public void Start()
            {
                Application_Start();
            }
        }

        private class BaseApplication : AlneDexApplicationBase {
            public void Start()
            {
                Application_Start();
            }
        }

        private class Request : HttpRequestBase {
            private readonly string url;

            public Request(string url)
            {
                this.url = url;
            }

            /// <summary>
            /// Routing matches on this path after its leading "~/", followed by PathInfo, so an
            /// empty PathInfo makes the route see exactly the test URL.
            /// </summary>
            public override string AppRelativeCurrentExecutionFilePath { get { return url; } }

            public override string PathInfo { get { return ""; } }
        }

        private class Context : HttpContextBase {
            private readonly Request request;

            public Context(string url)
            {
                request = new Request(url);
            }

            public override HttpRequestBase Request { get { return request; } }
        }

        [Theory]
        [InlineData("~/", "Core", "TranslationManagement", "Index", null, Shared)]
        [InlineData("~/Editors/Glossary/Edit", "Editors", "Glossary", "Edit", null, Shared)]
        [InlineData("~/Core/Project/Show/3", "Core", "Project", "Show", "3", Shared)]
        [InlineData("~/Logging/Home/Default/7", "Logging", "Home", "Default", "7", "Fenlalio.CommonLibrary.MvcBase.Logging.Controllers")]
        [InlineData("~/Archive", "Archive", "Home", "Default", null, Shared)]
        [InlineData("~/Documents/File/Open/5", "Documents", "File", "Open", "5", Shared)]
        [InlineData("~/Common/Foo/Bar/1", "Common", "Foo", "Bar", "1", Shared)]
        [InlineData("~/Common/Foo/Bar/1/x", "Common", "Foo", "Bar", "1", Shared)]
        [InlineData("~/Querybuilder/Query/Run/2", "Querybuilder", "Query", "Run", "2", "Fenlalio.CommonLibrary.MvcBase.Querybuilder.Controllers")]
        [InlineData("~/GlobalSearch", "GlobalSearch", "GlobalSearch", "Index", null, "Fenlalio.Translator.Mvc.GlobalSearch.Controllers")]
        public void EachUrlFamilyReachesItsController(string url, string area, string controller, string action, string objectid, string namespaces)
        {
            RouteData data = new Application().Route(url);
            Assert.Equal(area, data.DataTokens["area"]);
            Assert.Equal(controller, data.Values["controller"]);
            Assert.Equal(action, data.Values["action"]);
            // A null expected objectid leaves the objectid value unchecked.
            if (objectid != null)
            {
                Assert.Equal(objectid, data.Values["objectid"]);
            }
            // The joined string must match in order, so "~/Core/Project/Show/3" must list the six
            // Shared namespaces in the order of the constant.
            Assert.Equal(namespaces, string.Join(",", (string[])data.DataTokens["Namespaces"]));
        }

        [Theory]
        [InlineData("~/WebResource.axd/x")]
        [InlineData("~/Areas/Documents/Views/DocumentUpload/UploadApplet.jar")]
        [InlineData("~/Areas/Documents/Views/DocumentUpload/pbar-black.css")]
        [InlineData("~/Areas/Documents/Views/DocumentUpload/UploadApplet.jnlp")]
        public void IgnoredPathsNeverReachAController(string url)
        {
            Assert.IsType<StopRoutingHandler>(new Application().Route(url).RouteHandler);
        }

        [Fact]
        public void UrlThatNoRouteTakesGivesNoRouteData()
        {
            Assert.Null(new Application().Route("~/Nowhere/Foo"));
        }

        [Fact]
        public void CompanyListAtStart()
        {
            // Companies is static, so the second Start overwrites the first. The base run is
            // expected to be empty because its flag is false, which holds only if the "Companies"
            // appSetting yields no names.
            new Application().Start();
            Assert.Equal(new[] { "Fenlalio" }, AlneDexApplicationBase.Companies);
            new BaseApplication().Start();
            Assert.Empty(AlneDexApplicationBase.Companies);
        }
    }
}
