// Stand-in for Volo.Abp.Json (not served here), on System.Text.Json.
using System.Text.Json;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Json
{
    public interface IJsonSerializer
    {
        string Serialize(object obj);

        T Deserialize<T>(string jsonString);
    }

    public class SystemTextJsonSerializer : IJsonSerializer, ITransientDependency
    {
        /// <summary>
        /// Default options, so PascalCase names; ABP serializes camelCase by default.
        /// </summary>
        public string Serialize(object obj) => JsonSerializer.Serialize(obj);

        public T Deserialize<T>(string jsonString) => JsonSerializer.Deserialize<T>(jsonString);
    }
}
