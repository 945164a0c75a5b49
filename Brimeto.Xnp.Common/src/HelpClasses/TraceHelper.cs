/*
 * Helpers around trace files and trace stored on the device: one sends a request that clears the
 * device's trace, one writes a trace file header for a protocol, and one reads such a header back.
 * Reading a header is interactive, with message boxes that let the user go on without a valid
 * header, load a compatible protocol that is available but not loaded, or continue with an unknown
 * protocol. A true result leaves the reader where trace data should begin, either after the 64
 * header bytes or back at the start of the stream.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Brimeto.Core.DeviceCommon;
    using Brimeto.Xnp.Common.Controllers;
    using Brimeto.Xnp.Common.Models;
    using Brimeto.Xnp.Wrapper;
    using Brimeto.Xnp.Wrapper.Helpers;

    public static class TraceHelper
    {
        /// <summary>
        /// Failures are only written to the console, so the caller gets the request info and must
        /// check its Status itself.
        /// </summary>
        public static IRequestInfo ClearAllLocallyStoredTrace(IXnpDeviceHandler deviceHandler)
        {
            ClearLocallyStoredTrace_Request request = new ClearLocallyStoredTrace_Request();
            ClearLocallyStoredTrace_Response response;

            IRequestInfo requestInfo = deviceHandler.SendRequest(request, out response);
            if (requestInfo.Status != Brimeto.Core.XnpProtocol.RequestStatus.NoError)
            {
                Console.WriteLine("Failed to send ClearLocallyStoredTrace_Request, " + requestInfo.Dump());
            }

            return requestInfo;
        }

        public static bool LoadTraceFileBinaryHeader(IProtocolSelectorModel protocolSelectorModel, IProtocolSelectorController protocolSelectorController, BinaryReader reader)
        {
            string errorMessage;

            // Load File Binary Header
            TraceFileBinaryHeader traceFileBinaryHeader = new TraceFileBinaryHeader();
            var res = traceFileBinaryHeader.LoadFromBinaryReader(reader, out errorMessage);
            if (!res)
            {
                // Any load failure leads here, whether the file is too short, has a wrong magic
                // number, fails the checksum, or has a wrong tag or version. If the user goes on,
                // the stream is rewound to 0 so the whole file is read as trace data.
                if (MessageBox.Show("File has no trace file header.\nTry to trace load file anyway?", "No valid header", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }

                reader.BaseStream.Position = 0;
            }
            else
            {
                bool protocolIsSupportedByLoadedProtocols = false;

                // Loaded protocols are searched before available ones, so a protocol that is
                // already loaded never triggers a prompt.
                foreach (ProtocolDescriptor loadedProtocol in protocolSelectorModel.LoadedProtocols)
                {
                    if (loadedProtocol.IsCompatibleWith(traceFileBinaryHeader.XnpProtocol))
                    {
                        protocolIsSupportedByLoadedProtocols = true;
                        break;
                    }
                }

                if (!protocolIsSupportedByLoadedProtocols)
                {
                    bool protocolExistsAsAvailable = false;
                    foreach (ProtocolDescriptor availableProtocol in protocolSelectorModel.AvailableProtocols)
                    {
                        if (availableProtocol.IsCompatibleWith(traceFileBinaryHeader.XnpProtocol))
                        {
                            protocolExistsAsAvailable = true;
                            break;
                        }
                    }

                    if (protocolExistsAsAvailable)
                    {
                        // Declining to load still reaches the final return true, so the file is
                        // then read with whatever protocols are already loaded.
                        if (MessageBox.Show(string.Format("Protocol {0} is available but not loaded.\nLoad protocol?", traceFileBinaryHeader.XnpProtocol), "Protocol not loaded", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Load existing protocol
                            if (!protocolSelectorController.LoadProtocol(traceFileBinaryHeader.XnpProtocol))
                            {
                                MessageBox.Show("Failed to load protocol");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Only this prompt and a failed protocol load abort the read once a valid
                        // header has been found.
                        if (MessageBox.Show(string.Format("Protocol {0} is not available.\nTry to load trace file anyway?", traceFileBinaryHeader.XnpProtocol), "Protocol not available", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public static void SaveTraceFileBinaryHeader(ProtocolDescriptor protocolDescriptor, BinaryWriter writer)
        {
            TraceFileBinaryHeader traceFileBinaryHeader = new TraceFileBinaryHeader(protocolDescriptor);
            // Writes exactly the 64 header bytes, checksum included, at the writer's current
            // position, ahead of any trace data the caller writes next.
            writer.Write(traceFileBinaryHeader.ToBinaryData());
        }
    }
}
