/*
 * Byte codes for UDP packet kinds, numbered upward from 0x80 (Beacon) to 0x84.
 */
namespace Dorvetec.Terminal.Protocol
{
    public enum UdpPacketType : byte
    {
        Beacon = 0x80,
        Request,
        Response,
        RequestAck,
        ResponseAck,
    }
}
