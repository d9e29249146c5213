namespace BRIRAVAN.SmartProgressBar
{
    using System;

    /// <summary>
    /// Specifies the border style of a progress bar.
    /// </summary>
    public enum ProgressBarBorderStyle
    {
        /// <summary>
        /// The bar has a flat border.
        /// </summary>
        Flat,
        /// <summary>
        /// The bar has a border that is sunken only on the outer edge.
        /// </summary>
        SunkenOut,
        /// <summary>
        /// The bar has a border that is sunken except on its outer edge.
        /// </summary>
        SunkenInner,
        /// <summary>
        /// The bar has a border that is sunken on all edges.
        /// </summary>
        Sunken,
        /// <summary>
        /// The bar has a single-line border.
        /// </summary>
        Single,
        /// <summary>
        /// No border is drawn.
        /// </summary>
        None
    }
}
