using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Core.Infrastructure
{
    /// <summary>
    /// Hands out the program's services to code that is not built by dependency injection. The
    /// start sets Current once the app is built.
    /// </summary>
    public class EngineContext
    {
        private readonly IServiceProvider _serviceProvider;

        public EngineContext(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public static EngineContext Current { get; set; } = null!;

        /// <summary>
        /// Each call resolves in a scope of its own, so every caller gets its own scoped service
        /// (a DbContext is not shared between repositories).
        /// </summary>
        public T Resolve<T>() where T : notnull
            => _serviceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();
    }
}
