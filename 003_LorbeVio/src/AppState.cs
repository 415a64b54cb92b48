namespace LorbeVio
{
    public enum AppState
    {
        ForeGround,
        BackGround
    }
}
