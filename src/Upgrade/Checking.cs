/*
 * Asks the update server whether a newer build exists. Get sends the program version, a network
 * adapter's MAC address and the customer ID as query parameters, reads the reply through
 * HtmlHelper.getHtmlSource as UTF-8 and deserializes its JSON into UpgradeInfo. Any failure while
 * fetching or parsing yields null, so callers must check for it before reading the result.
 */
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Spirit.Utils.Common;

namespace Spirit.Upgrade
{
    public class Checking
    {
        public static UpgradeInfo Get()
        {
            string url = "http://software.example/Upgrade.aspx?q=";

            string mac = string.Empty;
            try
            {
                // Takes the first Ethernet or Loopback adapter in enumeration order; if
                // enumeration throws, mac stays empty and the request is still sent.
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in interfaces)
                {
                    if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                        networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        // PhysicalAddress.ToString gives the bytes as hex digits with no
                        // separators.
                        mac = networkInterface.GetPhysicalAddress().ToString();
                        break;
                    }
                }
            }
            catch
            {
            }

            try
            {
                string version = General.GetSoftWareVersionNum();

                string customerID = General.GetCustomerID();

                return JsonConvert.DeserializeObject<UpgradeInfo>(HtmlHelper.getHtmlSource(url + "&version="+version+"&mac=" + mac+"&customerid="+customerID, "utf-8"));
            }
            catch
            {
                return null;
            }
        }

        public Checking()
        {
        }
    }

    /// <summary>
    /// Plain data holder that Json.NET fills from the reply, matching each public property to the
    /// JSON field of the same name.
    /// </summary>
    public class UpgradeInfo
    {
        private bool _Success;
        /// <summary>
        /// 是否成功，0：失败；1：成功
        /// </summary>
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }


        private string _Message;

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// 自动升级,软件程序：0：不需要，1：需要
        /// </summary>
        private bool _Upgrade;
        public bool Upgrade
        {
            get
            {
                return _Upgrade;
            }
            set
            {
                _Upgrade = value;
            }
        }

        /// <summary>
        /// 强制更新
        /// </summary>
        private bool _Force;
        public bool Force
        {
            get
            {
                return _Force;
            }
            set
            {
                _Force = value;
            }
        }

        private string _Url;
        public string Url
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
            }
        }

        private string _Prompt;
        public string Prompt
        {
            get
            {
                return _Prompt;
            }
            set
            {
                _Prompt = value;
            }
        }
    }
}
