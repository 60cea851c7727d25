// Stand-in for the standard chamber interface library (Dorvatix.B2kStdChamberInterface.Interop):
// the interfaces a chamber driver implements, with only the members this code base calls. The
// driver behind them comes from the chamber factory stand-in (ChamberFactory.cs).
namespace Dorvatix.B2kStdChamberInterface.Interop
{
    // One connection to a chamber controller, made by a driver that FactoryClass.LoadDriver loads.
    public interface IStdChamberController
    {
        // Opens the link to the controller at the given address.
        void Connect(string address);

        void Disconnect();

        IStdChambers Chambers { get; }
    }

    public interface IStdChambers
    {
        // Adds the chamber with the given number on this controller and returns it.
        IStdChamber Add(int chamberNumber);
    }

    public interface IStdChamber
    {
        // Measured temperature (°C).
        double TempMon { get; }

        // Measured humidity (%RH); -1 for a chamber without a humidity function.
        double HumidMon { get; }

        // 0 while the chamber answers; otherwise the error of the last exchange.
        int Status { get; }

        // Temperature set point (°C).
        double Temp { get; set; }

        // Humidity set point (%RH); a negative value (humidity not used) is not sent.
        double Humid { get; set; }

        // Checks the link to the chamber and refreshes Status.
        void KeepAlive();
    }
}
