/*
 * Response to Pcs function 0x17, which carries no payload. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing and marks Parsed as Ok whatever count is. Its id, name,
 * interface and zero timeout mirror CheckFineLine_Request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsService;

namespace Brimeto.Sally.PcsService
{
  [Response()]
  [Description("Make a new calculation of best fine line without updating the fine-lin variable.")]
  public class CheckFineLine_Response : DeviceResponse<CheckFineLine_Response>
  {
    /// <summary>
    /// Same 0x17 as CheckFineLine_Request, so the pair share one Func_Id.
    /// </summary>
    public const byte Id = 0x17;
    
    public CheckFineLine_Response()
    {
    }
    #region Properties
    #region Overwritten from baseclass
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get
      {
        return false;
      }
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get
      {
        return ((byte)(Id));
      }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get
      {
        return "CheckFineLine";
      }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get
      {
        return ((byte)(TypeInterfaces.Pcs));
      }
    }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return ((TU16)(0));
      }
    }
    #endregion
    // Overwritten from baseclass
    #endregion
    // Properties
    #region Internal methods
    #region Overwritten from DeviceValueType
    /// <summary>
    /// Serializes this object
    /// </summary>
    /// <param name="writer"></param>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The empty body means zero bytes are written for this response.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// <summary>
    /// Deserializes this objects content
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="count"></param>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // The reader is not touched, so its position stays where it was and count is ignored.
        Parsed = Brimeto.Types.ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed = Brimeto.Types.ParsedStatus.Error;
        throw;
      }
    }
    #endregion
    // Overwritten from DeviceValueType
    #endregion
    // Internal methods
  }
}
