/*
 * Minimal contract exposing one parameterless Run method.
 */
namespace Dorvetec.ServiceProvider
{
    public interface IExpander
    {
        void Run();
    }
}
