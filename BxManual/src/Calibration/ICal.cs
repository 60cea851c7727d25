/*
 * Contract for a calibration sequence: Start, Stop and Next steer it, TimerTick polls it, and the
 * other members supply UI.
 */
namespace BxManual.Calibration
{
    public interface ICal
    {
        void Start();
        void Stop();
        bool TimerTick();
        bool Next();
        System.Windows.Forms.UserControl Complete();

        System.Windows.Forms.UserControl GetUserControl();

        void Paint(System.Drawing.Graphics g);

        int CalMainStage { get; }

        int FinishCode { get; }


    }
}
