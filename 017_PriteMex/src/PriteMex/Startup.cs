/*
 * Configures the ASP.NET Core host. ConfigureServices registers controllers with Newtonsoft JSON,
 * a CORS policy, the HttpContext accessor and a global exception filter. Configure publishes the
 * logger factory and builds the request pipeline.
 */
using PriteMex.Filters;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriteMex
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
            // Null properties are omitted and output is indented; DefaultContractResolver keeps
            // property names as declared instead of camel-casing them.
            services.AddControllers()
            .AddNewtonsoftJson(options => {
                options.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
                options.SerializerSettings.Formatting = Formatting.Indented;
                options.SerializerSettings.ContractResolver = new DefaultContractResolver();

            });
            services.AddCors(options =>
            {
                options.AddPolicy("CorsPolicy", builder => builder.AllowAnyOrigin()
                .WithHeaders(new[] { "Content-Type,Accept" }).WithMethods("GET"));
            });
            // Needed because WebhookHandlerController takes IHttpContextAccessor in its
            // constructor.
            services.AddHttpContextAccessor();
            services.AddMvc(options =>
            {
                // Registered globally, so AnonymousExceptionFilter applies to every controller
                // action.
                options.Filters.Add(typeof(AnonymousExceptionFilter));
            });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder applicationBuilder, IWebHostEnvironment webHostEnvironment, ILoggerFactory loggerFactory)
        {
            // Set first so that loggers created through Logging resolve against the host's
            // factory; a Lazy logger read before this point finds the factory null.
            Logging.LoggerFactory = loggerFactory;

            if (webHostEnvironment.IsDevelopment())
            {
                applicationBuilder.UseDeveloperExceptionPage();
            }
            else
            {
                applicationBuilder.UseHsts();
            }

            applicationBuilder.UseRouting();

            // Placed between UseRouting and UseEndpoints so the named policy applies to routed
            // endpoints.
            applicationBuilder.UseCors("CorsPolicy");

            applicationBuilder.UseEndpoints(endpoints => { endpoints.MapControllers(); });
        }
    }
}
