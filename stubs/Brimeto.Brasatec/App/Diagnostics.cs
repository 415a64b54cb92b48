// Stands in for the SDK's diagnostics interface (Brimeto.Brasatec.Interfaces.Diagnostics) that the app uses.
namespace Brimeto.Brasatec.Interfaces.Diagnostics
{
    /// <summary>
    /// Raw service commands to the instrument.
    /// </summary>
    public interface IBrasatecDiagnostics
    {
        /// <summary>
        /// Reads the value of command <paramref name="commandId"/>.
        /// </summary>
        byte[] SendGetCommand(uint commandId, byte[] data, uint timeout);

        /// <summary>
        /// Sets the value of command <paramref name="commandId"/>.
        /// </summary>
        void SendSetCommand(uint commandId, byte[] data, uint timeout);
    }
}
