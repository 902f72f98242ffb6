// Stand-in for Volo.Abp.AutoMapper and Volo.Abp.ObjectMapping (not served here), on AutoMapper 14: one mapper
// built from every module's configurators; IObjectMapper and IObjectMapper<TContext> map through it.
using System;
using System.Collections.Generic;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public interface IAbpAutoMapperConfigurationContext
    {
        IMapperConfigurationExpression MapperConfiguration { get; }

        IServiceProvider ServiceProvider { get; }
    }

    public class AbpAutoMapperOptions
    {
        public List<Action<IAbpAutoMapperConfigurationContext>> Configurators { get; } = new();
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                return new MapperConfiguration(expression =>
                {
                    foreach (var configurator in options.Configurators)
                    {
                        configurator(new ConfigurationContext(expression, serviceProvider));
                    }
                }).CreateMapper();
            });
            context.Services.AddTransient<IObjectMapper, AutoMapperObjectMapper>();
        }

        private record ConfigurationContext(IMapperConfigurationExpression MapperConfiguration, IServiceProvider ServiceProvider)
            : IAbpAutoMapperConfigurationContext;
    }

    public class AutoMapperObjectMapper : IObjectMapper
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Goes straight to AutoMapper; ABP's object mapper first looks for a registered
        /// IObjectMapper&lt;TSource, TDestination&gt; for the pair and uses it when one exists.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => _mapper.Map(source, destination);
    }

    public class AutoMapperObjectMapper<TContext> : AutoMapperObjectMapper, IObjectMapper<TContext>
    {
        public AutoMapperObjectMapper(IMapper mapper) : base(mapper)
        {
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, Volo.Abp.AutoMapper.AutoMapperObjectMapper<TContext>>();
    }
}
