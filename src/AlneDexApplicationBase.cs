using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Routing;

namespace Fenlalio.CommonLibrary.MvcBase {
    /// <summary>
    /// Base of the web application: registers the routes and loads the company list at start.
    /// </summary>
    public abstract class AlneDexApplicationBase : HttpApplication {
        /// <summary>
        /// The companies loaded at start, from the appSetting "Companies" (names separated by commas).
        /// </summary>
        public static ReadOnlyCollection<string> Companies { get; private set; }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
            List<string> companies = (ConfigurationManager.AppSettings["Companies"] ?? "").Split(',')
                .Select(company => company.Trim()).Where(company => company.Length > 0).ToList();
            if (companies.Count == 0 && LoadFenlalioCompanyWhenCompanyListIsEmpty)
            {
                companies.Add("Fenlalio");
            }
            Companies = companies.AsReadOnly();
        }

        /// <summary>
        /// Registers the base routes. The base maps none, so the ignore rules of an override come first.
        /// </summary>
        protected virtual void RegisterRoutes(RouteCollection routes)
        {
        }

        /// <summary>
        /// Whether the default company is loaded when the company list is empty.
        /// </summary>
        protected virtual bool LoadFenlalioCompanyWhenCompanyListIsEmpty
        {
            get
            {
                return false;
            }
        }
    }
}
