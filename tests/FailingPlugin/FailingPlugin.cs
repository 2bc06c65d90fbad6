// The loader matches plugins by the interface name IVdcPlugin alone.
public interface IVdcPlugin { }

public class FailingPlugin : IVdcPlugin
{
    public void Init(object vdcPluginEvents)
    {
        throw new System.InvalidOperationException("Init fails");
    }
}
