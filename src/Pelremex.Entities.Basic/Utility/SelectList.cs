namespace Pelremex.Entities.Basic.Utility
{
    /// <summary>
    /// One name/value pair for a selectable option, with the value kept as T.
    /// </summary>
    public class SelectList<T>
    {
        /// <summary>
        /// Atributo que contendra la descripcion del valor
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Atributo que contendra el valor
        /// </summary>
        public T Value { get; set; }

       



    }
}
