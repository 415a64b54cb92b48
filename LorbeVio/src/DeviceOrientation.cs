namespace LorbeVio
{
    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }
}
