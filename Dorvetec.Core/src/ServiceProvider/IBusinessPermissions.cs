/*
 * Reports whether something is visible and whether it is writable.
 */
namespace Dorvetec.ServiceProvider
{
    public interface IBusinessPermissions
    {
        bool IsVisible { get; }
        bool IsWritable { get; }
    }
}
