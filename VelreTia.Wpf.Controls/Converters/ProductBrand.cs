namespace VelreTia.Wpf.Controls.Converters {
    /// <summary>
    /// Enum that defines the brand of a product
    /// </summary>
    public enum ProductBrand {
        /// <summary>
        /// No specific brand
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Modeling and design brand
        /// </summary>
        ModelingAndDesign = 0x00000001,
        /// <summary>
        /// Drafting and documentation brand
        /// </summary>
        DraftingAndDocumentation = 0x00000002,
        /// <summary>
        /// Design data and exchange brand 
        /// </summary>
        DesignDataAndExchange = 0x00000003,
        /// <summary>
        /// Platforms brand
        /// </summary>
        Platforms = 0x00000004
    }
}
