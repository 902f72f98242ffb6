// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap's form tag helpers (not served here): <abp-dynamic-form
// abp-model="..."> renders one input per property of the model, with its localized label and validation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInputAttribute : Attribute
    {
    }

    [HtmlTargetElement("abp-dynamic-form", Attributes = "abp-model")]
    public class AbpDynamicFormTagHelper : TagHelper
    {
        private readonly IHtmlGenerator _generator;

        public AbpDynamicFormTagHelper(IHtmlGenerator generator)
        {
            _generator = generator;
        }

        [HtmlAttributeName("abp-model")]
        public ModelExpression Model { get; set; }

        [ViewContext, HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            // Drops the abp-dynamic-form element so only the field groups are written; ABP's tag
            // helper renders a form element around them.
            output.TagName = null;
            foreach (var property in Model.ModelExplorer.Properties)
            {
                var metadata = property.Metadata;
                var name = Model.Name + "." + metadata.PropertyName;
                var info = metadata.ContainerType!.GetProperty(metadata.PropertyName!)!;
                if (info.IsDefined(typeof(HiddenInputAttribute)))
                {
                    output.Content.AppendHtml(_generator.GenerateHidden(ViewContext, property, name, property.Model, false, null));
                    continue;
                }

                var type = metadata.UnderlyingOrModelType;
                var attributes = new Dictionary<string, object> { ["class"] = "form-control" };
                var input = new HtmlContentBuilder();
                if (metadata.IsEnum)
                {
                    var items = metadata.EnumGroupedDisplayNamesAndValues.Select(item => new SelectListItem(item.Key.Name, item.Value));
                    input.AppendHtml(_generator.GenerateSelect(ViewContext, property, null, name, items, false, new { @class = "form-select" }));
                }
                else if (type == typeof(bool))
                {
                    input.AppendHtml(_generator.GenerateCheckBox(ViewContext, property, name, property.Model as bool?, new { @class = "form-check-input" }))
                        .AppendHtml(_generator.GenerateHiddenForCheckbox(ViewContext, property, name));
                }
                else
                {
                    if (info.IsDefined(typeof(ReadOnlyInputAttribute)))
                    {
                        attributes["readonly"] = "readonly";
                    }

                    if (Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal)
                    {
                        attributes["type"] = "number";
                        attributes["step"] = "any";
                    }

                    input.AppendHtml(_generator.GenerateTextBox(ViewContext, property, name, property.Model, null, attributes));
                }

                output.Content.AppendHtml("<div class=\"mb-3\">")
                    .AppendHtml(_generator.GenerateLabel(ViewContext, property, name, null, new { @class = "form-label" }))
                    .AppendHtml(input)
                    .AppendHtml(_generator.GenerateValidationMessage(ViewContext, property, name, null, "span", new { @class = "text-danger" }))
                    .AppendHtml("</div>");
            }
        }
    }
}
