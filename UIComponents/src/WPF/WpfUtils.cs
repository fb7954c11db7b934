using System.IO;
using System.Text;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
  public static class WpfUtils
  {
    /// <summary>
    /// Method that allows getting the path of the resources file (required to create a reference)
    /// Method will return something similar to ";NAME_ASSEMBLE;component/Resources/Resources.resx" value
    /// </summary>
    /// <param name="resourcesFile">Resource name without path including extension (e.g. "Resources.resx")</param>
    /// <param name="sourceFilePath">File path from which a method is called, the value indicated in the method CallerMemberName folder cannot be specified.</param>
    /// <param name="assemblyName">Assembly name</param>
    public static string GetResourcesPath(string resourcesFile, string assemblyName, string sourceFilePath)
    {
      // Worked example: file "C:\src\MyAsm\Views\Foo.cs", assembly "MyAsm" and resource
      // "Resources.resx" give "MyAsm;component/Views/Resources.resx". The assembly name has to
      // appear in the path before the file's folder.
      var sourceFileName = Path.GetFileName(sourceFilePath);

      // Both Remove offsets are taken from the unmodified path. This holds only because the first
      // removal cuts text after the assembly name.
      return new StringBuilder(sourceFilePath)
        .Remove(sourceFilePath.IndexOf(sourceFileName, System.StringComparison.Ordinal), sourceFileName.Length)
        .Remove(0, sourceFilePath.IndexOf(assemblyName, System.StringComparison.Ordinal) + assemblyName.Length)
        .Replace('\\', '/')
        .Insert(0, "component")
        .Insert(0, ';')
        .Insert(0, assemblyName)
        .Append(resourcesFile)
        .ToString();
    }
  }
}
