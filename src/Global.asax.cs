/*
 * Configures ASP.NET MVC URL routing for the translator web application on top of the shared base
 * application. It keeps the base routes, tells routing to skip handler and upload applet files,
 * and then maps area routes. Each area route tags its matches with an "area" data token and limits
 * controller lookup to the namespaces it lists. Routes are tried in registration order, so the
 * first pattern that matches a URL wins.
 */
using System.Web.Mvc;
using System.Web.Routing;
using Fenlalio.CommonLibrary.MvcBase;

namespace AlneDex.Web.Translator {
    public class MvcApplication : AlneDexApplicationBase {
        protected override void RegisterRoutes(RouteCollection routes)
        {
            // The base routes are registered first, so they are tried before any route added
            // below.
            base.RegisterRoutes(routes);
            // Requests for .axd handler resources bypass MVC and reach their own HTTP handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // The upload applet files are left to the web server instead of being routed to a
            // controller.
            routes.IgnoreRoute("Areas/Documents/Views/DocumentUpload/UploadApplet.jar");
            routes.IgnoreRoute("Areas/Documents/Views/DocumentUpload/pbar-black.css");
            routes.IgnoreRoute("Areas/Documents/Views/DocumentUpload/UploadApplet.jnlp");

            // Controller namespaces shared by most routes below. The Logging, Querybuilder and
            // GlobalSearch routes pass their own single-namespace lists instead.
            string[] defaultNamespaces = new[]
                                             {
                                                 @"Fenlalio.Translator.Mvc.Legal.Controllers",
                                                 @"Fenlalio.CommonLibrary.MvcBase.Archive.Controllers",
                                                 @"Fenlalio.Translator.Mvc.Editors.Controllers",
                                                 @"Fenlalio.Translator.Mvc.Core.Controllers",
                                                 @"Fenlalio.CommonLibrary.MvcBase.Common.Controllers",
                                                 @"Fenlalio.CommonLibrary.MvcBase.Documents.Controllers",
                                             };

            // No defaults are given, so both controller and action segments must be present for
            // this route to match.
            routes.MapRoute(
                "Editors",
                "Editors/{controller}/{action}",
                null,
                defaultNamespaces
                ).DataTokens["area"] = @"Editors";

            // Matches only the empty URL, sending the site root to TranslationManagement.Index in
            // the Core area.
            routes.MapRoute(
                "Homepage",
                "",
                new { controller = "TranslationManagement", action = "Index" },
                defaultNamespaces
            ).DataTokens["area"] = @"Core";

            // Because objectid is optional and controller and action have defaults,
            // "Core/Projects" resolves to ProjectsController.Default with no objectid.
            routes.MapRoute(
                "Core1",
                "Core/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                defaultNamespaces
            ).DataTokens["area"] = @"Core";

            routes.MapRoute(
                "Logging1",
                "Logging/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                new[] { @"Fenlalio.CommonLibrary.MvcBase.Logging.Controllers" }
            ).DataTokens["area"] = @"Logging";

            routes.MapRoute(
                "Archive1",
                "Archive/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                defaultNamespaces
            ).DataTokens["area"] = @"Archive";

            routes.MapRoute(
                "Documents1",
                "Documents/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                defaultNamespaces
            ).DataTokens["area"] = @"Documents";

            routes.MapRoute(
                "Common1",
                "Common/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                defaultNamespaces
            ).DataTokens["area"] = @"Common";

            // The args segment has no default, so this route matches only five-segment URLs such
            // as "Common/Settings/Edit/7/x".
            routes.MapRoute(
                "Common2",
                "Common/{controller}/{action}/{objectid}/{args}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                defaultNamespaces
             ).DataTokens["area"] = @"Common";

            routes.MapRoute(
                "Common3",
                "Common/{controller}/{action}",
                new { controller = "ConfigurationManagement", action = "Default" },
                defaultNamespaces
             ).DataTokens["area"] = @"Common";

            routes.MapRoute(
                "Querybuilder",
                "Querybuilder/{controller}/{action}/{objectid}",
                new { controller = "Home", action = "Default", objectid = UrlParameter.Optional },
                new[] { "Fenlalio.CommonLibrary.MvcBase.Querybuilder.Controllers" }
            ).DataTokens["area"] = @"Querybuilder";

            // objectid appears only in the defaults, so it adds a route value but no URL segment.
            routes.MapRoute(
               "GlobalSearch1",
               "GlobalSearch/{controller}/{action}",
               new { controller = "GlobalSearch", action = "Index", objectid = UrlParameter.Optional },
               new string[] { "Fenlalio.Translator.Mvc.GlobalSearch.Controllers" }).DataTokens["area"] = @"GlobalSearch";
        }

        /// <summary>
        /// This base-class property is overridden to always return true.
        /// </summary>
        protected override bool LoadFenlalioCompanyWhenCompanyListIsEmpty
        {
            get
            {
                return true;
            }
        }
    }
}
