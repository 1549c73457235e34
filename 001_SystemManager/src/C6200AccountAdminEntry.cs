/*
 * Defines the fixed admin account for the C6200 model: a permissions class whose overridden flags
 * are hard-wired, and an account entry that installs that permissions object and pins the
 * username, account type and password address. The entry's constructor passes the ConfigHandler to
 * C6200AccountGenericEntry first and only then assigns Permissions, so any value the base
 * constructor set there is replaced. Values written through the empty setters are dropped, so
 * callers cannot change these fields.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// SubheadingObjectConverter is attached through System.ComponentModel, so components that
    /// consult type converters handle this permissions object through it.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class C6200AccountAdminEntryPermissions:IP1616AccountGenericEntryPermissions
    {


        #region Public Properties

            #region Per Account permissions

                #region Ethernet Setup

                    /// <summary>
                    /// The getter always returns true and the setter body is empty, so assigning
                    /// false has no effect and the admin keeps this permission; every flag below
                    /// except Password follows the same pattern.
                    /// </summary>
                    public override bool EthernetSetup
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Gain

                    public override bool Gain
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Multicast

                    /// <summary>
                    /// Fixed at true like the others; a stored false for Multicast is ignored.
                    /// </summary>
                    public override bool Multicast
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region PerLineSetup

                    public override bool PerLineSetup
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Clone Console

                    /// <summary>
                    /// CloneConsole also reads true regardless of what is assigned.
                    /// </summary>
                    public override bool CloneConsole
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion
                #region Paging

                    public override bool Paging
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region SystemSetup

                    /// <summary>
                    /// SystemSetup stays true even if configuration tries to clear it.
                    /// </summary>
                    public override bool SystemSetup
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Account Management

                    /// <summary>
                    /// Because AccountManagement is always true, this account can never lose its
                    /// own right to manage accounts through this property.
                    /// </summary>
                    public override bool AccountManagement
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Mystery Value

                    /// <summary>
                    /// MysteryValue follows the same fixed-true pattern with a discarding setter.
                    /// </summary>
                    public override bool MysteryValue
                    {
                        get
                        {
                            return true;
                        }

                        set
                        { }
                    }

                #endregion

                #region Password


                    /// <summary>
                    /// Only the getter is overridden, and it returns false, the single flag in this
                    /// class that does.
                    /// </summary>
                    public override bool Password
                    {
                        get
                        {
                            return false;
                        }
                    }

                #endregion
            #endregion
        #endregion
    }
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class C6200AccountAdminEntry:C6200AccountGenericEntry
    {
        /// <summary>
        /// The base constructor receives inData before Permissions is set, so base setup runs
        /// against whatever Permissions held before the assignment below.
        /// </summary>
        public C6200AccountAdminEntry(ConfigHandler inData)
            : base(inData)
        {
            // The assignment comes after base construction, so the admin entry always ends up with
            // the fixed permissions object, whatever the base assigned.
            Permissions = new C6200AccountAdminEntryPermissions();
        }

        #region Public Properties

            #region Account Name

                /// <summary>
                /// The name is fixed to "admin"; the empty setter means a rename or a loaded value
                /// is silently dropped.
                /// </summary>
                override public string Username
                {
                    get
                    {
                        return "admin";
                    }

                    set
                    { }
                }

            #endregion

            #region Account Type (Admin, Event, or Guest)

                /// <summary>
                /// Only a getter is overridden, and it always reports the Admin account type.
                /// </summary>
                override public DeviceAccountGenericEntry.AccountType Type
                {
                    get
                    {
                        return DeviceAccountGenericEntry.AccountType.Admin;
                    }
                }

            #endregion

        #endregion

        #region Internal Functions

            #region Dependency Properties

                #region Address

                    /// <summary>
                    /// Overrides the base PasswordAddress with the fixed value 0x2681 for this
                    /// account.
                    /// </summary>
                    override protected UInt16 PasswordAddress
                    {
                        get
                        {
                            return 0x2681;
                        }
                    }

                #endregion

            #endregion

        #endregion
    }
}
