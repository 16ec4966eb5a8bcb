#pragma warning disable 1591

namespace DDSDemo {
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// Provides application-level services to the application.
    /// </summary>
    public sealed class WebContext : WebContextBase {
        #region 属性
        /// <summary>
        /// Gets the <see cref="WebContext"/> instance associated with the application.
        /// </summary>
        public static new WebContext Current {
            // The cast assumes the registered WebContextBase instance is a WebContext; another
            // type throws InvalidCastException, and none registered gives null.
            get {
                return ((WebContext)(WebContextBase.Current));
            }
        }
        #endregion
    }
}
