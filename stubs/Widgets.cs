// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets (not served here): a page that renders a [Widget] view component
// gets the files of its ScriptTypes' contributors and its ScriptFiles, which the layouts load.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// Creating a [Widget] view component runs its ScriptTypes contributors and adds its
    /// ScriptFiles to the request's bundle; this stub takes no style files or types, unlike ABP's
    /// WidgetAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; }

        public Type[] ScriptTypes { get; set; }
    }

    public class WidgetViewComponentActivator : IViewComponentActivator
    {
        public object Create(ViewComponentContext context)
        {
            var type = context.ViewComponentDescriptor.TypeInfo.AsType();
            var httpContext = context.ViewContext.HttpContext;
            var widget = type.GetCustomAttribute<WidgetAttribute>();
            if (widget != null)
            {
                var bundle = BundleConfigurationContext.Of(httpContext);
                foreach (var contributorType in widget.ScriptTypes ?? [])
                {
                    ((BundleContributor)Activator.CreateInstance(contributorType)!).ConfigureBundle(bundle);
                }

                foreach (var file in widget.ScriptFiles ?? [])
                {
                    bundle.Files.AddIfNotContains(file);
                }
            }

            var component = ActivatorUtilities.CreateInstance(httpContext.RequestServices, type);
            if (component is ViewComponent viewComponent)
            {
                viewComponent.ViewComponentContext = context;
            }

            return component;
        }

        public void Release(ViewComponentContext context, object viewComponent) => (viewComponent as IDisposable)?.Dispose();
    }
}
