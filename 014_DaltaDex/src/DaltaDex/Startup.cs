/*
 * Registers MVC controllers with Newtonsoft JSON, a GET-only CORS policy, the HTTP context
 * accessor and a global exception filter, then builds the request pipeline. Configure also hands
 * the host logger factory to the static Logging class, which Utilities needs for its logger.
 */
using DaltaDex.Filters;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace DaltaDex
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers()
                .AddNewtonsoftJson(options =>
                {
                    options.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
                    options.SerializerSettings.Formatting = Formatting.Indented;
                    // DefaultContractResolver keeps property names as declared instead of
                    // camel-casing them. Null properties are left out of responses.
                    options.SerializerSettings.ContractResolver = new DefaultContractResolver();
                });

            services.AddCors(options =>
            {
                // Any origin may send GET requests that carry only these two headers. The
                // controller disables CORS and re-enables this policy only on the discovery URL
                // action.
                options.AddPolicy("CorsPolicy",
                    builder => builder.AllowAnyOrigin()
                    .WithHeaders("Content-Type", "Accept")
                    .WithMethods("GET"));
            });

            // Needed by the controller, which takes the current HttpContext through
            // IHttpContextAccessor.
            services.AddHttpContextAccessor();

            //Exception Filter
            services.AddMvc(options =>
            {
                options.Filters.Add(typeof(WOPIExceptionFilter));
            });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder applicationBuilder, IWebHostEnvironment webHostEnvironment, ILoggerFactory loggerFactory)
        {
            Logging.LoggerFactory = loggerFactory;

            if (webHostEnvironment.IsDevelopment())
            {
                applicationBuilder.UseDeveloperExceptionPage();
            }
            else
            {
                applicationBuilder.UseHsts();
            }

            // UseCors sits between UseRouting and UseEndpoints so that endpoint CORS attributes
            // are seen when the policy is applied.
            applicationBuilder.UseRouting();

            applicationBuilder.UseCors("CorsPolicy");
            applicationBuilder.UseEndpoints(endpoints =>
            {
                //Map the Controller classes
                endpoints.MapControllers();
            });
        }
    }
}
