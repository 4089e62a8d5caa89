// Stand-in for the controller libraries of the program, which this project does not hold: each
// controller answers with what reached it, so that every route runs in the host.
using System.Web.Mvc;
using Fenlalio.CommonLibrary.MvcBase.Common.Controllers;

namespace Fenlalio.CommonLibrary.MvcBase.Common.Controllers {
    /// <summary>
    /// Answers every action with the area, the controller's type, the action and the objectid.
    /// </summary>
    public abstract class StandInController : Controller {
        protected override void HandleUnknownAction(string actionName)
        {
            Response.ContentType = "text/plain";
            Response.Write(string.Join(" ", RouteData.DataTokens["area"], GetType().FullName, actionName, RouteData.Values["objectid"]));
        }
    }

    public class HomeController : StandInController { }

    public class ConfigurationManagementController : StandInController { }
}

namespace Fenlalio.CommonLibrary.MvcBase.Logging.Controllers {
    public class HomeController : StandInController { }
}

namespace Fenlalio.CommonLibrary.MvcBase.Querybuilder.Controllers {
    public class HomeController : StandInController { }
}

namespace Fenlalio.Translator.Mvc.Core.Controllers {
    public class TranslationManagementController : StandInController { }
}

namespace Fenlalio.Translator.Mvc.GlobalSearch.Controllers {
    public class GlobalSearchController : StandInController { }
}
