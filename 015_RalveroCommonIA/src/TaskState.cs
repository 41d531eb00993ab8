/*
 * The stages of a task: waiting, then doing, then complete.
 */
namespace Ralvero.Common.IA
{
    internal enum TaskState
    {
        Wait,
        Doing,
        Complete,
    }
}
