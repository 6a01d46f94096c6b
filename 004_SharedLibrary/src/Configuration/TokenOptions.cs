/*
 * Parses a JWT string into named string properties, one for each of twelve claims. The constructor
 * does all the work: it rejects an empty token, reads the token without validating it, then copies
 * each claim value by its type name.
 */
using Landanor.ApiClient.Helpers;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;

namespace SharedLibrary.Configuration
{
    public class TokenOptions
    {
        public string CurrentUserName { get; set; }
        public string Ip { get; set; }
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public string ProjectDbName { get; set; }
        public string InstancePublicId { get; set; }
        public string PublicId { get; set; }
        public string Culture { get; set; }
        public string Nbf { get; set; }
        public string Exp { get; set; }
        public string Iss { get; set; }
        public string Aud { get; set; }

        public TokenOptions(string token)
        {
            // Construction fails with ArgumentException before any parsing when
            // StringHelper.IsEmpty reports the token as empty.
            if (StringHelper.IsEmpty(token))
            {
                throw new ArgumentException("Token cannot be null or empty.");
            }

            // ReadJwtToken only parses the compact JWT form and throws on malformed input. No
            // signature, issuer or lifetime check happens here, so Nbf and Exp are copied as the
            // raw strings carried in the token.
            var handler = new JwtSecurityTokenHandler();
            var jwtSecurityToken = handler.ReadJwtToken(token);

            // Each lookup takes the first claim of that type. A missing claim leaves its property
            // null, and a repeated claim such as several aud values keeps only the first.
            CurrentUserName = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "currentUserName")?.Value;
            Ip = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "ip")?.Value;
            Id = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "id")?.Value;
            CompanyId = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "companyId")?.Value;
            ProjectDbName = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "projectDbName")?.Value;
            InstancePublicId = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "instancePublicId")?.Value;
            PublicId = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "publicId")?.Value;
            Culture = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "culture")?.Value;
            Nbf = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "nbf")?.Value;
            Exp = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "exp")?.Value;
            Iss = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "iss")?.Value;
            Aud = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == "aud")?.Value;
        }
    }
}
