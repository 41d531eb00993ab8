/*
 * Declares one read-only string property, OperationFormName, that implementers must supply.
 */
namespace GalleVio
{
    public interface IUserOperationInfo
    {
        string OperationFormName { get; }
    }
}
