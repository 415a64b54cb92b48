namespace LorbeVio.Http
{
    /// <summary>
    /// Holds the HTTP status number of a response.
    /// </summary>
    public enum TELVITROHttpStatusCode
    {
        OK = 200
    }
}
