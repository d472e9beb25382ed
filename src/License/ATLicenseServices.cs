namespace CALBEREL.Atlas.License
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;

    using CALBEREL.Atlas.Log;
    using CALBEREL.Atlas.Loader;

    /// <summary>
    ///    Provides current license services.
    /// </summary>
    public class ATLicenseServices
    {
        internal static readonly IATLog Log;

        /// <summary>
        /// Public constants are compiled into calling assemblies, so changing these values takes
        /// effect there only after they are rebuilt.
        /// </summary>
        public const int CurrentProductLicenseVersion = 10;

        public const int XServerProductCode = 9;

        private static IATLicenseServer2 _lincenseServer2;

        private static IATLicenseConfiguration2 _configuration;

        static ATLicenseServices()
        {
            // Created in the static constructor so that Log exists before any service method can
            // log a failure.
            Log = ATLogFactory.GetOrCreateSharedLog("Atlas", "Atlas.LogCategory.License", "Atlas.LogCategory.License");
            _lincenseServer2 = null;
        }

        /// <summary>
        /// Create SingleLicense Client without any initial check or lease of a license. 
        /// This method should be used only when you need license information but don't want to 
        /// use any license services. It is limited for this temp client to use license services. 
        /// </summary>
        public static ATSingleLicenseClient CreateSingleLicenseClientTemp(ATLicenseRequest request)
        {
            try
            {
                ATSingleLicenseClient client = GetLicenseServer2().CreateSingleLicenseClient(request);
                if (client != null)
                {
                    // The desired product is set before registering with the poll cycle, so the
                    // first poll already looks for this product.
                    client.SetDesiredProductLicense(request.ProductCode, request.Edition, request.Version, false);

                    client.RegisterByPollCycleService();
                }
                return client;
            }
            catch (Exception e)
            {
                // Logs and rethrows, so callers still see the original exception.
                Log.ERROR("Exception: {0} - LicenseRequest: {1}", new System.Collections.Generic.List<object>() { e, request });
                throw;
            }
        }


        /// <summary>
        /// Create SingleLicense Client. After successful creation it polls for the desired license and
        /// gets it or leases a license for the maximum time if this is allowed. At the moment there is no
        /// way to get a license for a different period of time.
        /// </summary>
        /// <see cref="ATLicenseServices.CreateSingleLicenseClientTemp" />
        public static ATSingleLicenseClient CreateSingleLicenseClient(ATLicenseRequest request)
        {
            try
            {
                ATSingleLicenseClient client = GetLicenseServer2().CreateSingleLicenseClient(request);
                if (client != null)
                {
                    client.SetDesiredProductLicense(request.ProductCode, request.Edition, request.Version, false);

                    client.RegisterByPollCycleService();
                    // Set after registration because registering may apply its own interval; the
                    // order must stay.
                    client.PollCycleInterval = TimeSpan.FromMinutes(5.0); // after poll service, changing poll cycle interval
                }
                return client;
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - LicenseRequest: {1}", new System.Collections.Generic.List<object>() { e, request });
                throw;
            }

        }


        /// <summary>
        /// Create Feature Client. 
        /// After successful creation it polls for the desired feature and gets it if the feature is available
        /// otherwise RequestDeniedException is thrown.
        /// </summary>
        /// <param name="request">Initialize ATLicenseFeatureRequest with ProductCode, Edition and Version of requested feature.</param>
        /// <returns>ATLicenseFeatureClient or throw RequestDeniedException.</returns>
        public static ATLicenseFeatureClient CreateFeatureClient(ATLicenseFeatureRequest request)
        {
            try
            {
                ATLicenseFeatureClient client = GetLicenseServer2().CreateFeatureClient(request);
                return client;
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - FeatureRequest: {1}", new System.Collections.Generic.List<object>() { e, request });
                throw;
            }
        }

        /// <summary>
        /// Check if license for a certain product version is installed.
        /// </summary>
        /// <param name="a_productCode">ProductCode</param>
        /// <returns>true if a license is installed</returns>
        public static bool IsLicenseInstalled(int a_productCode)
        {
            try
            {
                return GetLicenseServer2().IsLicenseInstalled(a_productCode);
            }
            catch (Exception e)
            {
                // Unlike most methods here, any failure, including an unavailable license server,
                // is reported as "not installed" instead of being thrown.
                Log.ERROR("Exception: {0} - ProductCode: {1}", new System.Collections.Generic.List<object>() { e, a_productCode });
                return false;
            }
        }

        /// <summary>
        /// Conversion from t-license to cl-license, and from cl license to t-license.
        /// The newly created license is polled, gefunden and activated.
        /// If there is a problem (e.g. no t-license defined for a cl-license which shall be renewed), 
        /// then the old license remains unchanged and the return value false is returned. 
        /// If there are more licenses installed for an applications, then the first match is used. 
        /// This means t-licenses are switched to cl-licenses or vice versa. 
        /// Notification events are triggered in category license (atlas, xpsrv).
        /// </summary>
        /// <param name="a_singleLicenseGuid">Guid of the ATSingleLicenseClient to renew</param>
        /// <returns>true if successful, false otherwise</returns>
        public static bool RenewLicense(ATGuid a_singleLicenseGuid)
        {
            try
            {
                return GetLicenseServer2().RenewLicense(a_singleLicenseGuid);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - SingleLicenseGuid: {1}", new System.Collections.Generic.List<object>() { e, a_singleLicenseGuid });
                throw;
            }
        }

        /// <summary>
        /// Reset LeaseTime attribute for client license in the licenses db table.
        /// Can be used to create leases in test environment without uninstalling the client.
        /// </summary>
        /// <param name="a_singleLicenseGuid">ATGuid of a license client</param>
        public static void ResetLicenseLeaseTime(ATGuid a_singleLicenseGuid)
        {
            try
            {
                GetLicenseServer2().ResetLicenseLeaseTime(a_singleLicenseGuid);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - SingleLicenseGuid: {1}", new System.Collections.Generic.List<object>() { e, a_singleLicenseGuid });
                throw;
            }
        }

        /// <summary>
        /// Create MultipleLicense Client. 
        /// Used to get many CL licenses for one product.
        /// Only one single license are polled from the license server.
        /// </summary>
        /// <see cref="ATLicenseServices.CreateMultipleLicenseClient(ATLicenseRequestMultipleLicenses request)" />
        public static ATMultibleLicenseClient CreateMultipleLicenseClient(ATLicenseRequest request)
        {
            try
            {
                // The size limit defaults to none, so this overload never limits the number of
                // licenses.
                ATLicenseRequestMultipleLicenses requestMultipleLicenses = new ATLicenseRequestMultipleLicenses(request);
                ATMultibleLicenseClient client = CreateMultipleLicenseClient(requestMultipleLicenses);
                return client;
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - CreateMultipleLicenseClient: {1}", new System.Collections.Generic.List<object>() { e, request });
                throw;
            }
        }

        /// <summary>
        /// Create MultipleLicense Client. Used to get many CL licenses for one product.
        /// After successful creation it polls for the desired licenses and
        /// gets them or leases licenses for the maximum length of time if this is allowed. 
        /// ATTENTION: At the moment there is no way to get licenses for a different period of time.
        /// </summary>
        /// <param name="request">ATLicenseRequestMultipleLicenses</param>
        /// <returns>Return multiple license client object. 
        ///          If count of saved licences is not greater than ATLicenseRequestMultipleLicenses.SizeLimit (if defined),
        ///          then return null.
        /// </returns>
        public static ATMultibleLicenseClient CreateMultipleLicenseClient(ATLicenseRequestMultipleLicenses request)
        {
            try
            {
                ATMultibleLicenseClient client = GetLicenseServer2().CreateMultipleLicenseClient(request);
                if (client != null)
                {
                    client.SetDesiredProductLicense(request.ProductCode, request.Edition, request.Version, false);

                    // The license listener is registered before the poll cycle starts, so no
                    // change from the first poll is missed.
                    client.Licenses.RegisterListener();
                    client.RegisterByPollCycleService();
                }
                return client;
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - CreateMultipleLicenseClient(ATLicenseRequestMultipleLicenses): {1}", new System.Collections.Generic.List<object>() { e, request });
                throw;
            }
        }

        /// <summary>
        /// Returns products licenses information described as ATProductLicenseInfo list.
        /// </summary>
        public static ArrayList GetProductLicensesInfoList()
        {
            try
            {
                return GetLicenseConfiguration().GetProductLicensesInfoList();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        /// <summary>
        /// Return information on user leased licenses.
        /// </summary>
        /// <param name="productId">License ID.</param>
        /// <param name="licenseOwner">It's sc-user id.</param>
        /// <returns>Return ArrayList of LicenseInfo description.</returns>
        /// <see cref="IATLicenseConfiguration.GetLeasedUserLicenses" />
        public static ArrayList GetLeasedUserLicenses(ATGuid productId, string licenseOwner)
        {
            try
            {
                return GetLicenseConfiguration().GetLeasedUserLicenses(productId, licenseOwner);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - productId: '{1}' licenseOwner: '{2}'", new System.Collections.Generic.List<object>() { e, productId, licenseOwner });
                throw;
            }
        }

        public static ArrayList GetLeasedTapiLineLicenses(ATGuid productId, string licenseOwner)
        {
            try
            {
                return GetLicenseConfiguration().GetLeasedTapiLineLicenses(productId, licenseOwner);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - productId: '{1}' licenseOwner: '{2}'", new System.Collections.Generic.List<object>() { e, productId, licenseOwner });
                throw;
            }
        }

        /// <summary>
        /// With this method loader components can get information about existing user licenses.
        /// </summary>
        /// <returns>Arraylist of ATLicenseProductInfo objects.</returns>
        /// <see cref="ATLicenseProductInfo" />
        /// <see cref="IATLicenseConfiguration.GetUserLicenseProductInfos" />
        public static ArrayList GetUserLicenseProductInfos()
        {
            try
            {
                return GetLicenseConfiguration().GetUserLicenseProductInfos();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        public static ArrayList GetTapiLineLicenseProductInfos()
        {
            try
            {
                return GetLicenseConfiguration().GetTapiLineLicenseProductInfos();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        /// <summary>
        /// Check new license file content and compatibility with current.
        /// For installed licenses will be returned not empty string, in this case 
        /// file copy happened separately (FileWatcher didn't worked).
        /// </summary>
        public static string CheckLicensePackage(byte[] fileBytes, string fileName)
        {
            try
            {
                return GetLicenseConfiguration().CheckLicensePackage(fileBytes, fileName);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - fileName: '{1}'", new System.Collections.Generic.List<object>() { e, fileName });
                throw;
            }
        }

        /// <summary>
        /// Remove existing license file
        /// </summary>
        public static void RemoveLicensePackage()
        {
            try
            {
                GetLicenseConfiguration().RemoveLicensePackage();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        /// <summary>
        /// Add license file.
        /// </summary>
        public static void AddLicensePackage(string fileName, string licenseFileContent)
        {
            try
            {
                GetLicenseConfiguration().AddLicensePackage(fileName, licenseFileContent);
            }
            catch (Exception e)
            {
                // Only the content length is logged, so the license text never reaches the log; a
                // null content is logged as 0.
                Log.ERROR("Exception: {0} - fileName: '{1}' licenseFileContentLength: {2}", new System.Collections.Generic.List<object>() { e, fileName, licenseFileContent == null ? 0 : licenseFileContent.Length });
                throw;
            }
        }

        /// <summary>
        /// Get product information by product code, edition and version.
        /// </summary>
        public static ATProductLicenseInfo GetProductInfo(int productCode, int edition, int version)
        {
            try
            {
                return GetLicenseConfiguration().GetProductInfo(productCode, edition, version);
            }
            catch (Exception e)
            {
                Log.ERROR("Exception: {0} - ProductCode: {1} Edition: {2} Version: {3}", new System.Collections.Generic.List<object>() { e, productCode, edition, version });
                throw;
            }
        }

        public enum LicenseChangeFlags
        {
            REMOVED, CHANGED, NEW
        }

        public static DataSet GetLicensesValidInformation()
        {
            try
            {
                return GetLicenseConfiguration().GetLicensesValidInformation();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        public static DateTime? GetInstalledLicenseFileDate()
        {
            try
            {
                // Returns null both when no license file exists and when the lookup fails; callers
                // cannot tell these cases apart.
                string path = GetLicenseConfiguration().GetCurrentLicenseFilePath();
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    // UTC is used so the result does not depend on the server's time zone.
                    return File.GetLastWriteTimeUtc(path);
                }
            }
            catch (Exception e)
            {
                Log.ERROR(e);
            }
            return null;
        }

        /// <summary>
        /// Lazy cache without locking; concurrent first calls may each fetch the object, and this
        /// is harmless only if the loader returns the same instance. A failed cast leaves null and
        /// is retried on the next call.
        /// </summary>
        public static IATLicenseServer2 GetLicenseServer2()
        {
            return _lincenseServer2 ?? (_lincenseServer2 = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameLicenseServer2) as IATLicenseServer2);
        }

        public static IATLicenseConfiguration2 GetLicenseConfiguration()
        {
            // Fetches the same loader object as GetLicenseServer2 and casts it to the
            // configuration interface; it is cached in a separate field.
            return _configuration ?? (_configuration = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameLicenseServer2) as IATLicenseConfiguration2);
        }

        public static IATLicenseUserConfigurationService GetLicenseUserConfiguration()
        {
            // Returns null if the server object does not implement this interface; HasUserFeature
            // then throws and returns false.
            IATLicenseUserConfigurationService ret = GetLicenseServer2() as IATLicenseUserConfigurationService;
            return ret;
        }

        public static IATLicenseContingentConfiguration GetLicenseContingentConfiguration()
        {
            IATLicenseContingentConfiguration ret = GetLicenseServer2() as IATLicenseContingentConfiguration;
            return ret;
        }

        public static void ReleaseAllExpiredLeasedLicenses()
        {
            try
            {
                GetLicenseServer2().ReleaseAllExpiredLeasedLicenses();
            }
            catch (Exception e)
            {
                Log.ERROR(e);
                throw;
            }
        }

        static CALBEREL.Atlas.User.IATUserManager s_userManager;

        static CALBEREL.Atlas.User.IATUserManager UserManager
        {
            get { return s_userManager ?? (s_userManager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameUserManager) as CALBEREL.Atlas.User.IATUserManager); }
        }

        public static bool HasUserFeature(ATGuid a_userGuid, ATFeature a_feature)
        {
            try
            {
                ATGuid systemId;
                string userName;
                // Only normal users are looked up, so other kinds of user are always reported as
                // not having the feature.
                bool exists = UserManager.UserExists(a_userGuid, out systemId, out userName, CALBEREL.Atlas.User.ATUserIncludeFlag.NormalUser);
                if (!exists)
                {
                    return false; // no user feature for deleted user         
                }

                System.Collections.Generic.List<ATFeature> features = GetLicenseUserConfiguration().GetFeatures(systemId, a_userGuid);
                // List.Contains uses ATFeature's Equals.
                return features.Contains(a_feature);
            }
            catch (Exception e)
            {
                // Checks the INFO level but writes a WARNING; when INFO logging is off, the
                // failure is swallowed without any log entry.
                if (Log.IsLogEnabled(ATLogLevel.INFO))
                {
                    Log.WARNING(e);
                }
                // Any failure counts as "feature not held", so an outage of the license or user
                // service denies the feature.
                return false;
            }
        }
    }
}
