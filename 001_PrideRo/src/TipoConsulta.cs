/*
 * Two query kinds, Emitidos and Recibidos, with explicit values 0 and 1.
 */
namespace PrideRo
{
    public enum TipoConsulta
    {
        Emitidos = 0,
        Recibidos = 1
    }
}
