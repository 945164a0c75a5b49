// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.StatusLight): the lights of the instrument.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.StatusLight
{
    public enum StatusLightType
    {
        StatusLight,
    }

    public enum StatusLightState
    {
        Off,
        On,
        Flashing,
    }

    public interface IStatusLightConfiguration
    {
        StatusLightType LightType { get; }

        StatusLightState LightState { get; set; }
    }

    public interface ISsiStatusLight : ISsiInterface
    {
        IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType lightType);

        IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> configurations, AsyncCallback callback, object state);

        void EndSetStatusLightConfiguration(IAsyncResult asyncResult);
    }
}
