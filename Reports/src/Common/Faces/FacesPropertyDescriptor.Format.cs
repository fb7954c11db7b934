namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    using System.Collections.Generic;
    using Properties;

    internal partial class FacesPropertyDescriptor
    {
        /// <summary>
        /// The faces one after another; no face at all stands for every face.
        /// </summary>
        private static string Format(IReadOnlyList<string> faces)
        {
            return faces.Count == 0 ? Resources.ALL : string.Join(", ", faces);
        }
    }
}
