/*
 * Holds one menu entry: link, icon, display flags and a roles string.
 */
using System.Collections.Generic;

namespace Pelremex.Entities.Basic.UI;

public class MenuItem
{
    public bool Active { get; set; }
    public string Icon { get; set; }
    public string Name { get; set; }
    public bool IsNew { get; set; }
    public string URL { get; set; }
    public bool StatusSubMenu { get; set; }
    public string Roles { get; set; }
    /// <summary>
    /// Nested entries, letting menus form a tree.
    /// </summary>
    public List<MenuItem> SubMenus { get; set; }



}
