/*
 * Gives static, read-through access to settings in the configuration file's appSettings section.
 * Each cached property reads its key on first use and keeps the result in a static field shared by
 * the whole process. Later reads return that field, and a setter replaces it for all later
 * callers. A cached value that is null or empty counts as not yet loaded, so a missing key is
 * looked up again on every access. ServerType and DirectMode keep no cache and read the setting on
 * each call.
 */
using System;
using System.Configuration;
using System.Web;

namespace FennoNex.Common.SOA.Core
{
    public class AppConfig
    {
        /// <summary>
        /// Held as text so the shared null-or-empty check can mark it as unloaded; the
        /// RefreshInterval getter parses it on every read.
        /// </summary>
        private static string refreshInterval;
        private static string userID;
        private static string ipList;
        private static string esbUrl;
        private static string localIP;
        private static string appName;

        /// <summary>
        /// IM检测时间间隔（秒）
        /// 默认 10 秒
        /// </summary>
        public static int RefreshInterval
        {
            get
            {
                if (string.IsNullOrEmpty(refreshInterval))
                {
                    String interval = ConfigurationManager.AppSettings["IMRefreshInterval"];
                    if (string.IsNullOrEmpty(interval))
                    {
                        // A missing or empty IMRefreshInterval falls back to this text, so the
                        // getter returns 10.
                        refreshInterval =  "10";
                    }
                    else
                    {
                        refreshInterval = interval;
                    }
                }
                // A non-numeric setting is cached as it is and makes int.Parse throw a
                // FormatException on every read. Assigning 30 stores "30", which parses back to
                // 30.
                return int.Parse(refreshInterval);
            }
            set
            {
                refreshInterval = value.ToString();
            }
        }

        /// <summary>
        /// IM UserID
        /// </summary>
        public static string UserID
        {
            get
            {
                if (string.IsNullOrEmpty(userID))
                {
                    userID = ConfigurationManager.AppSettings["UserID"];
                }
                return userID;
            }
            set
            {
                // Assigning null or an empty string clears the cache, so the next read goes back
                // to the UserID setting.
                userID = value;
            }
        }

        /// <summary>
        /// IP 列表
        /// </summary>
        public static string IPList
        {
            get
            {
                if (string.IsNullOrEmpty(ipList))
                {
                    ipList = ConfigurationManager.AppSettings["IPList"];
                }
                return ipList;
            }
            set
            {
                ipList = value;
            }
        }

        public static string ESBUrl
        {
            get
            {
                if (string.IsNullOrEmpty(esbUrl))
                {
                    esbUrl = ConfigurationManager.AppSettings["ESBUrl"];
                }
                return esbUrl;
            }
            set
            {
                esbUrl = value;
            }
        }

        public static string  LocalIP
        {
            get
            {
                if (string.IsNullOrEmpty(localIP))
                {
                    localIP = ConfigurationManager.AppSettings["LocalIP"];
                }
                return localIP;
            }
            set
            {
                localIP = value;
            }
        }

        public static string AppName
        {
            get
            {
                if (string.IsNullOrEmpty(appName))
                {
                    appName = ConfigurationManager.AppSettings["AppName"];
                }
                return appName;
            }
            set
            {
                appName = value;
            }
        }

        public static string ServerType
        {
            get
            {
                return ConfigurationManager.AppSettings["ServerType"];
            }
        }

        public static bool DirectMode
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DirectMode"]))
                {
                    // Only the text false, in any letter case, turns direct mode off. A missing or
                    // empty value, or any other value such as no or 0, leaves it on.
                    if (ConfigurationManager.AppSettings["DirectMode"].ToLower() == "false") { return false; }
                }
                return true;
            }
        }
    }
}
