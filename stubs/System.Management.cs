// Stand-in for System.Management, which answers only on Windows. The test build compiles it in
// place of the real package. It answers "SELECT Prop FROM Class" from the JSON file named by
// WMI_DATA, shaped {"Win32_BIOS":[{"Manufacturer":"..."}]}, read on each query.
using System.Text.Json;

namespace System.Management;

public class ManagementObjectSearcher(string queryString) : IDisposable
{
    public List<ManagementBaseObject> Get()
    {
        string[] words = queryString.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string path = Environment.GetEnvironmentVariable("WMI_DATA");
        if (path == null) return [];
        using var doc = JsonDocument.Parse(File.ReadAllText(path));
        if (!doc.RootElement.TryGetProperty(words[3], out JsonElement objects)) return [];
        return objects.EnumerateArray()
            .Select(o => new ManagementBaseObject(o.EnumerateObject().ToDictionary(p => p.Name, p => (object)p.Value.ToString())))
            .ToList();
    }

    public void Dispose() { }
}

public class ManagementBaseObject(Dictionary<string, object> properties)
{
    public object this[string propertyName] => properties.GetValueOrDefault(propertyName);
}
