/*
 * Abstracts an openable connection with an FPU timeout and raw object access.
 */
namespace DorriBex
{
    public interface IConnection
    {
        void Open();

        bool IsOpen { get; }

        void Close();

        int FPUTimeout { get; set; }

        object ToObject();
    }
}
