namespace Dorvetec.Terminal.UI
{
}
