using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.EfDataModel;
using System;
using System.ServiceModel;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Manages the general graph settings.
    /// Is marked ShieldExceptions = true, EnforceExceptionCheck = true
    /// </summary>
    [ATContract(typeof(IGraphGeneralSettingsManager), null)]
    [ATWcfShieldExceptions(true, true)]
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IGraphGeneralSettingsManager
    {
        /// <summary>Gets the graph settings.</summary>
        /// <returns>Clone of current graph settings.</returns>
        GraphSettings GetGraphSettings();

        /// <summary> Sets the graph settings. </summary>
        /// <param name="a_info"> Settings to copy. Will be cloned. </param>
        void SetGraphSettings(GraphSettings a_info);

        /// <summary>
        /// Overload that takes the database entity instead of GraphSettings.
        /// </summary>
        void SetGraphSettings(EfGraphSettings a_generalSettings);

        /// <summary>  Deletes the graph settings. </summary>
        void DeleteGraphSettings();

        /// <summary>Settings have change event</summary>
        event EventHandler<GraphSettingsChangedEventArgs> GraphSettingsChanged;
    }
}
