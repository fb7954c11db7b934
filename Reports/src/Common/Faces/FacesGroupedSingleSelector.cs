namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    using BaseUI;

    /// <summary>
    /// Represents the user's face selector.
    /// </summary>
    internal class FacesGroupedSingleSelector : GroupedSingleSelector<string, string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacesGroupedSingleSelector"/> class.
        /// </summary>
        /// <param name="facesConfig">Faces configuration.</param>
        public FacesGroupedSingleSelector( BLFacesConfig facesConfig )
            : base( facesConfig.GroupedFacesCollection )
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacesGroupedSingleSelector"/> class.
        /// </summary>
        /// <param name="facesConfig">Faces configuration.</param>
        /// <param name="selectedFace">The selected face.</param>
        public FacesGroupedSingleSelector( BLFacesConfig facesConfig, string selectedFace )
            : base( facesConfig.GroupedFacesCollection, selectedFace )
        { }
    }
}
