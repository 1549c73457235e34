/*
 * Gives each paging group's name a UInt16 address, spaced 50 apart per group.
 */
using System;

namespace System_Manager
{
    public class IP1616PagingSetupPageNameSetup : DevicePagingSetupPageNameSetup
    {
        public IP1616PagingSetupPageNameSetup(int number, ConfigHandler inConfig) : base(number, inConfig)
        {
        }

        /// <summary>
        /// For example, group 0 maps to 57082 and group 2 to 57182.
        /// </summary>
        public override UInt16 NameAddress { get { return (UInt16)(57082 + 50 * groupNumber); } }
    }
}
