// Stand-in for Nordeus' OverdrawMonitor: plain; nothing is drawn here, so the measured overdraw stays 0.
public class OverdrawMonitor
{
    static OverdrawMonitor instance;
    public static OverdrawMonitor Instance => instance ??= new OverdrawMonitor();

    public float MaxOverdraw { get; private set; }
    public float AccumulatedAverageOverdraw { get; private set; }

    public void StartMeasurement() { }
    public void ResetSampling() => AccumulatedAverageOverdraw = 0f;
    public void ResetExtreemes() => MaxOverdraw = 0f;
}
