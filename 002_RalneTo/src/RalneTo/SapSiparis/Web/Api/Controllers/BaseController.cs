using Microsoft.AspNetCore.Mvc;
using RalneTo.SapSiparis.Web.Api.Filters;
using Landanor.ApiClient.Dto;

namespace RalneTo.SapSiparis.Web.Api.Controllers
{
    /// <summary>
    /// Every controller deriving from this class inherits the key check.
    /// </summary>
    [AuthorizationRequired]
    public class BaseController : Controller
    {
        public IActionResult ActionResultInstance<T>(ResponseDto<T> response)
        {
            // The whole envelope is returned with the default status code, whatever the outcome
            // inside it.
            return new ObjectResult(response)
            {
                Value = response
            };
        }
    }
}
