namespace Dorvetec.Numerator
{
}
