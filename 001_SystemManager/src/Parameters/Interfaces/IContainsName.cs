/*
 * Defines a contract for objects with a name that can be read and written.
 */
namespace System_Manager.Parameters.Interfaces
{
    internal interface IContainsName
    {
        string Name { get; set; }
    }
}
