/*
 * Wraps a CurrentUser with result fields, starting with an empty one so Item is non-null.
 */
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Model
{
    public class CurrentUserModel:BaseModel
    {
        public CurrentUser Item { get; set; }

        public CurrentUserModel()
        {
            Item = new CurrentUser();
        }
    }
}
