// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bundling (not served here): <abp-script src> and script contributors.
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();

        /// <summary>The scripts gathered for the page of this request, loaded by the layouts.</summary>
        public static BundleConfigurationContext Of(HttpContext httpContext)
        {
            if (httpContext.Items[typeof(BundleConfigurationContext)] is not BundleConfigurationContext context)
            {
                httpContext.Items[typeof(BundleConfigurationContext)] = context = new BundleConfigurationContext();
            }

            return context;
        }
    }

    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }

    [HtmlTargetElement("abp-script", TagStructure = TagStructure.WithoutEndTag)]
    public class AbpScriptTagHelper : TagHelper
    {
        public string Src { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "script";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Writes the src unchanged; ABP's abp-script also bundles the file and appends a
            // version query.
            output.Attributes.SetAttribute("src", Src);
        }
    }
}
