namespace Dorvetec.Terminal.Protocol
{
}
