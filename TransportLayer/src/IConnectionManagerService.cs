/*
 * Declares asynchronous session calls: login takes name, password and user agent and yields a
 * TAdminLogin; getFeatures, logout and sessionTouch take a session id.
 */
using System;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public interface IConnectionManagerService
    {
        Task dummyOp();
        Task<TFeaturesConfig> getFeatures(String sessionId);
        Task<TAdminLogin> login(String loginName, String password, String userAgent);
        Task logout(String sessionId);
        Task sessionTouch(String sessionId);
    }
}
