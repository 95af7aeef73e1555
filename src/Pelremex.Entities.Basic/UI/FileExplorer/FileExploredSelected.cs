namespace Pelremex.Entities.Basic.UI.FileExplorer;

/// <summary>
/// T is the item type shown in the explorer. Route and both items stay at their default until
/// assigned.
/// </summary>
public class FileExploredSelected<T>
{
    /// <summary>
    /// Indica la Ruta actual, donde el EntityUI es ItemSelected
    /// </summary>
    public string Route { get; set; }
    /// <summary>
    /// Indica el padre actual del ItemSelected, a la vez ItemSelected es hijo de Parent
    /// </summary>
    public T Parent { get; set; }
    /// <summary>
    /// Indica el hijo actual que sleecciono el usuario y a la vez es padre referente para la proxima vista del componente
    /// </summary>
    public T ItemSelected { get; set; }
}
