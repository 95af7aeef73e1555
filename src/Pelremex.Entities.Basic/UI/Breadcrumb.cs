namespace Pelremex.Entities.Basic.UI;

/// <summary>
/// One step of a breadcrumb trail. None of the properties has a default, so any left unset stay
/// null.
/// </summary>
public class BreadcrumbItem
{
    /// <summary>
    /// Ruta de navegacion que se quiere indicar cuando el item del breadcrumb se presiona
    /// <para>Example: /categoria/producto</para>
    /// </summary>
    public string URL { get; set; }
    /// <summary>
    /// Texto que sera mostrado en item del breadcrumb
    /// </summary>

    public string Text { get; set; }
    /// <summary>
    /// Icono que sera mostrado antes del texto del item del breadcrums, valores puede ser la notacion de cualquier libreria de iconos o clases css de icono
    /// <para>Example: 'fa-solid fa-check'</para>
    /// </summary>
    public string Icon { get; set; }

}
