/*
 * Provides an abstract base that keeps the host given to its constructor and the string passed to
 * Prepare; Required is false unless a subclass overrides it.
 */
namespace Plugins.Common
{
    public abstract class Plugin : IPlugin
    {
        private IPluginHost host;
        private string customData;

        protected Plugin(IPluginHost host)
        {
            this.host = host;
        }

        public virtual void Prepare(string customData)
        {
            this.customData = customData;
        }

        public virtual bool Required { get { return false; } }

        public IPluginHost Host { get { return host; } }
    }
}
