using System;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Marks every device function (request, response or event).
    /// </summary>
    public interface IFunctionBase
    {
    }

    /// <summary>
    /// Marks a request message.
    /// </summary>
    public interface IRequestData
    {
    }

    /// <summary>
    /// Marks a response message.
    /// </summary>
    public interface IResponseData
    {
    }

    /// <summary>
    /// Marks an event message.
    /// </summary>
    public interface IEventData
    {
    }

    /// <summary>
    /// Marks a device variable.
    /// </summary>
    public interface IVariableType
    {
    }

    /// <summary>
    /// Marks a device value type.
    /// </summary>
    public interface IValueType
    {
    }
}
