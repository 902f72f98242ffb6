// Stand-in for Volo.Abp.Localization's JSON texts (not served here): a resource type's texts are the "texts" of
// the ABP-style JSON files embedded under the resource type's namespace; one culture.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization
{
    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, Load);

        public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());

        private static IStringLocalizer Load(Type resourceType)
        {
            var texts = new Dictionary<string, string>();
            var assembly = resourceType.Assembly;
            // Files of every culture under the namespace merge into one table, a later file
            // overwriting earlier texts; ABP keeps one table per culture.
            foreach (var name in assembly.GetManifestResourceNames()
                         .Where(name => name.StartsWith(resourceType.Namespace + ".") && name.EndsWith(".json")))
            {
                using var stream = assembly.GetManifestResourceStream(name);
                using var document = JsonDocument.Parse(stream!);
                foreach (var text in document.RootElement.GetProperty("texts").EnumerateObject())
                {
                    texts[text.Name] = text.Value.GetString();
                }
            }

            return new JsonStringLocalizer(texts);
        }
    }

    public class JsonStringLocalizer : IStringLocalizer
    {
        private readonly Dictionary<string, string> _texts;

        public JsonStringLocalizer(Dictionary<string, string> texts)
        {
            _texts = texts;
        }

        public LocalizedString this[string name] =>
            _texts.TryGetValue(name, out var value) ? new(name, value) : new(name, name, resourceNotFound: true);

        public LocalizedString this[string name, params object[] arguments] =>
            new(name, string.Format(this[name].Value, arguments));

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
            _texts.Select(text => new LocalizedString(text.Key, text.Value));
    }
}
