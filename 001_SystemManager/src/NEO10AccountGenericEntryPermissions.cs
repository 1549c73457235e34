/*
 * Holds no fields, so neither construction nor Copy changes any state.
 */
namespace System_Manager
{
    internal class NEO10AccountGenericEntryPermissions
    {
        public NEO10AccountGenericEntryPermissions()
        {
        }

        public void Copy(NEO10AccountGenericEntryPermissions agep)
        {
           
        }
    }
}
