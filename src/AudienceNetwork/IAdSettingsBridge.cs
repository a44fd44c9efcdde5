/*
 * Platform bridge for ad settings: a URL prefix and test device IDs.
 */
namespace AudienceNetwork
{
    internal interface IAdSettingsBridge
    {
        void setUrlPrefix(string urlPrefix);

        void addTestDevice(string deviceID);
    }
}
