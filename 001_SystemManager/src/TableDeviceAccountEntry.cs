/*
 * Account entry for table devices. It always reports the Admin type and an empty username and
 * password. Its setters discard any assigned value, so every instance behaves the same.
 * TableDeviceAccountSetup returns these entries from both add and find. No per-account state is
 * ever kept, so nothing assigned to an entry survives or affects later lookups.
 */
using System;
using System.Windows.Forms;

namespace System_Manager
{
	public class TableDeviceAccountEntry : DeviceAccountGenericEntry
	{

		#region Class fields

		///<summary> The username of the 'Admin' account.</summary>
		public override String Username { get { return ""; } set {} }
		///<summary> The password of the 'Admin' account.</summary>
		public override String Password { get { return ""; } set {} }

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Constructors
		public TableDeviceAccountEntry() : base()
		{
			
		}
		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Overridden properties 

		/// <summary> The account's type. </summary>
		public override AccountType	Type			{ get { return AccountType.Admin; } }
			
		#endregion
	}
}
