/*
 * Gives the application icon, read once from the embedded resource EAS.App.favicon.ico.
 */
using System.Drawing;

namespace EAS.App
{
    /// <summary>
    /// 资源
    /// </summary>
    public static class Resource
    {
        public static Icon favicon { get; } = new Icon(typeof(Resource).Assembly.GetManifestResourceStream("EAS.App.favicon.ico"));
    }
}
