/*
 * Defines the GetHeapStatus request, function 3 on interface 42, which carries no payload; its
 * properties supply only the id, name and interface used to identify it.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.GenericDevice
{
  [Request()]
  public class GetHeapStatus_Request : DeviceRequest<GetHeapStatus_Request>
  {
    #region Properties
    [DefaultValue(false)]
    public override bool IsInternal => false;
    [Browsable(false)]
    public override byte Func_Id => Id;
    public const byte Id = 3;
    [Browsable(false)]
    public override string Func_Name => "GetHeapStatus";
    [Browsable(false)]
    public override byte Func_InterfaceId => 42;

    [Browsable(false)]
    public override TU16 DefaultTimeOut => (ushort)0; 
    #endregion

    #region Public Methods
    /// <summary>
    /// The try block is empty, so the request is written as no bytes at all, and ParseBinaryStream
    /// likewise reads nothing before marking the parse a success.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
      } catch (Exception) {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
