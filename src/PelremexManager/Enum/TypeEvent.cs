/*
 * Kinds of logged events, each given an explicit number from 0 to 9, so reordering members does
 * not change any value.
 */
namespace Pelremex.Entities.Basic.Enums
{
    public enum TypeEvent
    {
        Agregar = 0,
        Editar = 1,
        Eliminar = 2,
        Login = 3,
        Deslogueo = 4,
        Registrar = 5,
        Automático = 6,
        Error = 7,
        Upload = 8,
        Assign =9
    }
}
