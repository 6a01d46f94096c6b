/*
 * Exposes one GET endpoint, api/Data/SapSiparisAktar, which hands the recordId query value to the
 * injected SapSiparisService and returns its ResponseDto through the base helper as 200 or 400;
 * the inherited AuthorizationRequired filter runs first.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using RalneTo.SapSiparis.Web.Api.Services;
using Landanor.ApiClient.Dto;

namespace RalneTo.SapSiparis.Web.Api.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class DataController : BaseController
    {
        #region Constructor

        private readonly SapSiparisService _sapSiparisService;
        /// <summary>
        /// The service comes from dependency injection, so it must be registered in the container
        /// or the controller cannot be created.
        /// </summary>
        public DataController(SapSiparisService sapSiparisService)
        {
            _sapSiparisService = sapSiparisService;
        }

        #endregion

        [HttpGet]
        [ActionName("SapSiparisAktar")]
        public async Task<IActionResult> SapSiparisAktar(string recordId)
        {
            // recordId is passed on as received; a missing query value arrives here as null.
            ResponseDto<string> response = await _sapSiparisService.SapSiparisAktarim(recordId);
            return this.ActionResultInstance(response);
        }
    }
}
