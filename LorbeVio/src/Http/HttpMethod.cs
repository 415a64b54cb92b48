namespace LorbeVio.Http
{
    public enum HttpMethod
    {
        Get,
        Post,
        Put,
        Delete,
        Options,
        Trace,
        Head
    }
}
