/*
 * Rejects a request with 401 before the action runs unless its Authorization header exactly equals
 * the AuthorizationKey value read through DotNetEnv.
 */
using System;
using DotNetEnv;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Configuration;

namespace RalneTo.SapSiparis.Web.Api.Filters
{
    public  class AuthorizationRequiredAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var authorizationKey = context.HttpContext.Request.Headers["Authorization"];
            // The match is an exact, case-sensitive string comparison; an empty or whitespace-only
            // header is refused even if the configured key is also empty.
            if (string.IsNullOrWhiteSpace(authorizationKey)|| authorizationKey != Env.GetString("AuthorizationKey"))
            {
                // Setting Result short-circuits the pipeline, so the action never executes.
                context.Result = new StatusCodeResult(StatusCodes.Status401Unauthorized);
            }

            base.OnActionExecuting(context);
        }
    }
}
