/*
 * The model behind vendor setup and shopping. AuthenticateUser asks the web service whether a
 * login and password are valid. SetZALVEROWebBrowserUrl builds the punch-out page address from
 * the service's base address, the vendor qualifier's login, password and account number, and the
 * vehicle's known fields, each added through its ZALVEROUrl* format; the vehicle data it used is
 * what SaveVehicleQualifier writes onto the vehicle's qualifier.
 */
namespace Renrizo.Catalog.EltaNo.Model
{
    using System;
    using System.Text;
    using Renrizo.Catalog.Framework.Common;
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.Interfaces;
    using Renrizo.Catalog.EltaNo.PunchoutIntegratorService;

    /// <summary>
    /// Contains communication methods with ZALVERO services for setup and shopping.
    /// </summary>
    internal class ZALVEROComms : BaseComm, IIMCCatalogModel, IIMCVendorSetupModel
    {
        /// <summary>
        /// The vehicle data of the last punch-out address.
        /// </summary>
        private Vehicle zalveroVehicle;

        /// <summary>
        /// Checks login information to determine if it is valid.
        /// </summary>
        /// <param name="loginId">The login id.</param>
        /// <param name="password">The password.</param>
        /// <param name="statusMessage">The service's status message.</param>
        /// <returns>The service's status, "0" when the login is valid.</returns>
        public string AuthenticateUser(string loginId, string password, out string statusMessage)
        {
            property[] properties = null;
            PunchoutIntegratorService = GetZALVEROPunchoutService(loginId, password, null);
            return PunchoutIntegratorService.authenticateUser(ref properties, out statusMessage);
        }

        /// <summary>
        /// Builds the punch-out page address for the vendor and vehicle.
        /// </summary>
        /// <param name="vendor">The Vendor.</param>
        /// <param name="vehicle">The Vehicle.</param>
        /// <returns>The absolute punch-out page address.</returns>
        public string SetZALVEROWebBrowserUrl(IVendor vendor, IVehicle vehicle)
        {
            var qualifier = Utilities.DeserializeHandlingNull<ZALVEROVendorQualifier>(vendor.Qualifier);
            zalveroVehicle = Utilities.DeserializeHandlingNull<Vehicle>(vehicle.Qualifier);
            zalveroVehicle.Year = vehicle.Year;
            zalveroVehicle.Make = vehicle.Make;
            zalveroVehicle.Model = vehicle.Model;
            zalveroVehicle.Engine = vehicle.Engine;

            var url = new StringBuilder(ServiceAddress.TrimEnd('/') + ZALVEROCommsResource.ZALVEROPunchoutUrl);
            // The vendor format takes the login, password and account number as they are and the
            // password escaped for the query, and places what the page needs of them.
            url.AppendFormat(ZALVEROCommsResource.ZALVEROUrlVFormatStr, qualifier.LoginId, qualifier.Password, qualifier.AccountNumber, Escape(qualifier.Password));
            url.Append("&tUID=" + Escape(qualifier.LoginId));
            Append(url, ZALVEROCommsResource.ZALVEROUrlVendorStoreId, qualifier.AccountNumber);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehYearStr, vehicle.Year > 0 ? vehicle.Year.ToString() : null);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehTypeID, zalveroVehicle.TypeId);
            if (!Append(url, ZALVEROCommsResource.ZALVEROUrlVehMakeID, zalveroVehicle.MakeId))
            {
                Append(url, ZALVEROCommsResource.ZALVEROUrlVehMakeStr, zalveroVehicle.Make);
            }

            if (!Append(url, ZALVEROCommsResource.ZALVEROUrlVehModelID, zalveroVehicle.ModelId))
            {
                Append(url, ZALVEROCommsResource.ZALVEROUrlVehModelStr, zalveroVehicle.Model);
            }

            if (!Append(url, ZALVEROCommsResource.ZALVEROUrlVehEngineID, zalveroVehicle.EngineId))
            {
                Append(url, ZALVEROCommsResource.ZALVEROUrlVehEngineStr, zalveroVehicle.Engine);
            }

            Append(url, ZALVEROCommsResource.ZALVEROUrlVehBodyStr, zalveroVehicle.Body);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehBreakStr, zalveroVehicle.Brake);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehDriveTypeStr, zalveroVehicle.DriveType);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehSubmodelStr, zalveroVehicle.Submodel);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehTransmissionStr, zalveroVehicle.Transmission);
            Append(url, ZALVEROCommsResource.ZALVEROUrlVehVinStr, zalveroVehicle.Vin);
            return url.ToString();
        }

        /// <summary>
        /// Saves the vehicle data of the last punch-out address onto the vehicle's qualifier.
        /// </summary>
        /// <param name="vehicle">The Vehicle.</param>
        public void SaveVehicleQualifier(IVehicle vehicle)
        {
            vehicle.Qualifier = Utilities.Serialize(zalveroVehicle);
        }

        /// <summary>
        /// Adds a field through its format when it is known.
        /// </summary>
        /// <returns>True when the field was added.</returns>
        private static bool Append(StringBuilder url, string format, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            url.AppendFormat(format, Escape(value));
            return true;
        }

        private static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
