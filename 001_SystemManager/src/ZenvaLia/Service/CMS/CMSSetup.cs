/*
 * Exposes the CMS address and its two ports from a CmsConnectionSettings object as properties.
 * Every get and set goes straight to that shared object and nothing is copied, so changes land in
 * the settings document it belongs to.
 */
using System_Manager.ZenvaLia.Service.Serialization;

namespace System_Manager.ZenvaLia.Service.CMS
{
    /// <summary>
    /// The CMS that the console connects to, read through to the CmsConnectionSettings section.
    /// </summary>
    internal class CMSSetup
    {
        private CmsConnectionSettings _settings;

        public CMSSetup(CmsConnectionSettings settings)
        {
            _settings = settings;
        }

        public string CMSAddress
        {
            get { return _settings.CMSAddress; }
            set { _settings.CMSAddress = value; }
        }

        public int AtlasPort
        {
            get { return _settings.AtlasPort; }
            set { _settings.AtlasPort = value; }
        }

        public int AliasPort
        {
            get { return _settings.AliasPort; }
            set { _settings.AliasPort = value; }
        }
    }
}
