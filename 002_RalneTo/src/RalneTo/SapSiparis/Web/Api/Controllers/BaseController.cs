using Microsoft.AspNetCore.Http;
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
            // The whole envelope is returned: 200 when it is OK, 400 when it carries a failure.
            return new ObjectResult(response)
            {
                Value = response,
                StatusCode = response.IsOk ? StatusCodes.Status200OK : StatusCodes.Status400BadRequest
            };
        }
    }
}
