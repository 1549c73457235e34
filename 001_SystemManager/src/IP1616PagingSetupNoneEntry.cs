/*
 * A paging setup entry with no settings of its own; construction goes to the base class and
 * copying uses only the shared CopyHelper.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PagingSetupNoneEntry : IP1616PagingSetupEntry
    {
        public IP1616PagingSetupNoneEntry(int number, ConfigHandler inConfig) : base(number, inConfig)
        {
        }

        public override void Copy(DevicePagingSetupEntry inConfig)
        {
            CopyHelper(inConfig);
        }
    }
}
