namespace LorbeVio
{
    public enum AppState
    {
        BackGround,
        ForeGround
    }
}
