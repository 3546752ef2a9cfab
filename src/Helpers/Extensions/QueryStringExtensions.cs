namespace Helpers.Extensions;
public static class QueryStringExtensions
{
    /// <summary>
    /// Each public property with a non-null value as Name=value, the value escaped, joined by "&amp;".
    /// </summary>
    public static string ToQueryString(this object obj)
    {
        return string.Join("&", obj.GetType().GetProperties()
            .Select(p => (p.Name, Value: p.GetValue(obj)))
            .Where(p => p.Value != null)
            .Select(p => p.Name + "=" + Uri.EscapeDataString(p.Value.ToString())));
    }
}
