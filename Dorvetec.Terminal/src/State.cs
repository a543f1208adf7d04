/*
 * Terminal states kept as int, numbered from Idle = 0 in declared order.
 */
namespace Dorvetec.Terminal
{
    public enum State : int
    {
        Idle,
        Busy,
        Network_req,
        Network_resp,
        Network_disc,
        Network_disc_tcp,
    }
}
