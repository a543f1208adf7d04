/*
 * Shared network settings: server and client ports, timeouts in milliseconds and the UDP fragment
 * size; OPT_DECIMAL is a writable static flag, not a constant.
 */
namespace Dorvetec.Terminal.Protocol
{
  public class Consts {

    // network constants
    public const int SERVER_PORT = 9455;
    public const int CLIENT_PORT = 9456;
    public const int RETR_TIMEOUT = 100; // milliseconds
    // UDP transport
    public const int UDP_FRAG_SIZE = 1000;
    public const int UDP_RESEND_TIMEOUT = 100;
    public const int UDP_BEACON_TIMEOUT = 5000;
    // TCP transport
    public const int TCP_CONNECT_TIMEOUT = 2000;

    public static bool OPT_DECIMAL = true;
  }
}
