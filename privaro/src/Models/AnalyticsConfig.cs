/*
 * Plain holder for an analytics API key, app name and service URL.
 */
namespace privaro.Models
{
    public class AnalyticsConfig
  {
    public string APIKey { get; set; }
    public string AppName { get; set; }
    public string AppServiceURL { get; set; }
  }
}
