// Stand-in for Volo.Abp.VirtualFileSystem (not served here): a module's embedded files, served at their paths.
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            var assembly = typeof(T).Assembly;
            Add(new EmbeddedFileProvider(assembly, assembly.GetName().Name));
        }
    }
}
