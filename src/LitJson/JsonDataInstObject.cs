using System.Collections.Generic;
using System.Linq;

namespace LitJson
{
    /// <summary>
    /// The object members of a JsonData by name: the one member the code calls that the LitJson
    /// package does not make public.
    /// </summary>
    public static class JsonDataInstObject
    {
        extension(JsonData json)
        {
            public IDictionary<string, JsonData> Inst_Object => json.Keys.ToDictionary(k => k, k => json[k]);
        }
    }
}
