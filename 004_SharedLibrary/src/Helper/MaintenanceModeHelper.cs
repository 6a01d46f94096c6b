/*
 * Holds a private MaintenanceMode property that no member of the class sets or reads, and its
 * constructor does nothing.
 */
using System.Linq.Expressions;
using System.Net.Mail;
using Landanor.ApiClient;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;

namespace SharedLibrary.Helper
{
    public class MaintenanceModeHelper
    {
        public MaintenanceModeHelper()
        {

        }
        private MaintenanceMode MaintenanceMode { get; set; }

    }
}
