/*
 * Relation query kinds Directa, Padre and Hijo, with fixed values 0, 1 and 2.
 */
namespace PrideRo
{
    public enum TipoConsultaPorRelacion
    {
        Directa = 0,
        Padre = 1,
        Hijo = 2
    }
}
