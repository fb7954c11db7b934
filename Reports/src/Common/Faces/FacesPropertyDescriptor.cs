namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    using System.Collections.Generic;
    using Base.Property;
    using Properties;

    /// <summary>
    /// Represents a report property descriptor used for displaying and selecting faces.
    /// </summary>
    internal partial class FacesPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<string>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacesPropertyDescriptor"/> class.
        /// </summary>
        public FacesPropertyDescriptor()
        {
            // The ALL resource is passed in, presumably for display when the value covers all
            // faces; Format itself lives in another part of this partial class.
            this.HasValueFormatter( Format, Resources.ALL );
        }
    }
}
