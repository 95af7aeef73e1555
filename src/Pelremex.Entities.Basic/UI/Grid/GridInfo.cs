using System.Collections.Generic;

namespace Pelremex.Entities.Basic.UI.Grid;

public class FilterInfo
{
    /// <summary>
    /// Nombre de la columna por el que se desea filtrar los registros
    /// </summary>
    public string ColumnFilter { get; set; }
    /// <summary>
    /// Valor por el cual el grid filtrara en la columna que haga match con el valor
    /// </summary>
    public string ValueFilter { get; set; }
}

public class SortInfo
{
    /// <summary>
    /// Nombre de columna por el que se desea ordenar los registros
    /// </summary>
    public string ColumnSort { get; set; }
    /// <summary>
    /// La direccion de ordenamiento
    /// </summary>
    public SortDirection SortDirection { get; set; }


}
/// <summary>
/// Paging, sorting and filtering parameters for a grid. SortInfo and FilterInfo are nullable, so
/// readers must check them first.
/// </summary>
public class GridInfo
{
    /// <summary>
    /// No range is enforced here, so zero or negative values pass through unchanged.
    /// </summary>
    public int Page { get; set; }
    public int PageSize { get; set; }
    public SortInfo? SortInfo { get; set; }
    public List<FilterInfo>? FilterInfo { get; set; }
}
